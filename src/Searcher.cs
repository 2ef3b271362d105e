using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	public class Searcher {
		public ShowProgressClass showProgress;
		public bool Cancel;

		/// <summary>
		/// Hands every non-empty cell to the comparer under its external address, so cells of
		/// different sheets and books stay apart. The search runs on the UI thread, so the message
		/// loop is let run now and then for the Cancel button.
		/// </summary>
		public void SearchRange(Excel.Range range, Comparer comparer) {
			if (range == null)
				return;
			int count = 0;
			foreach (Excel.Range cell in range.Cells) {
				if (Cancel || comparer.Cancel)
					return;
				object value = cell.Value;
				if (value != null && value.ToString() != "")
					comparer.Compare(value.ToString(), cell.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, true, Type.Missing), cell.Row, cell.Column);
				showProgress.Step();
				if (++count % 100 == 0)
					Application.DoEvents();
			}
		}
	}
}
