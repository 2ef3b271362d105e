/*
 * Connects an Excel COM add-in that pins the thread's formatting culture to en-US, stores the
 * Excel application and checks the licence before building any UI. On Excel versions other than 12
 * it builds a temporary toolbar with a search button, a help popup and a language popup. It
 * restores the toolbar's saved position, and saves and removes the toolbar again on disconnection.
 * On the ribbon, the public callbacks take the place of the toolbar buttons, and GetCustomUI
 * returns the ribbon markup only once connection has fully succeeded. Both entry points start the
 * same search wizard, guarded by the static isWizardRunning flag. Search wires the wizard, a
 * progress dialog and the static results dialog to the worksheet of the current selection.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using Extensibility;
using SCFShym;

using Microsoft.Win32;

using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

using System.Runtime.InteropServices;
using PelriRia.SCF.Properties;
using System.Drawing;
using PelriRia.SCF.Dialogs;
using PelriRia.Licensing;

namespace PelriRia.SCF
{
    [Guid("1307F175-50EB-4118-82C6-1A2E1EF308DD"), ProgId("PelriRia.SCF.Addin"),]
    public partial class Addin : IDTExtensibility2, IRibbonExtensibility
    {
        /// <summary>
        /// Stays null on Excel 12, where CreateCommandBar returns early, and when the licence check
        /// fails; OnDisconnection uses null to skip saving and deleting the toolbar.
        /// </summary>
        Office.CommandBar CmdBar;
        

        /// <summary>
        /// Also copied into Utils.ExcelApp so other code can reach the host; both are needed before
        /// CreateCommandBar, which reads the version.
        /// </summary>
        Excel.Application ExcelApp;
        /// <summary>
        /// Assigned only after the licence check and toolbar creation succeed, so GetCustomUI can
        /// use it to tell whether connection completed.
        /// </summary>
        object AddInInstance;

        /// <summary>
        /// Static, so the toolbar handler and the ribbon OnStart callback share one guard against
        /// opening a second wizard.
        /// </summary>
        public static bool isWizardRunning = false;

        Office.CommandBarButton SearchBtn;

        Office.CommandBarButton helpButton;
        Office.CommandBarButton aboutButton;
        Office.CommandBarButton registrationButton;
        Office.CommandBarButton licenseButton;
        Office.CommandBarButton homepageButton;

        Office.CommandBarButton enLangButton;
        Office.CommandBarButton ruLangButton;

        Office.CommandBarPopup helpPopup;
        Office.CommandBarPopup langPopup;

        /// <summary>
        /// Replaced by a new dialog on every Search and cleared on disconnection; static so other
        /// code can reach the current results window.
        /// </summary>
        public static ResultsDialog results;

        public Addin()
        {
            // Runs in the constructor, before any form is created, because visual styles apply
            // only to controls created after this call.
            Application.EnableVisualStyles();
        }

        public void OnConnection(object Application, ext_ConnectMode ConnectMode,
            object AddInInst, ref System.Array custom)
        {
            try
            {
                // The UI language is handled by InstData, while the next line fixes number and
                // date formatting to en-US whatever language is chosen.
                InstData.RestoreUICulture();
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExcelApp = (Excel.Application)Application;
                Utils.ExcelApp = ExcelApp;

                // On failure the method returns before the toolbar is built and before
                // AddInInstance is set, so the add-in shows neither toolbar nor ribbon.
                if (!LicenseHelper.InitiazeLicense(this))
                    return;

                CreateCommandBar();
                this.AddInInstance = AddInInst;
            }
            catch (Exception e)
            {
                // Errors are shown rather than rethrown, so Excel keeps running with the add-in
                // only partly connected.
                string str = String.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
                MessageBox.Show(str, e.Source);
            }

        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref System.Array custom)
        {
            // Excel 12 is the version with the Ribbon, so there is no toolbar state to save, and
            // neither is there when CmdBar was never created (licence check failed).
            if (CmdBar != null && !ExcelApp.Version.Contains("12."))
            {
                // These values are read back by CreateCommandBar on the next connection, where a
                // CommandBarTop other than -1 means a position exists.
                Settings.Default.CommandBarTop = CmdBar.Top;
                Settings.Default.CommandBarLeft = CmdBar.Left;
                Settings.Default.CommandBarPosition = CmdBar.Position;
                Settings.Default.CommandBarVisible = CmdBar.Visible;
                Settings.Default.CommandBarRowIndex = CmdBar.RowIndex;
                Settings.Default.Save();
            }

            
            // The toolbar was added as temporary, so Excel discards it at shutdown; when the user
            // unloads the add-in while Excel stays open, the controls are removed here instead.
            if (RemoveMode == ext_DisconnectMode.ext_dm_UserClosed)
            {
                if (CmdBar != null)
                {
                    SearchBtn.Delete(false);
                    aboutButton.Delete(false);
                    // Null when the licence is of the Ministry type, because CreateCommandBar then
                    // never created this button.
                    if (registrationButton != null)
                        registrationButton.Delete(false);
                    licenseButton.Delete(false);
                    homepageButton.Delete(false);
                    helpButton.Delete(false);
                    CmdBar.Delete();
                }
            }
            
            // Dropping every COM reference before the forced collection below lets the runtime
            // wrappers be finalized and release their hold on Excel.
            AddInInstance = null;
            SearchBtn = null;
            helpButton = null;
            aboutButton = null;
            registrationButton = null;
            licenseButton = null;
            homepageButton = null;
            enLangButton = null;
            ruLangButton = null;
            CmdBar = null;
            helpPopup = null;
            langPopup = null;
            ExcelApp = null;
            results = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            
        }

        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        public void OnStartupComplete(ref System.Array custom)
        {
        }

        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        private void CreateCommandBar()
        {
            // Excel 12 has the ribbon in place of toolbars.
            if (ExcelApp.Version.Contains("12."))
                return;

            // The last argument marks the bar as temporary, so Excel does not keep it between
            // sessions.
            CmdBar = ExcelApp.CommandBars.Add(Strings.AddinName, Type.Missing, Type.Missing, true);
            SearchBtn = CreateButton(CmdBar.Controls, "", Resources.similar);
            SearchBtn.Click += new Office._CommandBarButtonEvents_ClickEventHandler(SearchBtn_Click);

            // The help popup groups help, about, registration, licence and homepage entries; its
            // caption is set later by updateButtonCaptions.
            helpPopup = (Office.CommandBarPopup)CmdBar.Controls.Add(Office.MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
            helpButton = CreateButton(helpPopup.Controls, "", Resources.help);
            helpButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(helpButton_Click);
            aboutButton = CreateButton(helpPopup.Controls, "", null);
            aboutButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(aboutButton_Click);
            // A Ministry licence needs no registration, as on the ribbon.
            if (GetRegistrationVisible(null))
            {
                registrationButton = CreateButton(helpPopup.Controls, "", Resources.register);
                registrationButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(registrationButton_Click);
            }
            licenseButton = CreateButton(helpPopup.Controls, "", Resources.license_agreement);
            licenseButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(licenseButton_Click);
            homepageButton = CreateButton(helpPopup.Controls, "", Resources.web_page);
            homepageButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(homepageButton_Click);

            langPopup = (Office.CommandBarPopup)CmdBar.Controls.Add(Office.MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
            // Language buttons take each culture's native name as caption, and
            // updateButtonCaptions leaves them alone, so every language is shown in its own
            // script.
            enLangButton = CreateLangButton(langPopup.Controls, "en-US", null);
            enLangButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(enLangButton_Click);
            ruLangButton = CreateLangButton(langPopup.Controls, "ru-RU", null);
            ruLangButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(ruLangButton_Click);

            // Buttons are created with empty captions and filled here from localized strings,
            // after every field it touches is assigned.
            updateButtonCaptions();

            // CommandBarTop stays -1 until OnDisconnection has saved a position.
            if (Settings.Default.CommandBarTop != -1)
            {
                // Position and row are restored before Top and Left, and visibility last.
                CmdBar.Position = Settings.Default.CommandBarPosition;
                CmdBar.RowIndex = Settings.Default.CommandBarRowIndex;
                CmdBar.Top = Settings.Default.CommandBarTop;
                CmdBar.Left = Settings.Default.CommandBarLeft;
                CmdBar.Visible = Settings.Default.CommandBarVisible;
            }
            else
                CmdBar.Visible = true;
        }

        private void helpButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Utils.showHelp(null);
        }

        private void aboutButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            PelriRia.SCF.Dialogs.About aboutDlg = new PelriRia.SCF.Dialogs.About();
            aboutDlg.ShowDialog();
        }

        private void registrationButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            RegistrationDialog registrationDlg = new RegistrationDialog();
            registrationDlg.ShowDialog();
        }

        private void licenseButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            ShowLicense(this);
        }

        private void homepageButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            HomePage();
        }

        private void enLangButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SetLang("en-US");
        }

        private void ruLangButton_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            SetLang("ru-RU");
        }

        /// <summary>
        /// Needs every toolbar field except registrationButton to be non-null, so it may run only
        /// after CreateCommandBar has built the whole bar.
        /// </summary>
        private void updateButtonCaptions()
        {
            if (registrationButton != null)
                registrationButton.Caption = Utils.getString("RegistrationButton");
            SearchBtn.Caption = Utils.getString("StartButtonCaption");
            helpPopup.Caption = Utils.getString("HelpPopup");
            helpButton.Caption = Utils.getString("HelpButton");
            aboutButton.Caption = Utils.getString("AboutButton");
            licenseButton.Caption = Utils.getString("LicenseButton");
            homepageButton.Caption = Utils.getString("HomepageButton");
            
            langPopup.Caption = Utils.getString("LanguagePopup");
        }

        /// <summary>
        /// Fails if cultureId is not a culture name the runtime knows; both callers pass fixed
        /// names.
        /// </summary>
        private Office.CommandBarButton CreateLangButton(Office.CommandBarControls controls, string cultureId, Icon btnIcon)
        {
            CultureInfo culture = new CultureInfo(cultureId);

            return CreateButton(controls, culture.NativeName, btnIcon);
        }

        private Office.CommandBarButton CreateButton(Office.CommandBarControls controls, string caption, Icon btnIcon)
        {
            // Each control is added as temporary, like the bar itself, and shows both icon and
            // caption.
            Office.CommandBarButton result = (Office.CommandBarButton)controls.Add(Office.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            result.Caption = caption;
            result.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
            SetButtonPicture(result, btnIcon);
            return result;
        }

        /// <summary>
        /// Any failure is swallowed, so a button whose picture cannot be built just shows its
        /// caption.
        /// </summary>
        private void SetButtonPicture(Office.CommandBarButton button, Icon btnIcon)
        {
            try
            {
                if (btnIcon == null || button == null)
                    return;

                PelriRia.Tools.MultiIcon ico = new PelriRia.Tools.MultiIcon(btnIcon);
                // One image is picked out of the multi-image icon by the size arguments, and a
                // mask is built from it on the next lines.
                Icon icoOut = ico.FindIcon(16, 16, 32);

                Bitmap iconImage = icoOut.ToBitmap();
                Bitmap iconMask = PelriRia.Tools.MultiIcon.GetIconMaskEx(icoOut, 90);

                // Picture and Mask are set by property name through InvokeMemberHelper, each from
                // a picture object converted from the bitmap.
                PelriRia.Tools.InvokeMemberHelper.SetPropertyInternational(button, "Picture", PelriRia.Tools.CustomAxHost.GetIPictureDispFromImage(iconImage));
                PelriRia.Tools.InvokeMemberHelper.SetPropertyInternational(button, "Mask", PelriRia.Tools.CustomAxHost.GetIPictureDispFromImage(iconMask));
                // The pictures hold their own copies, so the GDI handles are released here.
                iconImage.Dispose();
                iconMask.Dispose();
                icoOut.Dispose();
            }
            catch { }
        }

        private void SearchBtn_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Both the toolbar and the ribbon entry points share this static flag, so only one
            // wizard runs at a time. Search clears it on early exit or error. Otherwise it stays
            // set until something outside this method resets it.
            if (isWizardRunning)
                return;

            isWizardRunning = true;
            Search();
        }

        /// <summary>
        /// Only two paths clear isWizardRunning here: no open workbook, and an exception while
        /// building the wizard.
        /// </summary>
        private void Search()
        {
            if (ExcelApp.ActiveWorkbook == null)
            {
                MessageBox.Show(Utils.getString("NoWorkBooksOpen"));
                isWizardRunning = false;
                return;
            }

            isWizardRunning = true;
            // If reading ScreenUpdating fails, this default of false is what the finally block
            // writes back.
            bool screenUpdatingOld = false;
            try
            {
                screenUpdatingOld = ExcelApp.ScreenUpdating;
            }
            catch (Exception e)
            {
                string str = String.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
                MessageBox.Show(str, e.Source);
            }
            try
            {
                // The wizard holds the progress dialog, and the progress dialog holds the results
                // dialog, so each step can hand its data to the next.
                SCFWizard wizard = new SCFWizard();
                ProgressDialog pd = new ProgressDialog();
                results = new ResultsDialog();

                wizard.progressDialog = pd;

                // Stored in Utils statics so other code sees the workbook and sheet that were
                // active when the wizard started.
                Utils.workbook = ExcelApp.ActiveWorkbook;
                Utils.worksheet = (Excel.Worksheet)ExcelApp.ActiveSheet;

                wizard.ExcelApp = ExcelApp;
                // This cast assumes the selection is a cell range. Selecting a chart or shape
                // makes it throw, and the catch below shows the error and frees Start again.
                wizard.CurSelection = (Excel.Range)ExcelApp.Selection;
                wizard.worksheet = wizard.CurSelection.Worksheet;

                results.ExcelApp = ExcelApp;
                // Results and progress dialogs use the sheet of the selection, which is also the
                // sheet the wizard gets on the line above.
                results.worksheet = wizard.CurSelection.Worksheet;

                pd.results = results;
                pd.worksheet = results.worksheet;
                pd.ExcelApp = ExcelApp;

                // Show is modeless, so Search returns at once while the wizard stays open, and the
                // flag stays set meanwhile.
                wizard.Show();
                wizard.Activate();
            }
            catch (Exception e)
            {
                string str = String.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
                MessageBox.Show(str, e.Source);
                isWizardRunning = false;
            }
            finally
            {
                ExcelApp.ScreenUpdating = screenUpdatingOld;
            }
        }

        #region Ribbon

        /// <summary>
        /// Ribbon counterpart of SearchBtn_Click, with the same guard and the same Search call.
        /// </summary>
        public void OnStart(SCFShym.IRibbonControl ctrl)
        {
            if (isWizardRunning)
                return;

            isWizardRunning = true;
            Search();
        }

        public void OnHelp(IRibbonControl ctrl)
        {
            Utils.showHelp(null);
        }

        public void OnLicense(IRibbonControl ctrl)
        {
            ShowLicense(this);
        }

        public void OnRegister(IRibbonControl ctrl)
        {
            RegistrationDialog registrationDlg = new RegistrationDialog();
            registrationDlg.ShowDialog();
            // Lets a registration done in the dialog hide the ribbon registration button.
            Addin.RefreshRibbonRegButton();
        }

        public void OnAbout(IRibbonControl ctrl)
        {
            PelriRia.SCF.Dialogs.About aboutDlg = new PelriRia.SCF.Dialogs.About();
            aboutDlg.ShowDialog();
            Addin.RefreshRibbonRegButton();
        }

        public void OnHomepage(IRibbonControl ctrl)
        {
            HomePage();
        }

        /// <summary>
        /// Maps image names from the ribbon markup to embedded icons; an unknown name returns null,
        /// and a build error is shown and then rethrown to the ribbon.
        /// </summary>
        public stdole.IPictureDisp GetImage(string image)
        {
            try
            {
                // The second argument is passed through to BuildIcon as the image index for that
                // icon.
                if (image == "ProductIcon")
                    return GetRibbonImage(Resources.similar, 4);

                if (image == "help")
                    return GetRibbonImage(Resources.help, 4);

                if (image == "language")
                    return GetRibbonImage(Resources.language, 2);

                if (image == "license_agreement")
                    return GetRibbonImage(Resources.license_agreement, 2);

                if (image == "register")
                    return GetRibbonImage(Resources.register, 2);

                if (image == "web_page")
                    return GetRibbonImage(Resources.web_page, 2);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw;
            }

            return null;
        }

        public string GetScreentip(IRibbonControl control)
        {
            // A fixed English string, unlike the supertip, which follows the chosen language.
            return "Similar Data Finder for Excel";
        }

        public string GetSupertip(IRibbonControl control)
        {
            return Utils.getString("RibbonSupertTip");
        }

        public void OnLanguageChange(IRibbonControl ctrl)
        {
            // The clicked control's Tag is passed as the language name, so each language entry on
            // the ribbon carries its culture name there.
            InstData.ChangeLanguage(ctrl.Tag);
        }

        public static void SetLang(string lang)
        {
            InstData.ChangeLanguage(lang);
        }

        #endregion

        string IRibbonExtensibility.GetCustomUI(string RibbonID)
        {
            // An empty string leaves the ribbon unchanged, which is the case when the licence
            // check failed or connection threw.
            if (this.AddInInstance == null)
                return "";

            return Strings.Ribbon;
        }

        public static void HomePage()
        {
            System.Diagnostics.Process.Start(PelriRia.SCF.ProductInfoHelper.ProductHomepageUrl + "?dstr");
        }

        public static void ShowLicense(object parent)
        {
            // Opens a fixed topic number in the help file named by the second argument.
            PelriRia.HTMLHelp.Helper.ShowTopic(parent, "sdf", 102);
        }

        public static void ShowWorkWithProgram(object parent)
        {
            PelriRia.HTMLHelp.Helper.ShowTopic(parent, "sdf", 204);
        }

        /// <summary>
        /// Returns null when the icon is null or when any step throws, since the catch swallows
        /// every error.
        /// </summary>
        public stdole.IPictureDisp GetRibbonImage(System.Drawing.Icon btnIcon, int iconIndex)
        {
            stdole.IPictureDisp img = null;

            try
            {
                if (btnIcon == null)
                    return null;

                PelriRia.Tools.MultiIcon ico = new PelriRia.Tools.MultiIcon(btnIcon);
                Icon icoOut = ico.BuildIcon(iconIndex);

                Bitmap iconImage = icoOut.ToBitmap();
                img = PelriRia.Tools.CustomAxHost.GetIPictureDispFromImage(iconImage);
                iconImage.Dispose();
                icoOut.Dispose();
            }
            catch { }
            return img;
        }

        /// <summary>
        /// Invalidates the ribbon only for a Ministry licence, so its callbacks run again and
        /// GetRegistrationVisible hides the registration button; other licence types leave the
        /// ribbon as it was.
        /// </summary>
        public static void RefreshRibbonRegButton()
        {
            MlLicense lic = MlLicenseManager.LoadLicense();

            if (lic != null && lic.LicenseType == LicenseType.Ministry)
                if (ribbonUI != null)
                    ribbonUI.Invalidate();
        }

        /// <summary>
        /// Set by the ribbon's OnLoad callback and stays null on Excel versions that never load the
        /// ribbon, which is why RefreshRibbonRegButton checks it.
        /// </summary>
        static IRibbonUI ribbonUI;
        public void OnLoad(SCFShym.IRibbonUI ribbonUI)
        {
            Addin.ribbonUI = ribbonUI;
        }

        /// <summary>
        /// Reloads the licence on each call and ignores the control, returning false only for a
        /// Ministry licence.
        /// </summary>
        public bool GetRegistrationVisible(SCFShym.IRibbonControl ctrl)
        {
            MlLicense lic = MlLicenseManager.LoadLicense();

            if (lic != null && lic.LicenseType == LicenseType.Ministry)
                return false;

            return true;
        }
    }
}
