using System;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using y = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace PelriRia.SCF
{
    class ClearCellAction : GeneralAction
    {
        public override void runAction(Range range, GeneralActionSettings settings)
        {
            // The cast throws InvalidCastException when settings is not ClearCellSettings, so a
            // mismatched settings object stops the action before anything is cleared.
            _ = (ClearCellSettings)settings;
            // Clear removes both the contents and the formatting of every cell in the range.
            range.Clear();
        }
        public override String getActionName()
        {
            return Utils.getString("ClearCellAction_Name");
        }
    }

    class ClearCellSettings : GeneralActionSettings
    {
        public override void SaveSettings()
        {
        }

        public override void LoadSettings()
        {
        }

        public override void ShowSettingsDialog(Form parent)
        {
        }
    }
}
