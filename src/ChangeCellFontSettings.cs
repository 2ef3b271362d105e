/*
 * Carries the bold and italic flags that ChangeCellFontAction.runAction reads. Its save, load and
 * dialog overrides have empty bodies.
 */
namespace PelriRia.SCF
{
    internal class ChangeCellFontSettings : GeneralActionSettings
    {
        public int bold;
        public int italic;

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
