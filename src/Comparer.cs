using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;
namespace PelriRia.SCF
{
    //product-related settings; language currently
    public class ProductSettings
    {	
        [XmlIgnore()]
        public CultureInfo UserCultureInfo
        {
            get
            {
                // Builds a new CultureInfo on every read. It throws if the stored name is not a
                // culture the system recognises.
                return new CultureInfo(cultureInfo);
            }
            set
            {
                // Only the culture name is kept, and it is the field that XML serialization and
                // the registry hold.
                cultureInfo = value.Name;
            }
        }
        public string cultureInfo = "";
        //save settings
        [XmlIgnore()]
        static System.String regKeyName = @"HKEY_CURRENT_USER\Software\Office Assistance\Similar Data Finder for Excel\ProductSettings";

        public void Save()
        {
            // SetValue creates the key under the current user's hive if it does not exist yet.
            Registry.SetValue(regKeyName, "Language", cultureInfo);
        }
        //load settings
        public static ProductSettings Load()
        {
            ProductSettings settings = new ProductSettings();
            // Registry.GetValue returns "en" when the value is absent but the key exists, and null
            // when the key itself is missing.
            object obj = Registry.GetValue(regKeyName, "Language", "en");
            // The cast throws if the stored Language value is not a string.
            if (obj != null) settings.cultureInfo = (string)obj;
            return settings;
        }
    }
    /// <summary>
    /// Puts each cell's text into the group of the first earlier cell it is similar to, or into a
    /// group of its own.
    /// </summary>
    public class Comparer
    {
        public bool Cancel;
        //every cell found similar to an earlier one, by address
        public Dictionary<string, cellinfo> allDupes = new Dictionary<string, cellinfo>();
        //percent mode only: similar cells by normalized value
        public Dictionary<string, cellinfo> allDupesByValue = new Dictionary<string, cellinfo>();
        //the first cell of each group, in the order found
        public List<cellinfo> cells = new List<cellinfo>();

        bool abs;
        int diff;
        double percent;
        bool strict;

        public Comparer(bool abs, int diff, double percent, bool strict)
        {
            this.abs = abs;
            this.diff = diff;
            this.percent = percent;
            this.strict = strict;
        }

