/*
 * Drives the results workflow and the cell actions against a workbook built by Host, checking both
 * what the results list shows and what ends up in the sheet. The first test runs the whole path:
 * connect, start, search from the wizard, give found cells actions or values in the results
 * dialog, then apply and read the sheet back. Choose and SetAction select one item before each
 * button click, so every click works on the item just chosen. The other tests drive the settings
 * page and the action classes directly, after setting Utils' static Excel fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OfficePickers.ColorPicker;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF.Tests
{
    public class ActionTests
    {
        // Clicks the swatch in that row and column of the picker, counted from 0.
        static void ClickSwatch(OfficeColorPicker picker, int row, int column)
        {
            // Each swatch takes an 18-pixel square after a 1-pixel border, and the click lands on
            // its centre; row 2, column 0 gives the point (10, 46).
            Host.Click(picker, 1 + column * 18 + 9, 1 + row * 18 + 9);
        }

        [Fact]
        public void ApplyWritesTheUsersChoicesIntoTheSheet()
        {
            // With A1:C8 selected, the search also reaches B1, B2, C1 and C5, so the pear/pears
            // pair forms a group of its own.
            Excel.Application excel = Host.NewExcel("aple", "apple", "apple", "Aple", "orange", "orang", "oranges", "orenge");
            Excel.Worksheet sheet = (Excel.Worksheet)excel.ActiveSheet;
            sheet.get_Range("B1").Value = "pear";
            sheet.get_Range("B2").Value = "pears";
            sheet.get_Range("C1").Value = "kiwi";
            sheet.get_Range("C5").Value = "lime";
            sheet.get_Range("A1:C8").Select();
            Addin addin = Host.Connect(excel);
            addin.OnStart(null);
            SCFWizard wizard = Host.Open<SCFWizard>();
            Host.Find<Button>(wizard, "searchButton").PerformClick();
            ResultsDialog results = Host.Open<ResultsDialog>();
            ListView list = Host.Find<ListView>(results, "listView");
            ComboBox action = Host.Find<ComboBox>(results, "actionBox");
            // Items are keyed by their text from the 15th character on, which the assertions show
            // is the cell address.
            Dictionary<string, ListViewItem> items = list.Items.Cast<ListViewItem>().ToDictionary(i => i.Text.Substring(14));

            // The listed cells come group by group (aple, pear, orange), and the first cell of
            // each group, A1, B1 and A5, is not among them.
            Assert.Equal(new[] { "$A$2", "$A$3", "$A$4", "$B$2", "$A$6", "$A$7", "$A$8" }, items.Keys);
            Choose(list, items["$A$2"]);
            // Index 5 is the fill action, as "Fill colour Red" below shows; its button opens a
            // modal colour dialog, answered here by clicking a swatch and accepting.
            action.SelectedIndex = 5;
            Host.Answering(() => Host.Find<Button>(results, "setActionButton").PerformClick(), dialog =>
            {
                ClickSwatch(Host.Find<OfficeColorPicker>(dialog, "officeColorPicker1"), 2, 0);
                dialog.AcceptButton.PerformClick();
            });
            SetAction(results, list, items["$A$3"], 0);
            Choose(list, items["$A$4"]);
            // A4 gets "Change value to apple", the group's most frequent value, since apple occurs
            // twice among aple, apple, apple and Aple.
            Host.Find<Button>(results, "groupValueButton").PerformClick();
            SetAction(results, list, items["$B$2"], 1);
            Choose(list, items["$A$6"]);
            Host.Find<TextBox>(results, "valueBox").Text = "Orange";
            Host.Find<Button>(results, "setValueButton").PerformClick();
            // These boxes feed the font action given to A7 next, which the list then shows as
            // "Font Bold and italic"; A6 itself keeps no action.
            Host.Find<CheckBox>(results, "boldBox").Checked = true;
            Host.Find<CheckBox>(results, "italicBox").Checked = true;
            SetAction(results, list, items["$A$7"], 4);
            SetAction(results, list, items["$A$8"], 2);

            Assert.Equal(new[] { "Fill colour Red", "Delete entire row", "", "Delete entire column", "", "Font Bold and italic", "Clear cell" },
                items.Values.Select(i => i.SubItems[2].Text));
            Assert.Equal(new[] { "", "", "Change value to apple", "", "Change value to Orange", "", "" },
                items.Values.Select(i => i.SubItems[3].Text));
            // Apply first asks a yes/no question; answering Yes lets it run, and Pump then waits
            // for the dialog to be enabled again.
            List<string> shown = Host.Answering(() => Host.Find<Button>(results, "applyButton").PerformClick(), box => box.DialogResult = DialogResult.Yes);
            Assert.Equal(Utils.getString("ApplyChangesQuestion"), shown.Single());
            Host.Pump(() => results.Enabled);

            // Column B and row 3 are gone, A8 cleared: everything below and to the right moved.
            Assert.Equal(new object[] { "aple", "apple", "apple", "orange", "Orange", "oranges", null },
                Enumerable.Range(1, 7).Select(row => sheet.get_Range("A" + row).Value));
            Assert.Equal(new object[] { "kiwi", "lime" }, new[] { sheet.get_Range("B1").Value, sheet.get_Range("B4").Value });
            Assert.Equal(3, sheet.get_Range("A2").Interior.ColorIndex);
            // A6 is the old A7, which carried the font action; A5, the old A6, only had its value
            // changed.
            Assert.Equal(new object[] { true, true, false }, new[] { sheet.get_Range("A6").Font.Bold, sheet.get_Range("A6").Font.Italic, sheet.get_Range("A5").Font.Bold });
            // The items left are the original addresses minus A3, B2 and A8, the cells that were
            // deleted or cleared; their texts keep the old addresses. The pear group lost its only
            // listed cell, which leaves two groups.
            Assert.Equal(new[] { "$A$2", "$A$4", "$A$6", "$A$7" }, list.Items.Cast<ListViewItem>().Select(i => i.Text.Substring(14)));
            Assert.Equal(2, list.Groups.Count);
            results.Close();
        }

        static void Choose(ListView list, ListViewItem item)
        {
            list.SelectedItems.Clear();
            item.Selected = true;
        }

        static void SetAction(ResultsDialog results, ListView list, ListViewItem item, int action)
        {
            Choose(list, item);
            Host.Find<ComboBox>(results, "actionBox").SelectedIndex = action;
            Host.Find<Button>(results, "setActionButton").PerformClick();
        }

        [Fact]
        public void PickingASwatchGivesItsExcelIndexToTheBackgroundSettings()
        {
            ChangeCellBackgroundSettingsPage page = new ChangeCellBackgroundSettingsPage();
            OfficeColorPicker picker = Host.Find<OfficeColorPicker>(page, "officeColorPicker1");
            Assert.Equal(1, picker.ColorIndex);

            // This first click comes before settings is assigned, so the picker must take a click
            // with no settings object; only the second click's index reaches the settings.
            ClickSwatch(picker, 2, 0);
            page.settings = new ChangeCellBackGroundSettings();
            ClickSwatch(picker, 0, 1);

            Assert.Equal(53, picker.ColorIndex);
            Assert.Equal(53, ((ChangeCellBackGroundSettings)page.settings).color);
        }

        [Fact]
        public void ActionRulesForFontValueAndNames()
        {
            Excel.Application excel = Host.NewExcel("a", "b", "c");
            Excel.Worksheet sheet = (Excel.Worksheet)excel.ActiveSheet;
            Utils.ExcelApp = excel;
            Utils.worksheet = sheet;
            ChangeCellFontSettings font = new ChangeCellFontSettings();
            font.bold = 1;
            font.italic = 2;
            new ChangeCellFontAction().runAction(sheet.get_Range("A1"), font);
            // After this second run bold is still true, so a bold of 0 leaves the font's bold as
            // the first run set it.
            font.bold = 0;
            font.italic = 1;
            new ChangeCellFontAction().runAction(sheet.get_Range("A1"), font);
            Assert.Equal(new object[] { true, true }, new[] { sheet.get_Range("A1").Font.Bold, sheet.get_Range("A1").Font.Italic });

            Comparer comparer = new Comparer(true, 1, 0, false);
            // Each pair covers one case: a typed value wins over the group value, an empty typed
            // value falls back to the group value, and null with an empty group value leaves the
            // cell as it was.
            string[] manual = { "typed", "", null }, right = { "group", "group", "" };
            for (int i = 0; i < 3; i++)
            {
                cellinfo cell = new cellinfo("$A$" + (i + 1), "", "", comparer);
                cell.manualValue = manual[i];
                cell.rightValue = right[i];
                comparer.allDupes.Add(cell.address, cell);
            }
            ChangeCellValueAction change = new ChangeCellValueAction();
            change.comparer = comparer;
            // The action walks comparer.allDupes, so no range or settings are passed.
            change.runAction(null, null);
            Assert.Equal(new object[] { "typed", "group", "c" }, new[] { "A1", "A2", "A3" }.Select(a => sheet.get_Range(a).Value));

            ChangeCellBackgroundAction fill = new ChangeCellBackgroundAction();
            fill.colorIndex = 53;
            Assert.Equal("Fill colour Brown", fill.getActionName());
            // An index with no colour name still gives the prefix, with nothing after it.
            fill.colorIndex = 99;
            Assert.Equal("Fill colour ", fill.getActionName());
            ChangeCellFontAction named = new ChangeCellFontAction();
            named.italic = 1;
            Assert.Equal("Font Italic", named.getActionName());
        }
    }
}
