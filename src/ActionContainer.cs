using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF
{
    /// <summary>
    /// Collects the addresses of the cells to clear or whose row or column to delete, so that each
    /// action runs once over all of them and no address is moved by an earlier deletion.
    /// </summary>
    public class ActionContainer
    {
        public Excel.Application ExcelApp;
        public Excel.Worksheet worksheet;
        public ListView listView;

        // By action number: 0 delete entire row, 1 delete entire column, 2 clear cell.
        string[] addresses = { "", "", "" };
        List<cellinfo> cells = new List<cellinfo>();

        public void AppendAddress(cellinfo cell)
        {
            if (cell.actionNumber < 0 || cell.actionNumber > 2)
                return;
            addresses[cell.actionNumber] = Utils.AppendStrToRangeStr(addresses[cell.actionNumber], cell.address);
            cells.Add(cell);
        }

        /// <summary>
        /// Clearing moves nothing and deleting columns leaves row numbers as they were, so rows go
        /// last. Runs on backgroundWorker2; the list is changed on its own thread.
        /// </summary>
        public void CommitActions()
        {
            new ClearCellAction().runActionStr(addresses[2], new ClearCellSettings());
            new DeleteEntireColumnAction().runActionStr(addresses[1], new DeleteEntireColumnSettings());
            new DeleteEntireRowAction().runActionStr(addresses[0], new DeleteEntireRowSettings());
            listView.Invoke(new MethodInvoker(RemoveItems));
        }

        void RemoveItems()
        {
            for (int i = listView.Items.Count - 1; i >= 0; i--)
                if (cells.Contains(listView.Items[i].Tag as cellinfo))
                    listView.Items.RemoveAt(i);
        }

        public void Clear()
        {
            ExcelApp = null;
            worksheet = null;
            listView = null;
            addresses = new string[] { "", "", "" };
            cells.Clear();
        }
    }
}
