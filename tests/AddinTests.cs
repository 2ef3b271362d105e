/*
 * Checks what the add-in adds to Excel and the windows around it: toolbar, ribbon markup and
 * callbacks, About, licence, registration, language switching and the homepage. Each test connects
 * a fresh add-in through Host, whose licence refuses, so connecting alone adds nothing and tests
 * that need the toolbar call CreateCommandBar through reflection. Help requests are read from
 * console output captured by Host.HelpShown, and modal windows are answered and recorded by
 * Host.Answering.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using PelriRia.SCF.Properties;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace PelriRia.SCF.Tests
{
    public class AddinTests
    {
        static string[] Captions(Office.CommandBarControls controls)
        {
            // Captions come in the controls' own order, so the tests also check where each button
            // sits.
            return controls.Cast<Office.CommandBarControl>().Select(c => c.Caption).ToArray();
        }

        static Office.CommandBar BuildToolbar(Excel.Application excel, Addin addin)
        {
            Host.Call(addin, "CreateCommandBar");
            // Single fails unless this is the only command bar, so each caller starts from an
            // Excel with none.
            return excel.CommandBars.Cast<Office.CommandBar>().Single();
        }

        [Fact]
        public void LoadingWithTheRefusedLicenceAddsNothingAndUnloads()
        {
            Excel.Application excel = Host.NewExcel("a");
            Addin addin = Host.Connect(excel);

            // With the licence refused, connecting adds no command bar and the ribbon XML is
            // empty, and disconnecting after that must still succeed.
            Assert.Equal(0, excel.CommandBars.Count);
            Assert.Equal("", ((SCFShym.IRibbonExtensibility)addin).GetCustomUI("Microsoft.Excel.Workbook"));
            Host.Disconnect(addin, ext_DisconnectMode.ext_dm_UserClosed);
        }

        [Fact]
        public void AboutShowsTheProductAndItsLinkAsksForTheRegistrationTopic()
        {
            Addin addin = Host.Connect(Host.NewExcel());
            string product = null;
            PictureBox picture = null;
            string help = Host.HelpShown(() => Host.Answering(() => addin.OnAbout(null), form =>
            {
                product = Host.Find<Label>(form, "productLabel").Text;
                picture = Host.Find<PictureBox>(form, "productPicture");
                // Clicking the registration link inside About is what asks the help viewer for
                // topic 106.
                Host.Click(Host.Find<LinkLabel>(form, "registrationLink"), 5, 5);
                Host.Find<Button>(form, "okButton").PerformClick();
            }));

            Assert.Contains("Similar Data Finder for Excel", product);
            Assert.NotNull(picture.BackgroundImage);
            Assert.Contains("Help sdf, topic 106", help);
        }

        [Fact]
        public void LicenceAgreementAsksForItsTopic()
        {
            Addin addin = Host.Connect(Host.NewExcel());

            Assert.Contains("Help sdf, topic 102", Host.HelpShown(() => addin.OnLicense(null)));
        }

        [Fact]
        public void RegisterShowsTheDialogThatAcceptsNoKey()
        {
            Addin addin = Host.Connect(Host.NewExcel());
            string result = null;
            List<string> shown = Host.Answering(() => addin.OnRegister(null), form =>
            {
                // Any key is refused; the only window shown is the dialog titled "Registration",
                // and the Register entry stays visible afterwards.
                Host.Find<TextBox>(form, "keyBox").Text = "ABCD-EFGH-1234-5678";
                Host.Find<Button>(form, "registerButton").PerformClick();
                result = Host.Find<Label>(form, "resultLabel").Text;
                form.Close();
            });

            Assert.Equal("Registration", shown.Single());
            Assert.Contains("not accepted", result);
            Assert.True(addin.GetRegistrationVisible(null));
        }

        [Fact]
        public void ToolbarHoldsTheButtonsAndItsLanguageButtonsKeepTheLanguage()
        {
            // Settings.Default is shared by every test in the run, so the toolbar's saved top is
            // reset before a toolbar is built.
            Settings.Default.CommandBarTop = -1;
            Excel.Application excel = Host.NewExcel();
            Addin addin = Host.Connect(excel);
            Office.CommandBar bar = BuildToolbar(excel, addin);

            Assert.Equal("Similar Data Finder", bar.Name);
            Assert.True(bar.Visible);
            Assert.Equal(new[] { "Start", "Help", "Language" }, Captions(bar.Controls));
            // The Start button needs both a picture and a mask, so a missing image or mask shows
            // up here.
            Assert.NotNull(((Office.CommandBarButton)bar.Controls[1]).Picture);
            Assert.NotNull(((Office.CommandBarButton)bar.Controls[1]).Mask);
            Assert.Equal(new[] { "Help", "About", "Register", "License agreement", "Homepage" },
                Captions(((Office.CommandBarPopup)bar.Controls[2]).Controls));
            Office.CommandBarControls languages = ((Office.CommandBarPopup)bar.Controls[3]).Controls;
            Assert.Equal(new[] { "English (United States)", "русский (Россия)" }, Captions(languages));

            // Executing a language entry saves its culture in ProductSettings; Answering closes
            // the message that follows, and entries are 1-based, so 2 is Russian and 1 is English.
            Host.Answering(() => ((Office.CommandBarButton)languages[2]).Execute());
            Assert.Equal("ru-RU", ProductSettings.Load().cultureInfo);
            Host.Answering(() => ((Office.CommandBarButton)languages[1]).Execute());
            Assert.Equal("en-US", ProductSettings.Load().cultureInfo);

            // An Excel with the ribbon gets no toolbar.
            Excel.Application excel12 = Host.NewExcel();
            excel12.Version = "12.0";
            Host.Call(Host.Connect(excel12), "CreateCommandBar");
            Assert.Equal(0, excel12.CommandBars.Count);
        }

        [Fact]
        public void UnloadingRemovesTheToolbarAndTheNextLoadTakesBackItsPosition()
        {
            Settings.Default.CommandBarTop = -1;
            Excel.Application excel = Host.NewExcel();
            Addin addin = Host.Connect(excel);
            Office.CommandBar bar = BuildToolbar(excel, addin);
            // Each property set here is checked on the bar built after reconnecting, so all of
            // them must survive unloading and loading again.
            bar.Position = Office.MsoBarPosition.msoBarLeft;
            bar.Top = 40;
            bar.Left = 7;
            bar.RowIndex = 2;
            bar.Visible = false;
            Host.Disconnect(addin, ext_DisconnectMode.ext_dm_UserClosed);

            Assert.Equal(0, excel.CommandBars.Count);
            Office.CommandBar restored = BuildToolbar(excel, Host.Connect(excel));
            Assert.Equal(Office.MsoBarPosition.msoBarLeft, restored.Position);
            Assert.Equal(new[] { 40, 7, 2 }, new[] { restored.Top, restored.Left, restored.RowIndex });
            Assert.False(restored.Visible);
        }

        [Fact]
        public void RibbonCallbacksArePublicMethodsAndEveryImageHasAPicture()
        {
            Addin addin = Host.Connect(Host.NewExcel());
            // Every attribute of every element in the ribbon markup is collected, so callbacks and
            // images are found wherever they are nested.
            List<XAttribute> attributes = XDocument.Parse(Strings.Ribbon).Descendants().SelectMany(e => e.Attributes()).ToList();
            string[] callbacks = { "onLoad", "loadImage", "onAction", "getScreentip", "getSupertip", "getVisible" };
            List<string> images = attributes.Where(a => a.Name.LocalName == "image").Select(a => a.Value).ToList();

            foreach (XAttribute callback in attributes.Where(a => callbacks.Contains(a.Name.LocalName)))
                Assert.NotNull(typeof(Addin).GetMethod(callback.Value));
            Assert.Equal(6, images.Distinct().Count());
            // Answering returns every window that opened, so an empty list means no image load
            // showed a message.
            Assert.Empty(Host.Answering(() => Assert.All(images, image => Assert.NotNull(addin.GetImage(image)))));
            Assert.Equal(Strings.RibbonSupertTip, addin.GetSupertip(null));
        }

        [Fact]
        public void LanguageChangeSwitchesTheTextsToRussianAndBack()
        {
            Addin addin = Host.Connect(Host.NewExcel());

            // The culture comes from the control's Tag; the change shows exactly one message, and
            // Utils.getString returns Russian texts afterwards.
            List<string> shown = Host.Answering(() => addin.OnLanguageChange(new RibbonControl { Tag = "ru-RU" }));
            Assert.Equal(Utils.getString("LanguageChanged"), shown.Single());
            Assert.Equal("Начать", Utils.getString("StartButtonCaption"));
            Host.Answering(() => addin.OnLanguageChange(new RibbonControl { Tag = "en-US" }));
            Assert.Equal("Start", Utils.getString("StartButtonCaption"));
        }

        [Fact]
        public void LanguageChangeSwitchesTheSearchWindowsToRussianAndBack()
        {
            Addin addin = Host.Connect(Host.NewExcel());

            Host.Answering(() => addin.OnLanguageChange(new RibbonControl { Tag = "ru-RU" }));
            Assert.Equal(new[] { "Найти", "Применить", "Отмена" }, ButtonTexts());
            Host.Answering(() => addin.OnLanguageChange(new RibbonControl { Tag = "en-US" }));
            Assert.Equal(new[] { "Search", "Apply", "Cancel" }, ButtonTexts());
        }

        private static string[] ButtonTexts()
        {
            // Fresh windows are built after each switch, so their button texts show the culture in
            // force at construction; button1 is the progress dialog's Cancel button.
            return new[] { Host.Find<Button>(new SCFWizard(), "searchButton").Text, Host.Find<Button>(new ResultsDialog(), "applyButton").Text, Host.Find<Button>(new ProgressDialog(), "button1").Text };
        }

        [Fact]
        public void HomepageOpensTheProductPageInTheBrowser()
        {
            // Debian's Mono runs no URL handler, but it starts a program whose path under the
            // current folder is the text given; that program stands in for the browser.
            Addin addin = Host.Connect(Host.NewExcel());
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Any slashes in the homepage address become folders under the temporary folder, which
            // the next line creates; the "?dstr" suffix must match what OnHomepage passes exactly,
            // or no program is found.
            string page = Path.Combine(folder, ProductInfoHelper.ProductHomepageUrl + "?dstr");
            string opened = Path.Combine(folder, "opened");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            File.WriteAllText(page, "#!/bin/sh\ntouch " + opened + "\n");
            Process.Start("chmod", "+x " + page).WaitForExit();
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                addin.OnHomepage(null);
                // The script touches the "opened" file when run, and Pump waits up to 20 seconds
                // for it.
                Host.Pump(() => File.Exists(opened));
            }
            finally
            {
                // The current folder is process-wide, so it is put back even if the wait fails.
                Environment.CurrentDirectory = current;
            }
        }
    }
}
