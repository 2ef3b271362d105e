/*
 * Action that deletes each whole row the given range touches, shifting lower rows up, and shows
 * any error in a message box with its stack trace instead of passing it on; its settings class
 * stores nothing.
 */
using System;
using System.Windows.Forms;


using Excel=Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	class DeleteEntireRowAction: GeneralAction {
		public override void runAction(Excel.Range range, GeneralActionSettings settings) {
			DeleteEntireRowSettings setting = (DeleteEntireRowSettings)settings;
			try {
				// The COM catch has to come before the general one, because C# rejects a catch for
				// a derived type placed after its base; both report the error the same way.
				range.EntireRow.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
			} catch (System.Runtime.InteropServices.COMException e) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
				MessageBox.Show(str, e.Source);
			} catch (Exception e) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
				MessageBox.Show(str, e.Source);
			}
		}


		public override string getActionName() {
			return Utils.getString("DeleteEntireRowAction_Name");
		}
	}

	class DeleteEntireRowSettings : GeneralActionSettings {
		public override void SaveSettings() {
		}

		public override void LoadSettings() {
		}

		public override void ShowSettingsDialog(Form parent) {
		}
	}





}
