/*
 * Tests that drive the add-in's start command against a hosted Excel instance seeded with cell
 * values, then work the wizard, progress and results forms through their named controls. Host
 * builds that Excel instance, connects the add-in, finds open forms and controls, and returns the
 * texts of messages shown while an action runs. Each test ends by checking that
 * Addin.isWizardRunning is false, so a later start is not blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PelriRia.SCF.Properties;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartOpensTheWizardOnTheSelectionAndItsSearchEndsInTheResults()
        {
            Excel.Application excel = Host.NewExcel("Smith", "smith", "Smyth", "Smythe", "Jones");
            Addin addin = Host.Connect(excel);
            addin.OnStart(null);
            SCFWizard wizard = Host.Open<SCFWizard>();
            TextBox range = Host.Find<TextBox>(wizard, "rangeBox");

            // The wizard opens pre-filled with the address of the active selection, here all five
            // seeded cells.
            Assert.Equal("[Book1]Sheet1!$A$1:$A$5", range.Text);
            // A second start while the wizard is open must not add another wizard form.
            addin.OnStart(null);
            Assert.Single(Application.OpenForms.OfType<SCFWizard>());

            // Areas on two different sheets make the range invalid, so the search stops at a
            // message and the wizard stays open.
            range.Text = "[Book1]Sheet1!$A$1,[Book1]Sheet9!$A$1";
            List<string> shown = Host.Answering(() => Host.Find<Button>(wizard, "searchButton").PerformClick());
            Assert.Equal(Resources.InvalidRange, shown.Single());
            Assert.True(wizard.Visible);

            ((Excel.Worksheet)excel.ActiveSheet).get_Range("A1:A4").Select();
            Host.Find<Button>(wizard, "selectButton").PerformClick();
            Assert.Equal("[Book1]Sheet1!$A$1:$A$4", range.Text);
            // Jones falls outside A1:A4; with an allowed difference of 2, smith, Smyth and Smythe
            // are grouped under Smith in A1, giving the count of 3.
            Host.Find<NumericUpDown>(wizard, "diffBox").Value = 2;
            Host.Find<Button>(wizard, "searchButton").PerformClick();
            ResultsDialog results = Host.Open<ResultsDialog>();
            ListView list = Host.Find<ListView>(results, "listView");

            Assert.False(wizard.Visible);
            Assert.Equal(new[] { "[Book1]Sheet1!$A$1   Smith" }, list.Groups.Cast<ListViewGroup>().Select(g => g.Header));
            Assert.Equal(new[] { "smith", "Smyth", "Smythe" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("Similar cells found: 3", Host.Find<Label>(results, "countLabel").Text);
            results.Close();
            Assert.False(Addin.isWizardRunning);
        }

        [Fact]
        public void SearchThatFailsShowsTheErrorAndNoResults()
        {
            Excel.Application excel = Host.NewExcel("Smith", "Smyth");
            Addin addin = Host.Connect(excel);
            addin.OnStart(null);
            SCFWizard wizard = Host.Open<SCFWizard>();
            // The second area repeats a cell of the first, which the comparer cannot take twice.
            Host.Find<TextBox>(wizard, "rangeBox").Text = "[Book1]Sheet1!$A$1:$A$2,[Book1]Sheet1!$A$2";
            // The search error can appear after the click returns, so the loop pumps messages
            // until the message form is answered or ten seconds pass.
            bool answered = false;
            DateTime end = DateTime.Now.AddSeconds(10);
            List<string> shown = Host.Answering(delegate
            {
                Host.Find<Button>(wizard, "searchButton").PerformClick();
                while (!answered && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }, form => { answered = true; form.Close(); });

            Assert.Single(shown);
            Assert.DoesNotContain(Application.OpenForms.OfType<ResultsDialog>(), f => f.Visible);
            // The progress form is still open after the failure; its button is clicked before the
            // running flag is checked.
            Host.Find<Button>(Application.OpenForms.OfType<ProgressDialog>().Single(), "button1").PerformClick();
            Assert.False(Addin.isWizardRunning);
        }

        [Fact]
        public void StartWithNoWorkbookOrNoCellsSelectedSaysSoAndLeavesStartFree()
        {
            // An Excel instance with no workbook open.
            Addin addin = Host.Connect(new Excel.Application());

            List<string> shown = Host.Answering(() => addin.OnStart(null));
            Assert.Equal(Utils.getString("NoWorkBooksOpen"), shown.Single());
            Assert.False(Addin.isWizardRunning);

            // A shape selected in place of cells.
            Excel.Application excel = Host.NewExcel("a");
            // Selection is replaced through reflection by a plain object, so no cell range is
            // selected.
            typeof(Excel.Application).GetProperty("Selection").SetValue(excel, new object());
            addin = Host.Connect(excel);
            // Exactly one message is shown and no wizard starts.
            Assert.Single(Host.Answering(() => addin.OnStart(null)));
            Assert.False(Addin.isWizardRunning);
        }
    }
}
