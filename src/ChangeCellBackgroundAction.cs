/*
 * Fills an Excel range's interior with a palette color and builds a display name for the action.
 * runAction casts the settings to ChangeCellBackGroundSettings and writes its color straight to
 * Interior.ColorIndex. getActionName instead appends a color name looked up from this object's own
 * colorIndex field, so the name and the applied color come from different places. The lookup maps
 * palette index numbers to string keys, and Utils.getString resolves each key to the shown text.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF
{
    internal class ChangeCellBackgroundAction : GeneralAction
    {
        /// <summary>
        /// Read only by getActionName, never by runAction. The value -1 means no color and leaves
        /// the name without a suffix.
        /// </summary>
        public int colorIndex = -1;
        public override void runAction(Excel.Range range, GeneralActionSettings settings)
        {
            // A null settings passes this cast and then fails on the next line. Any other settings
            // subclass throws InvalidCastException here, so callers must pair this action with
            // ChangeCellBackGroundSettings.
            var cellBackgroundSettings = (ChangeCellBackGroundSettings)settings;

            // A single assignment on the Range object colors the whole range, so the cells are not
            // visited one by one.
            range.Interior.ColorIndex = cellBackgroundSettings.color;
        }

        public override string getActionName()
        {
            string actionName = Utils.getString("ChangeCellBackgroundAction_Name");
            // Example: colorIndex 3 gives the base name, a space, then the text for key Red. An
            // index with no matching case still appends the space, followed by an empty string.
            if (this.colorIndex != -1)
            {
                actionName += " " + getColorName(this.colorIndex);
            }
            return actionName;
        }

        /// <summary>
        /// Returns the Utils.getString text for the key that matches a palette index. The 40 cases
        /// cover exactly 1 through 16 and 33 through 56, and any other index gives an empty string.
        /// </summary>
        private string getColorName(int ColorIndex)
        {
            string colorName;

            // Cases match by value, so their order has no effect. Each index may appear only once,
            // because C# rejects duplicate case labels.
            switch (ColorIndex)
            {
                case 1:
                    colorName = Utils.getString("Black");
                    break;
                case 53:
                    colorName = Utils.getString("Brown");
                    break;
                case 52:
                    colorName = Utils.getString("OliveGreen");
                    break;
                case 51:
                    colorName = Utils.getString("DarkGreen");
                    break;
                case 49:
                    colorName = Utils.getString("DarkTeal");
                    break;
                case 11:
                    colorName = Utils.getString("DarkBlue");
                    break;
                case 55:
                    colorName = Utils.getString("Indigo");
                    break;
                case 56:
                    colorName = Utils.getString("Gray80");
                    break;
                case 9:
                    colorName = Utils.getString("DarkRed");
                    break;
                case 46:
                    colorName = Utils.getString("Orange");
                    break;
                case 12:
                    colorName = Utils.getString("DarkYellow");
                    break;
                case 10:
                    colorName = Utils.getString("Green");
                    break;
                case 14:
                    colorName = Utils.getString("Teal");
                    break;
                case 5:
                    colorName = Utils.getString("Blue");
                    break;
                case 47:
                    colorName = Utils.getString("BlueGray");
                    break;
                case 16:
                    colorName = Utils.getString("Gray50");
                    break;
                case 3:
                    colorName = Utils.getString("Red");
                    break;
                case 45:
                    colorName = Utils.getString("LightOrange");
                    break;
                case 43:
                    colorName = Utils.getString("Lime");
                    break;
                case 50:
                    colorName = Utils.getString("SeaGreen");
                    break;
                case 42:
                    colorName = Utils.getString("Aqua");
                    break;
                case 41:
                    colorName = Utils.getString("LightBlue");
                    break;
                case 13:
                    colorName = Utils.getString("Violet");
                    break;
                case 48:
                    colorName = Utils.getString("Gray40");
                    break;
                case 7:
                    colorName = Utils.getString("Pink");
                    break;
                case 44:
                    colorName = Utils.getString("Gold");
                    break;
                case 6:
                    colorName = Utils.getString("Yellow");
                    break;
                case 4:
                    colorName = Utils.getString("BrightGreen");
                    break;
                case 8:
                    colorName = Utils.getString("Turquoise");
                    break;
                case 33:
                    colorName = Utils.getString("SkyBlue");
                    break;
                case 54:
                    colorName = Utils.getString("Plum");
                    break;
                case 15:
                    colorName = Utils.getString("Gray25");
                    break;
                case 38:
                    colorName = Utils.getString("Rose");
                    break;
                case 40:
                    colorName = Utils.getString("Tan");
                    break;
                case 36:
                    colorName = Utils.getString("LightYellow");
                    break;
                case 35:
                    colorName = Utils.getString("LightGreen");
                    break;
                case 34:
                    colorName = Utils.getString("LightTurquoise");
                    break;
                case 37:
                    colorName = Utils.getString("PaleBlue");
                    break;
                case 39:
                    colorName = Utils.getString("Lavender");
                    break;
                case 2:
                    colorName = Utils.getString("White");
                    break;
                // Reached for 0, for 17 through 32, for negative values other than the -1 guarded
                // by the caller, and for anything above 56.
                default:
                    colorName = "";
                    break;
            }

            return colorName;
        }
    }
}
