/*
 * Checks the similarity search: the edit-distance helpers, how a Comparer groups values into
 * cellinfo groups, how Searcher walks an Excel range, and the Utils helpers that split and resolve
 * cell references. Compare feeds values straight into a Comparer with column A addresses, so
 * grouping is tested without Excel; the later tests build a workbook through Host and set Utils'
 * static Excel fields before calling code that resolves addresses.
 */
using System.Linq;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF.Tests
{
    public class SearchTests
    {
        // Each value goes to the comparer as the cell A1, A2, ... would.
        static Comparer Compare(Comparer comparer, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                comparer.Compare(values[i], "$A$" + (i + 1), i + 1, 1);
            return comparer;
        }

        static string[] Values(cellinfo first)
        {
            return first.similarCells.Select(c => c.cellValue).ToArray();
        }

        [Fact]
        public void HelpAsksForTheWorkWithProgramTopic()
        {
            Assert.Contains("Help sdf, topic 204", Host.HelpShown(() => Utils.showHelp(null)));
        }

        [Fact]
        public void DistanceCountsEditsAbsoluteAndInPercentOfTheLongerValue()
        {
            // Kitten to sitting takes three edits: two substitutions and one insertion.
            Assert.Equal(3, Distance.LD("", "abc"));
            Assert.Equal(3, Distance.LD("kitten", "sitting"));
            // smith and smyth are one edit apart, within a limit of 1; smythe needs two, and ab to
            // abcde needs three, over a limit of 2.
            Assert.True(Distance.absLD("smith", "smyth", 1));
            Assert.False(Distance.absLD("smith", "smythe", 1));
            Assert.False(Distance.absLD("ab", "abcde", 2));
            // cat to cart is one edit over the longer length 4, 25 percent, so 25 passes and 24
            // fails; two empty strings do not match even at 100.
            Assert.True(Distance.percentLD("cat", "cart", 25));
            Assert.False(Distance.percentLD("cat", "cart", 24));
            Assert.False(Distance.percentLD("", "", 100));
        }

        [Fact]
        public void GroupIsNamedAfterItsMostFrequentValueAndATieKeepsTheEarlier()
        {
            cellinfo first = new cellinfo("$A$1", "x", "x", new Comparer(true, 1, 0, false));
            foreach (string value in new[] { "ab", "ab", "ac", "ac" })
                first.Add(new cellinfo("", value, value, null));
            // ab and ac are tied at two each, and the earlier value keeps the name; a third ac
            // then takes it over.
            Assert.Equal("ab", first.groupName);

            first.Add(new cellinfo("", "ac", "ac", null));
            Assert.Equal("ac", first.groupName);
        }

        [Fact]
        public void AbsoluteComparerGroupsCellsAndStrictKeepsCaseAndSpaces()
        {
            // In the loose comparer, " john  SMITH " joins the first group, so case and extra
            // spaces do not count; Jon Smith is one edit away; the empty value starts no group;
            // the repeated John Smith at A6 joins as a similar cell.
            Comparer comparer = Compare(new Comparer(true, 1, 0, false), "John Smith", " john  SMITH ", "Jon Smith", "", "Mary", "John Smith");

            Assert.Equal(new[] { "John Smith", "Mary" }, comparer.cells.Select(c => c.cellValue));
            Assert.Equal(new[] { " john  SMITH ", "Jon Smith", "John Smith" }, Values(comparer.cells[0]));
            // Mary has no similar cells, and her group still has onlyDupes set.
            Assert.True(comparer.cells[1].onlyDupes);
            Assert.Equal(new[] { "$A$2", "$A$3", "$A$6" }, comparer.allDupes.Keys);
            Assert.Empty(comparer.allDupesByValue);

            // With the last argument true, "john smith" starts its own group, so case counts,
            // while "John Smyth", one edit off, joins the first.
            Comparer strict = Compare(new Comparer(true, 1, 0, true), "John Smith", "john smith", "John Smyth");
            Assert.Equal(new[] { "John Smith", "john smith" }, strict.cells.Select(c => c.cellValue));
            Assert.Equal(new[] { "John Smyth" }, Values(strict.cells[0]));
        }

        [Fact]
        public void PercentComparerPutsARepeatedValueIntoItsGroup()
        {
            // Pariss is one edit from Paris over length 6, about 17 percent, inside 20; pariss and
            // PARISS join too, and allDupesByValue keeps the one key "pariss".
            Comparer comparer = Compare(new Comparer(false, 0, 20, false), "Paris", "Pariss", "Berlin", "pariss", "PARISS");

            Assert.Equal(new[] { "Paris", "Berlin" }, comparer.cells.Select(c => c.cellValue));
            Assert.Equal(new[] { "Pariss", "pariss", "PARISS" }, Values(comparer.cells[0]));
            Assert.Equal(3, comparer.allDupes.Count);
            Assert.Equal(new[] { "pariss" }, comparer.allDupesByValue.Keys);
        }

        [Fact]
        public void SearcherSkipsEmptyCellsCountsEveryCellAndStopsOnCancel()
        {
            Excel.Application excel = Host.NewExcel("abc", "", "abd");
            Excel.Range range = ((Excel.Worksheet)excel.ActiveSheet).get_Range("A1:A4");
            Searcher searcher = new Searcher();
            searcher.showProgress = new ShowProgressClass(new ProgressDialog());
            Comparer comparer = new Comparer(true, 1, 0, false);
            // A1:A4 covers the empty A2 and A4; addresses are stored in external form with book
            // and sheet.
            searcher.SearchRange(range, comparer);
            // A null range adds nothing and leaves the progress position at 4, the count of all
            // four cells, empty ones included.
            searcher.SearchRange(null, comparer);

            Assert.Equal("[Book1]Sheet1!$A$1", comparer.cells.Single().address);
            Assert.Equal("[Book1]Sheet1!$A$3", comparer.cells[0].similarCells.Single().address);
            Assert.Equal(4, searcher.showProgress.pos);

            Comparer cancelled = new Comparer(true, 1, 0, false);
            // Cancel is set before the search starts, so no group is made.
            cancelled.Cancel = true;
            searcher.SearchRange(range, cancelled);
            Assert.Empty(cancelled.cells);
        }

        [Fact]
        public void ActionOnReferencesOfTwoSheetsReachesEachCell()
        {
            Excel.Application excel = Host.NewExcel("a", "b", "keep");
            Excel.Worksheet sheet1 = (Excel.Worksheet)excel.ActiveSheet;
            Excel.Worksheet sheet2 = (Excel.Worksheet)excel.ActiveWorkbook.Worksheets.Add();
            sheet2.get_Range("B2").Value = "c";
            Utils.ExcelApp = excel;

            // The references are comma-separated, each with its own book and sheet, so one call
            // reaches cells on both sheets in any order.
            new ClearCellAction().runActionStr("[Book1]Sheet1!$A$1,[Book1]Sheet2!$B$2,[Book1]Sheet1!$A$2", new ClearCellSettings());

            Assert.Null(sheet1.get_Range("A1").Value);
            Assert.Null(sheet1.get_Range("A2").Value);
            Assert.Null(sheet2.get_Range("B2").Value);
            Assert.Equal("keep", sheet1.get_Range("A3").Value);
        }

        [Fact]
        public void AddressHelpersSplitJoinAndResolveReferences()
        {
            Excel.Application excel = Host.NewExcel("a");
            Excel.Worksheet sheet = (Excel.Worksheet)excel.ActiveSheet;
            sheet.Name = "My Sheet";
            Utils.ExcelApp = excel;
            Utils.workbook = excel.ActiveWorkbook;
            Utils.worksheet = sheet;

            // The book and sheet part is the text before "!", quotes kept, or an empty string when
            // the address has none.
            Assert.Equal("[Book1]Sheet1", Utils.getBookAndSheetPart("[Book1]Sheet1!$A$2"));
            Assert.Equal("'[Book1]My Sheet'", Utils.getBookAndSheetPart("'[Book1]My Sheet'!$A$2"));
            Assert.Equal("", Utils.getBookAndSheetPart("$A$2"));
            Assert.Equal("$A$1", Utils.AppendStrToRangeStr("", "$A$1"));
            Assert.Equal("$A$1,$B$2", Utils.AppendStrToRangeStr("$A$1", "$B$2"));

            // A quoted sheet name with a space resolves, and the true flag takes the whole comma
            // list: A1 plus B1:B2 gives 3 cells.
            Excel.Range quoted = Utils.getRange("'[Book1]My Sheet'!$A$2", false);
            Assert.Equal("'[Book1]My Sheet'!$A$2", quoted.get_Address(External: true));
            Assert.Equal(3, Utils.getRange("'[Book1]My Sheet'!$A$1,'[Book1]My Sheet'!$B$1:$B$2", true).Count);
            // An address with no book or sheet resolves on Utils.worksheet.
            Assert.Same(sheet, Utils.getRangeFromBookSheetRange("$C$3").Worksheet);
            // An unknown book, an unknown sheet or an address with row 0 each gives null.
            Assert.Null(Utils.getRange("[Book2]My Sheet!$A$1", false));
            Assert.Null(Utils.getRange("[Book1]Sheet9!$A$1", false));
            Assert.Null(Utils.getRange("[Book1]My Sheet!A0", false));
        }
    }
}
