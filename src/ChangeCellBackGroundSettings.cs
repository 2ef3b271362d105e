/*
 * Holds the palette index that ChangeCellBackgroundAction.runAction writes to Interior.ColorIndex.
 * Its save, load and dialog overrides have empty bodies.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF
{
    internal class ChangeCellBackGroundSettings : GeneralActionSettings
    {
        public int color;

        public override void SaveSettings()
        {

        }

        public override void LoadSettings()
        {

        }

        public override void ShowSettingsDialog(System.Windows.Forms.Form parent)
        {

        }
    }
}
