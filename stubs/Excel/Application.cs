// Stand-in for Excel: the application, its workbooks and their worksheets, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            CommandBars = new Microsoft.Office.Core.CommandBars();
        }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }

        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        public object Selection { get; internal set; }
        public bool ScreenUpdating { get; set; } = true;
        // "11.0" is an Excel with toolbars, "12.0" one with the ribbon; the host sets which.
        public string Version { get; set; } = "11.0";
        public Microsoft.Office.Core.CommandBars CommandBars { get; private set; }

        // Excel's answer to a name or reference that it cannot resolve.
        internal static COMException Error()
        {
            return new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
        }
    }

    public class Workbooks : IEnumerable
    {
        readonly Application application;
        readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count
        {
            get { return books.Count; }
        }

        // A name, or a number counted from 1.
        public Workbook this[object Index]
        {
            get
            {
                if (Index is int)
                    return books[(int)Index - 1];
                Workbook book = books.Find(b => b.Name == (string)Index);
                if (book == null)
                    throw Application.Error();
                return book;
            }
        }

        // A new workbook with one sheet becomes the active one, with A1 selected.
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(application, "Book" + (books.Count + 1));
            books.Add(book);
            application.ActiveWorkbook = book;
            ((Worksheet)book.ActiveSheet).get_Range("A1").Select();
            return book;
        }

        public IEnumerator GetEnumerator()
        {
            return books.GetEnumerator();
        }
    }

    public class Workbook
    {
        internal Workbook(Application application, string name)
        {
            Application = application;
            Name = name;
            Worksheets = new Sheets(this);
            Worksheets.Add();
            ActiveSheet = Worksheets[1];
        }

        public Application Application { get; private set; }
        public string Name { get; private set; }
        public Sheets Worksheets { get; private set; }
        public object ActiveSheet { get; private set; }
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook workbook;
        readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        // A name, or a number counted from 1.
        public object this[object Index]
        {
            get
            {
                if (Index is int)
                    return sheets[(int)Index - 1];
                Worksheet sheet = sheets.Find(s => s.Name == (string)Index);
                if (sheet == null)
                    throw Application.Error();
                return sheet;
            }
        }

        // The new sheet goes after the last one; the active sheet stays as it is.
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet sheet = new Worksheet(workbook, "Sheet" + (sheets.Count + 1));
            sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }
}
