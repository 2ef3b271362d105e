using System;
using System.Collections.Generic;
using System.Windows.Forms;
using  Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	class ChangeCellValueAction : GeneralAction {
		public String newValue;

		/// <summary>
		/// range and settings are ignored; cells come from comparer.allDupes. A non-empty
		/// manualValue beats rightValue, and empty strings leave the cell untouched. An exception
		/// is shown and skips all remaining cells.
		/// </summary>
		public override void runAction(Excel.Range range, GeneralActionSettings settings) {
			try {
				ChangeCellValueSettings setting = (ChangeCellValueSettings)settings;
				Excel.Range r;
				foreach (System.Collections.Generic.KeyValuePair<string, cellinfo> diffCell in comparer.allDupes) {
					cellinfo cell = diffCell.Value;
					if ((cell.manualValue != null) || (cell.rightValue != null)) {
						string value = "";
						if ((cell.rightValue != null) && (cell.rightValue != "")) value = cell.rightValue;
						if ((cell.manualValue != null) && (cell.manualValue != "")) value = cell.manualValue;

						if (value != "") {
							string address = cell.address;
							r = Utils.getRange(address, false);
							r.Value = value;
						}
					}
				}


			} catch (Exception e) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
				MessageBox.Show(str, e.Source);
			}
		}

		public override string getActionName() {
			return Utils.getString("ChangeCellValueAction_Name")+" "+newValue;
		}
	}

	

	class ChangeCellValueSettings : GeneralActionSettings {
		public override void SaveSettings() {
		}

		public override void LoadSettings() {
		}

		public override void ShowSettingsDialog(Form parent) {			
		}
	}
}
