using System;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using System.Windows.Forms;

namespace PelriRia.SCF
{
    class ClearCellAction : GeneralAction
    {
        public override void runAction(Range range, GeneralActionSettings settings)
        {
            // The cast throws InvalidCastException when settings is not ClearCellSettings, so a
            // mismatched settings object stops the action before anything is cleared.
            _ = (ClearCellSettings)settings;
            // Clear removes both the contents and the formatting of every cell in the range.
            range.Clear();
        }
        public override String getActionName()
        {
            return Utils.getString("ClearCellAction_Name");
        }
    }

    class ClearCellSettings : GeneralActionSettings
    {
        public override void SaveSettings()
        {
        }

        public override void LoadSettings()
        {
        }

        public override void ShowSettingsDialog(Form parent)
        {
        }
    }

    /// <summary>
    /// Shared references to Excel set by Addin, and helpers for texts and range references.
    /// </summary>
    public static class Utils
    {
        public static Application ExcelApp;
        public static Workbook workbook;
        public static Worksheet worksheet;

        public static string getString(string key)
        {
            return Strings.ResourceManager.GetString(key);
        }

        public static void showHelp(object owner)
        {
            Addin.ShowWorkWithProgram(owner);
        }

        /// <summary>
        /// "[Book1]Sheet1" for "[Book1]Sheet1!$A$2", quotes kept; "" when the reference has no such
        /// part.
        /// </summary>
        public static string getBookAndSheetPart(string reference)
        {
            int pos = reference.LastIndexOf('!');
            return pos < 0 ? "" : reference.Substring(0, pos);
        }

        public static string AppendStrToRangeStr(string list, string reference)
        {
            if (list == "")
                return reference;
            return list + Culture.GetListSeparator() + reference;
        }

        /// <summary>
        /// With several set, address holds references joined by the list separator that share the
        /// first one's book and sheet part, and the result is their union. Without a book and sheet
        /// part, workbook and worksheet are used. Null when nothing of that name exists.
        /// </summary>
        public static Range getRange(string address, bool several)
        {
            try
            {
                string[] references = several ? address.Split(Culture.GetListSeparator()[0]) : new string[] { address };
                string bookAndSheet = getBookAndSheetPart(references[0]);
                Worksheet sheet = worksheet;
                if (bookAndSheet != "")
                {
                    string name = bookAndSheet.Trim('\'');
                    int bookEnd = name.LastIndexOf(']');
                    Workbook book = bookEnd < 0 ? workbook : ExcelApp.Workbooks[name.Substring(1, bookEnd - 1)];
                    sheet = (Worksheet)book.Worksheets[name.Substring(bookEnd + 1)];
                }
                // Excel's A1 references join areas with a comma whatever the culture.
                string cells = "";
                foreach (string reference in references)
                    cells += (cells == "" ? "" : ",") + reference.Substring(reference.LastIndexOf('!') + 1);
                return sheet.get_Range(cells, Type.Missing);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Range getRangeFromBookSheetRange(string reference)
        {
            return getRange(reference, false);
        }
    }
}
