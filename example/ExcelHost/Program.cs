// Does Excel's part for the add-in: a workbook whose first sheet holds the rows of a CSV file, the
// filled cells selected, the add-in loaded, what it added to Excel printed, and the add-in unloaded.
using System;
using System.IO;
using Extensibility;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace ExcelHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            Excel.Application excel = new Excel.Application();
            Excel.Worksheet sheet = (Excel.Worksheet)excel.Workbooks.Add().ActiveSheet;
            // Each line of the file becomes one row; with no argument the file is sample.csv,
            // looked up relative to the working directory.
            string[] lines = File.ReadAllLines(args.Length > 0 ? args[0] : "sample.csv");
            // Starts at 1, not 0, so the selection below still spans column A when the file is
            // empty.
            int columns = 1;
            for (int row = 1; row <= lines.Length; row++)
            {
                string[] values = lines[row - 1].Split(',');
                columns = Math.Max(columns, values.Length);
                // Sheet columns count from 1 and the split values from 0, hence column - 1.
                for (int column = 1; column <= values.Length; column++)
                    sheet.get_Range(CellName(row, column)).Value = values[column - 1];
            }
            // For 3 lines whose widest has 4 values this selects A1:D3; an empty file gives A1:A1
            // through both Math.Max calls.
            sheet.get_Range("A1:" + CellName(Math.Max(lines.Length, 1), columns)).Select();
            Console.WriteLine("Excel " + excel.Version + ", " + lines.Length + " rows in " + sheet.Name + " of " + excel.ActiveWorkbook.Name);

            PelriRia.SCF.Addin addin = new PelriRia.SCF.Addin();
            Array custom = new object[0];
            // The add-in is connected as at Excel's startup, with a plain object as its own
            // instance and an empty custom array, the same one later passed to OnDisconnection.
            addin.OnConnection(excel, ext_ConnectMode.ext_cm_Startup, new object(), ref custom);

            foreach (Office.CommandBar bar in excel.CommandBars)
            {
                Console.WriteLine("Toolbar: " + bar.Name);
                PrintControls(bar.Controls, "  ");
            }
            if (excel.CommandBars.Count == 0)
                Console.WriteLine("Toolbar: none");
            // Asks for the ribbon XML of a workbook window; an empty string counts as no ribbon.
            string ribbon = ((SCFShym.IRibbonExtensibility)addin).GetCustomUI("Microsoft.Excel.Workbook");
            Console.WriteLine("Ribbon: " + (ribbon == "" ? "none" : ribbon));
            if (excel.CommandBars.Count == 0 && ribbon == "")
                Console.WriteLine("The add-in added nothing to Excel.");

            addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        static void PrintControls(Office.CommandBarControls controls, string indent)
        {
            foreach (Office.CommandBarControl control in controls)
            {
                Console.WriteLine(indent + control.Caption);
                if (control is Office.CommandBarPopup)
                    PrintControls(((Office.CommandBarPopup)control).Controls, indent + "  ");
            }
        }

        // Columns A to Z, enough for a sample file.
        static string CellName(int row, int column)
        {
            // Column 4, row 3: 'A' + 3 is 'D', giving "D3".
            return (char)('A' + column - 1) + row.ToString();
        }
    }
}