        public void Compare(string text, string address, int row, int column)
        {
            // Unless strict, case and surrounding or repeated white space do not count.
            string normalized = strict ? text : Regex.Replace(text.Trim().ToLower(), @"\s+", " ");
            if (normalized == "")
                return;
            cellinfo known;
            if (!abs && allDupesByValue.TryGetValue(normalized, out known))
            {
                // comparePercent would add the same value to allDupesByValue again, so the cell
                // joins that value's group here.
                cellinfo cell = new cellinfo(address, text, normalized, this);
                cell.Row = row;
                cell.Column = column;
                known.parent.Add(cell);
                allDupes.Add(address, cell);
                return;
            }
            foreach (cellinfo first in cells)
            {
                if (abs ? first.compareAbs(text, normalized, address, diff, row, column)
                    : first.comparePercent(text, normalized, address, percent, row, column))
                    return;
            }
            cellinfo alone = new cellinfo(address, text, normalized, this);
            alone.Row = row;
            alone.Column = column;
            cells.Add(alone);
        }
    }
    /// <summary>
    /// internal class for storing cell/range names and frequencies in a combined filter
    /// </summary>
    public class internalgroup
    {
        public int count;
        public String normalizedText;
    }
    //representation of a detected duplicate cell
    public class cellinfo
    {
        public cellinfo(string _address, string cellvalue, string normalizedvalue, Comparer _comparer)
        {
            //the address like "$A$2" - with dollars.
            address = _address;
            //value of a cell
            cellValue = cellvalue;
            //value of a normalized cell
            normalizedValue = normalizedvalue;

            comparer = _comparer;
        }
        //comparison action called by comparer
        public bool compareAbs(string cellvalue, string normalizedvalue, string address, int threshold, int _Row, int _Column)
        {
            // On a match the new cell becomes a child of this one, and this cell stops being a
            // lone entry.
            if (Distance.absLD(normalizedvalue, normalizedValue, threshold))
            {
                cellinfo cell = new cellinfo(address, cellvalue, normalizedvalue, comparer);
                cell.Row = _Row;
                cell.Column = _Column;
                Add(cell);
                comparer.allDupes.Add(cell.address, cell);
                // Cleared once any similar cell is found, so only cells with no match keep
                // onlyDupes true.
                onlyDupes = false;
                return true;
            }
            return false;
        }
        public bool comparePercent(string cellvalue, string normalizedvalue, string address, double threshold, int _Row, int _Column)
        {
            // Unlike compareAbs, a match here is also recorded in allDupesByValue under its
            // normalized value.
            if (Distance.percentLD(normalizedvalue, normalizedValue, threshold))
            {
                cellinfo cell = new cellinfo(address, cellvalue, normalizedvalue, comparer);
                cell.Row = _Row;
                cell.Column = _Column;
                Add(cell);
                comparer.allDupes.Add(cell.address, cell);
                comparer.allDupesByValue.Add(normalizedvalue, cell);
                onlyDupes = false;
                return true;
            }
            return false;
        }
        //add a similar cell
        public void Add(cellinfo cell)
        {
            cell.parent = this;
            similarCells.Add(cell);
            //add to a group
            if (internalgroups.ContainsKey(cell.normalizedValue))
            {
                // The key is the normalized text, but groupName takes the raw cellValue of the
                // cell that raised the maximum.
                internalgroup group = internalgroups[cell.normalizedValue];
                group.count++;
                // Only a strictly higher count renames the group, so ties keep the earlier name.
                // Adding "ab", "ab", "ac", "ac" gives "ab" count 2 and then "ac" count 2, and
                // groupName stays the "ab" cell's text.
                if (maxGroupNameCount < group.count)
                {
                    maxGroupNameCount = group.count;
                    groupName = cell.cellValue;
                }
            }
            else
            {
                internalgroup group = new internalgroup();
                group.normalizedText = cell.normalizedValue;
                group.count = 1;
                internalgroups.Add(cell.normalizedValue, group);
                // Only the first cell added names the group, because every later new group starts
                // at count 1 and cannot beat a max of at least 1.
                if (maxGroupNameCount == 0)
                {
                    maxGroupNameCount = group.count;
                    groupName = cell.cellValue;
                }
            }
        }
        //the address like "$A$2" - with dollars.
        public string address;
        //value of a cell
        public string cellValue;
        //value of a normalized cell
        public string normalizedValue;
        //mark for action
        public bool doAction;
        #region formats and values
        //color number
        public int colorNumber;
        //colorindex
        public int colorIndex;
        //bold
        public int bold;
        //italic
        public int italic;
        //action number
        public int actionNumber = -1;
        //row decrement - temporarily
        public int rowDecrement;
        //column decrement - temporarily
        public int columnDecrement;
        //action container, if none specified by the user
        public PelriRia.SCF.ActionContainer actioncontainer;
        //change cells to this value
        //if different from actioncontainer's value
        public String rightValue;
        public String manualValue;
        #endregion
        //row and column
        public int Row, Column;
        //if a cell by itself - just display info
        public bool onlyDupes = true;
        public Comparer comparer; 

        //similar cells
        public List<cellinfo> similarCells = new List<cellinfo>();
            //a reference to the parent of the cell
        public cellinfo parent;

        #region statistics
            public string groupName;
            /// <summary>
            /// Starts at 0, which Add uses to tell that no group has named this cell yet.
            /// </summary>
            int maxGroupNameCount;
            //all the groups that the cell can belong to, sorted
            public SortedDictionary<string, internalgroup> internalgroups = new SortedDictionary<string,internalgroup>();
        #endregion
    }
}
