// Stand-in for Excel: a worksheet's cells and the ranges over them, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDeleteShiftDirection
    {
        xlShiftToLeft = -4159,
        xlShiftUp = -4162
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    internal class Cell
    {
        public object Value;
        // xlColorIndexNone: no fill.
        public object ColorIndex = -4142;
        public object Bold = false;
        public object Italic = false;
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal Dictionary<Tuple<int, int>, Cell> cells = new Dictionary<Tuple<int, int>, Cell>();

        internal Worksheet(Workbook workbook, string name)
        {
            Parent = workbook;
            Name = name;
        }

        public string Name { get; set; }
        // The workbook that holds the sheet.
        public object Parent { get; private set; }

        // A1 references with or without $: "B2", "A1:B3", or a union such as "A1:A3,C5".
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            if (Cell2 != null && !(Cell2 is Missing))
                throw new NotSupportedException("Cell2 is not used by the add-in.");
            List<int[]> areas = new List<int[]>();
            foreach (string part in ((string)Cell1).Split(','))
            {
                string[] corners = part.Trim().Split(':');
                if (corners.Length > 2)
                    throw Application.Error();
                int[] first = ParseCell(corners[0]);
                int[] last = ParseCell(corners[corners.Length - 1]);
                areas.Add(new[] { Math.Min(first[0], last[0]), Math.Min(first[1], last[1]),
                    Math.Max(first[0], last[0]), Math.Max(first[1], last[1]) });
            }
            return new Range(this, areas);
        }

        /// <summary>
        /// Only single cells such as "B2" or "$B$2" parse here; whole rows or columns ("1:3",
        /// "A:A"), sheet-qualified references and names raise the COM error, though Excel accepts
        /// them.
        /// </summary>
        static int[] ParseCell(string reference)
        {
            Match m = Regex.Match(reference.ToUpperInvariant(), @"^\$?([A-Z]{1,3})\$?([0-9]{1,7})$");
            if (!m.Success)
                throw Application.Error();
            int column = 0;
            foreach (char c in m.Groups[1].Value)
                column = column * 26 + (c - 'A' + 1);
            int row = int.Parse(m.Groups[2].Value);
            if (row < 1 || row > MaxRow || column > MaxColumn)
                throw Application.Error();
            return new[] { row, column };
        }

        internal Cell Get(int row, int column, bool create)
        {
            Cell cell;
            Tuple<int, int> key = Tuple.Create(row, column);
            if (!cells.TryGetValue(key, out cell) && create)
                cells[key] = cell = new Cell();
            return cell;
        }

        // Removes the rows (when rows is true) or the columns given; those after them move up or left.
        internal void Delete(ICollection<int> removed, bool rows)
        {
            Dictionary<Tuple<int, int>, Cell> kept = new Dictionary<Tuple<int, int>, Cell>();
            foreach (KeyValuePair<Tuple<int, int>, Cell> entry in cells)
            {
                int row = entry.Key.Item1, column = entry.Key.Item2;
                int index = rows ? row : column;
                if (removed.Contains(index))
                    continue;
                int shift = removed.Count(r => r < index);
                kept[rows ? Tuple.Create(row - shift, column) : Tuple.Create(row, column - shift)] = entry.Value;
            }
            cells = kept;
        }
    }

    public class Range : IEnumerable
    {
        readonly Worksheet sheet;
        // Each area is top row, left column, bottom row, right column, counted from 1.
        readonly List<int[]> areas;

        internal Range(Worksheet sheet, List<int[]> areas)
        {
            this.sheet = sheet;
            this.areas = areas;
        }

        public Worksheet Worksheet
        {
            get { return sheet; }
        }

        public int Count
        {
            get { return areas.Sum(a => (a[2] - a[0] + 1) * (a[3] - a[1] + 1)); }
        }

        public int Row
        {
            get { return areas[0][0]; }
        }

        public int Column
        {
            get { return areas[0][1]; }
        }

        public Range Cells
        {
            get { return this; }
        }

        public Areas Areas
        {
            get { return new Areas(areas.Select(a => new Range(sheet, new List<int[]> { a })).ToList()); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, areas.Select(a => new[] { a[0], 1, a[2], Worksheet.MaxColumn }).ToList()); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, areas.Select(a => new[] { 1, a[1], Worksheet.MaxRow, a[3] }).ToList()); }
        }

        // The value of the first cell; setting it fills every cell.
        public object Value
        {
            // For more than one cell Excel gives a two-dimensional array, and an array that is set
            // is spread over the cells; this stub gives the first cell's value and stores the
            // whole array in each cell.
            get
            {
                Cell cell = sheet.Get(Row, Column, false);
                return cell == null ? null : cell.Value;
            }
            set
            {
                foreach (Cell cell in Each())
                    cell.Value = value;
            }
        }

        public object Value2
        {
            // Same as Value here; in Excel, Value2 differs for dates and currency, giving plain
            // numbers.
            get { return Value; }
            set { Value = value; }
        }

        public object Select()
        {
            // This neither activates the sheet nor fails when the sheet is inactive, as Excel's
            // Select does.
            Workbook book = (Workbook)sheet.Parent;
            book.Application.Selection = this;
            return true;
        }

        // Removes contents and formats.
        public object Clear()
        {
            foreach (int[] a in areas)
                for (int row = a[0]; row <= a[2]; row++)
                    for (int column = a[1]; column <= a[3]; column++)
                        sheet.cells.Remove(Tuple.Create(row, column));
            return true;
        }

        // Entire rows or entire columns only, as EntireRow and EntireColumn give them.
        public object Delete(object Shift = null)
        {
            bool rows = areas.All(a => a[1] == 1 && a[3] == Worksheet.MaxColumn);
            if (!rows && !areas.All(a => a[0] == 1 && a[2] == Worksheet.MaxRow))
                throw new NotSupportedException("Only entire rows or columns are deleted.");
            HashSet<int> removed = new HashSet<int>();
            foreach (int[] a in areas)
                for (int i = rows ? a[0] : a[1]; i <= (rows ? a[2] : a[3]); i++)
                    removed.Add(i);
            sheet.Delete(removed, rows);
            return true;
        }

        // Always absolute ("$A$2"); with External true, "[Book1]Sheet1!$A$2".
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null,
            XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            // ReferenceStyle, RowAbsolute, ColumnAbsolute and RelativeTo are ignored, so R1C1 text
            // is never produced, unlike Excel.
            string address = string.Join(",", areas.Select(a => a[0] == a[2] && a[1] == a[3]
                ? Name(a[0], a[1]) : Name(a[0], a[1]) + ":" + Name(a[2], a[3])));
            if (!(External is bool) || !(bool)External)
                return address;
            string bookAndSheet = "[" + ((Workbook)sheet.Parent).Name + "]" + sheet.Name;
            // Only a space causes quoting here; Excel also quotes names with other characters,
            // such as a hyphen.
            if (bookAndSheet.Contains(" "))
                bookAndSheet = "'" + bookAndSheet + "'";
            return bookAndSheet + "!" + address;
        }

        static string Name(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return "$" + letters + "$" + row;
        }

        // Every cell of the range, area by area and row by row, stored from now on.
        internal IEnumerable<Cell> Each()
        {
            foreach (Range cell in this)
                yield return sheet.Get(cell.Row, cell.Column, true);
        }

        public IEnumerator GetEnumerator()
        {
            foreach (int[] a in areas)
                for (int row = a[0]; row <= a[2]; row++)
                    for (int column = a[1]; column <= a[3]; column++)
                        yield return new Range(sheet, new List<int[]> { new[] { row, column, row, column } });
        }
    }

    public class Areas : IEnumerable
    {
        readonly List<Range> ranges;

        internal Areas(List<Range> ranges)
        {
            this.ranges = ranges;
        }

        public int Count
        {
            get { return ranges.Count; }
        }

        // Index counts from 1, as in Excel.
        public Range this[int Index]
        {
            get { return ranges[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return ranges.GetEnumerator();
        }
    }

    // A range's fill; reading gives the first cell's.
    public class Interior
    {
        readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public object ColorIndex
        {
            // Excel gives null when the cells differ; this stub always gives the first cell's
            // value, and reading it stores that cell.
            get { return range.Each().First().ColorIndex; }
            set
            {
                foreach (Cell cell in range.Each())
                    cell.ColorIndex = value;
            }
        }
    }

    // A range's font; reading gives the first cell's.
    public class Font
    {
        readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.Each().First().Bold; }
            set
            {
                foreach (Cell cell in range.Each())
                    cell.Bold = value;
            }
        }

        public object Italic
        {
            get { return range.Each().First().Italic; }
            set
            {
                foreach (Cell cell in range.Each())
                    cell.Italic = value;
            }
        }
    }
}
