/*
 * Applies bold and italic to an Excel range from ChangeCellFontSettings and builds a name for the
 * action. Each settings flag has three states: 0 leaves that font property as it is, 1 turns it
 * on, and any other value turns it off. The action name comes from this object's own bold and
 * italic fields, not from the settings passed to runAction.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF
{
    internal class ChangeCellFontAction : GeneralAction
    {
        public int bold;
        public int italic;

        public override void runAction(Excel.Range range, GeneralActionSettings settings)
        {
            var settingsFont = (ChangeCellFontSettings)settings;

            // Example: bold 2 with italic 0 clears bold and leaves italic untouched.
            if (settingsFont.bold != 0)
            {
                if (settingsFont.bold == 1)
                {
                    range.Font.Bold = true;
                }
                else
                {
                    range.Font.Bold = false;
                }
            }

            if (settingsFont.italic != 0)
            {
                if (settingsFont.italic == 1)
                {
                    range.Font.Italic = true;
                }
                else
                {
                    range.Font.Italic = false;
                }
            }
        }

        public override string getActionName()
        {
            return Utils.getString("ChangeCellFontAction_Name") + " " + getBoldItalic();
        }

        private string getBoldItalic()
        {
            // This test must come before the single-flag branches, which would otherwise catch the
            // combined case first. When neither flag equals 1, the suffix is empty.
            if (this.bold == 1 && this.italic == 1)
            {
                return Utils.getString("BoldAndItalic");
            }
            else if (this.bold == 1)
            {
                return Utils.getString("Bold");
            }
            else if (this.italic == 1)
            {
                return Utils.getString("Italic");
            }
            return "";
        }
    }
}
