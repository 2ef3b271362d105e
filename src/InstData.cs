/*
 * Applies the language stored in ProductSettings to the current thread's UI culture, falling back
 * to "en" when none is stored; ChangeLanguage saves a new language first, then applies it the same
 * way.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PelriRia.SCF
{
    /// <summary>
    /// The user's interface language, kept in ProductSettings.
    /// </summary>
    public static class InstData
    {
        public static void RestoreUICulture()
        {
            string lang = ProductSettings.Load().cultureInfo;
            if (string.IsNullOrEmpty(lang))
                lang = "en";
            // Only this thread changes, so the dialogs call this again in their constructors.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }

        public static void ChangeLanguage(string lang)
        {
            ProductSettings settings = new ProductSettings();
            settings.cultureInfo = lang;
            settings.Save();
            RestoreUICulture();
            MessageBox.Show(Utils.getString("LanguageChanged"), Utils.getString("LanguageChangedCaption"));
        }
    }
}
