/*
 * Abstract settings passed to GeneralAction.runAction; subclasses supply save, load and a dialog.
 */
namespace PelriRia.SCF
{
    public abstract class GeneralActionSettings
    {
        public abstract void SaveSettings();

        public abstract void LoadSettings();

        public abstract void ShowSettingsDialog(System.Windows.Forms.Form parent);
    }
}
