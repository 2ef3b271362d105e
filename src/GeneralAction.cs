/*
 * Abstract base for actions run on Excel ranges. runActionStr splits a reference string into
 * groups that share a workbook and sheet part, and passes each group's range to the subclass's
 * runAction.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF
{
    internal abstract class GeneralAction
    {
        public Comparer comparer;
        public Excel.Worksheet worksheet;
        public abstract void runAction(Excel.Range range, GeneralActionSettings settings);
        public void runActionStr(string str, GeneralActionSettings settings)
        {
            // Each pass takes every reference that shares the first reference's book-and-sheet
            // part, then repeats on the rest. Example: if references one and three share that part
            // and two does not, pass one runs on one and three, and pass two runs on two.
            while (str != "")
            {
                string[] references = str.Split(Culture.GetListSeparator()[0]);

                if (references.Length <= 0)
                {
                    return;
                }

                string firstBookSheet = Utils.getBookAndSheetPart(references[0]);
                string otherReferences = "";
                string firstSheetReferences = "";
                foreach (string reference in references)
                {
                    if (Utils.getBookAndSheetPart(reference) == firstBookSheet)
                    {
                        firstSheetReferences = Utils.AppendStrToRangeStr(firstSheetReferences, reference);
                    }
                    else
                    {
                        otherReferences = Utils.AppendStrToRangeStr(otherReferences, reference);
                    }
                }

                var range = Utils.getRange(firstSheetReferences, true);
                if (range != null)
                {
                    this.runAction(range, settings);
                }
                str = otherReferences;
            }
        }
        public abstract string getActionName();
    }
}
