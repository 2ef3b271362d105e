/*
 * Action that deletes each whole column the given range touches, shifting later columns left; its
 * settings class stores nothing and its save, load and dialog methods are empty.
 */
using System;
using System.Windows.Forms;


using Excel=Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	class DeleteEntireColumnAction : GeneralAction {
		public override void runAction(Excel.Range range, GeneralActionSettings settings) {
			DeleteEntireColumnSettings setting = (DeleteEntireColumnSettings)settings;
			// Nothing is caught here, so COM errors reach the caller.
			range.EntireColumn.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);
		}

		public override string getActionName() {
			return Utils.getString("DeleteEntireColumnAction_Name");
		}
	}

	class DeleteEntireColumnSettings: GeneralActionSettings {
		public override void SaveSettings() {
		}

		public override void LoadSettings() {
		}

		public override void ShowSettingsDialog(Form parent) {
		}
	}
}
