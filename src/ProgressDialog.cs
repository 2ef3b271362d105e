/*
 * Progress form that runs a search once shown and, in a separate step, applies chosen actions to
 * Excel. On Shown it builds a Searcher and a Comparer from abs, diff, percent and strict and
 * searches every range in strRange; if nothing was cancelled it hands the comparer to the results
 * form, shows that form and closes. ApplyActions instead runs a background worker that writes
 * changed values, passes each list view item to makeAction, commits queued actions and closes. The
 * Set methods marshal bar and label updates onto the UI thread, and every close drops all held
 * references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	public class ProgressDialog : Form {

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;

		public Excel.Application ExcelApp;
		public Excel.Worksheet worksheet;
		/// <summary>
		/// Disabled while actions run and re-enabled afterwards; it also supplies actionCount, the
		/// bold, italic and background-colour actions, and DeleteEmptyGroups.
		/// </summary>
		public ResultsDialog resultsDialog;
		public String strRange;
		/// <summary>
		/// Receives the comparer and this dialog after a completed search and is then shown; it is
		/// closed if this dialog closes before completion.
		/// </summary>
		public ResultsDialog results;
		public Comparer comparer;
		public Searcher searcher;
		/// <summary>
		/// These four values go unchanged into the Comparer constructor at the start of each
		/// search.
		/// </summary>
		public bool abs;
		public int diff;
		public double percent;
		public bool strict;
		public ListView listView;
		/// <summary>
		/// Collects actions numbered below 3 during ApplyActions and commits them together after
		/// every list item has been visited.
		/// </summary>
		public ActionContainer actionContainer = new ActionContainer();
		/// <summary>
		/// Set only when a search ends without cancellation; it decides whether results are shown
		/// and whether closing cancels work.
		/// </summary>
		private bool complete = false;
		private ShowProgressClass showProgress;


		public ProgressDialog() {
			// Runs before InitializeComponent, which reads localized texts and layout through
			// ApplyResources for the UI culture current at that moment.
			InstData.RestoreUICulture();
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.button1 = new System.Windows.Forms.Button();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
			this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
			// 
			// ProgressDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialog";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressDialog_FormClosed);
			this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void runSearch() {
			label6.Text = "";
			// Called from Shown, so the search runs on the UI thread and progress calls take the
			// direct branch of the Set methods.
			doSearch();
			
		}

		/// <summary>
		/// adr holds book/sheet/range references joined by the first character of the culture's
		/// list separator. The first pass only totals cell counts, so the progress maximum is set
		/// before the second pass searches. Exceptions go on to doSearch, which shows them and
		/// leaves the run incomplete.
		/// </summary>
		public void SearchStrRange(String adr) {
			bool debug = false;
			Excel.Range r = null;
			string[] bookSheetRanges = adr.Split(Culture.GetListSeparator()[0]);
			try {
				int cellCount = 0;

				foreach (string bookSheetRange in bookSheetRanges) {
					r = Utils.getRangeFromBookSheetRange(bookSheetRange);
					// References that resolve to null add nothing to the total.
					if (r != null) {
						cellCount += r.Count;
					};
				}

				searcher.showProgress.min = 0;
				// The total cell count becomes the maximum, so progress is counted in cells, and
				// ShowProgressClass turns it into a percentage.
				searcher.showProgress.max = cellCount;
				searcher.showProgress.Start();


				foreach (string bookSheetRange in bookSheetRanges) {
					r = Utils.getRangeFromBookSheetRange(bookSheetRange);
					searcher.SearchRange(r, comparer);
				}
			} catch (Exception e) {
				if (debug){
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}",e.Message,e.StackTrace);
				MessageBox.Show(str,e.Source);
				}
				// A bare throw keeps the original stack trace for the message doSearch shows.
				throw;
			}
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			doSearch();
		}

		private void doSearch() {
			try {
				// A new searcher and comparer are built for each search, so no objects from an
				// earlier run are reused.
				searcher = new Searcher();
				searcher.showProgress = new ShowProgressClass(this);

				comparer = new Comparer(this.abs, this.diff, this.percent, this.strict);
				this.SetOperationText(Utils.getString("SearchProgress"));

				SearchStrRange(strRange);
				// complete becomes true only if the search returned with the comparer not
				// cancelled; after an exception it keeps its earlier value, which is false on a
				// new dialog.
				if (comparer != null) {
					if (!comparer.Cancel)
						complete = true;
				} else
					complete = false;

			} catch (Exception e) {
				
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}",e.Message,e.StackTrace);
				MessageBox.Show(str,e.Source);
			}
			// Results appear only for a finished, uncancelled search; otherwise nothing here
			// closes the dialog.
			if (comparer != null) {
				if (!comparer.Cancel)
					if (complete) {
						ShowResults(comparer);
					};
			}
		}
		delegate void SetPosCallback(int pos);

		public void SetPos(int pos) {
			// Off the UI thread the call re-enters itself through Invoke, which waits until the UI
			// thread has applied the value.
			if (this.progressBar1.InvokeRequired) {
				SetPosCallback d = new SetPosCallback(SetPos);
				this.Invoke(d, new object[] { pos });
			} else {
				this.progressBar1.Value = pos;
			}
		}

		public void SetMin(int min) {
			if (this.progressBar1.InvokeRequired) {
				SetPosCallback d = new SetPosCallback(SetMin);
				this.Invoke(d, new object[] { min });
			} else {
				this.progressBar1.Minimum = min;
			}
		}

		public void SetMax(int max) {
			if (this.progressBar1.InvokeRequired) {
				SetPosCallback d = new SetPosCallback(SetMax);
				this.Invoke(d, new object[] { max });
			} else {
				this.progressBar1.Maximum = max;
			}
		}

		delegate void SetProgressTextCallback(string text);

		public void SetOperationText(string text) {
			if (this.label5.InvokeRequired) {
				SetProgressTextCallback d = new SetProgressTextCallback(SetOperationText);
				this.Invoke(d, new object[] { text });
			} else {
				this.label5.Text = text;
			}
		}
		public void SetProgressText(string text) {
			if (this.label6.InvokeRequired) {
				SetProgressTextCallback d = new SetProgressTextCallback(SetProgressText);
				this.Invoke(d, new object[] { text });
			} else {
				this.label6.Text = text;
			}
		}
		delegate void SetProgressBarStyleCallback(ProgressBarStyle style);
		public void SetProgressBarStyle(ProgressBarStyle style) {
			if (this.progressBar1.InvokeRequired) {
				SetProgressBarStyleCallback d = new SetProgressBarStyleCallback(SetProgressBarStyle);
				this.Invoke(d, new object[] { style });
			} else {
				this.progressBar1.Style = style;
				}
		}

		delegate void ShowResultsCallback(Comparer comparer);
		public void ShowResults(Comparer comparer) {
			// Invoke re-enters this method on the UI thread, where loadList creates and shows
			// forms.
			if (this.InvokeRequired) {
				ShowResultsCallback d = new ShowResultsCallback(ShowResults);
				this.Invoke(d, new object[] { comparer });
			} else {
				if (complete)
					loadList();
			}
		}

		


		public void loadList() {
			if (!comparer.Cancel) {
				results.progressDialog = this;
				results.comparer = comparer;
				try {
					results.loadList();
					results.Show();
				} catch (Exception e) {
					string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", e.Message, e.StackTrace);
					MessageBox.Show(str, e.Source);
				}
			}
			// The dialog closes even if loading the results failed; complete is already true here,
			// so the closing handler cancels nothing but still clears references.
			this.Close();
		}

		private void ProgressDialog_Shown(object sender, EventArgs e) {
			runSearch();
		}


		private void button1_Click(object sender, EventArgs e) {

			// Setting both cancel flags lets a running search stop; Close then runs the closing
			// handler, which, with complete false, also closes the results form.
			if (comparer != null)
				comparer.Cancel = true;
			if (searcher != null)
				searcher.Cancel = true;

			Addin.isWizardRunning = false;
			this.Close();
		}

		private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e) {
			// Only an unfinished dialog cancels work and closes the results form; after a
			// completed search the results form stays open.
			if (!complete) {
				if (comparer != null)
					comparer.Cancel = true;
				if (searcher != null)
					searcher.Cancel = true;
				if (resultsDialog != null)
					resultsDialog.Enabled = true;
				if (results != null)
					results.Close();
			}
			Clear();
		}

		public void ApplyActions() {
			// The results form stays disabled until backgroundWorker2_RunWorkerCompleted enables
			// it again.
			resultsDialog.Enabled = false;
			label6.Text = "";
			backgroundWorker2.RunWorkerAsync();
		}


		private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			try {				
				SetOperationText(Utils.getString("ApplyProgress"));
				this.SetProgressBarStyle(ProgressBarStyle.Marquee);
				actionContainer.ExcelApp = this.ExcelApp;
				actionContainer.worksheet = this.worksheet;
				actionContainer.listView = listView;
				ChangeCellValueAction changeCell = new ChangeCellValueAction();
				// Value changes from the comparer are written before any per-item action runs.
				changeCell.comparer = comparer;
				changeCell.worksheet = worksheet;
				changeCell.runAction(null, null);

				
				
				showProgress = new ShowProgressClass( this);
				this.SetProgressBarStyle(ProgressBarStyle.Blocks);
				// The maximum is the action count, but every list item steps the tracker once; if
				// there are more items than actions, Refresh holds the bar at 100.
				showProgress.max = resultsDialog.actionCount;
				showProgress.min = 0;
				showProgress.Start();
				showProgress.SetPos(0);
				foreach (ListViewItem item in listView.Items) {
					makeAction(item);
					showProgress.Step();
					
				}
				SetProgressBarStyle(ProgressBarStyle.Marquee);
				// Queued address actions are committed only after every item has been visited, and
				// then empty groups are removed from the results form.
				actionContainer.CommitActions();
				resultsDialog.DeleteEmptyGroups();
			} catch (System.Runtime.InteropServices.COMException ex) {
				// After an error is shown the worker still completes, so the completion handler
				// re-enables the results form and closes this dialog.
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", ex.Message, ex.StackTrace);
				MessageBox.Show(str, ex.Source);
			} catch (Exception ex) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", ex.Message, ex.StackTrace);
				MessageBox.Show(str, ex.Source);
			}
		}

		private void makeAction(ListViewItem item) {
			try {
				// If Tag is not a cellinfo, cell is null; the resulting exception is shown for
				// this item only and the loop goes on.
				cellinfo cell = item.Tag as cellinfo;
				// Numbers below 3 are only queued; 3 does nothing, 4 applies bold and/or italic
				// where the flag is 1, 5 sets the background colour index, and other numbers are
				// ignored. Example: actionNumber 4 with bold 1 and italic 0 only makes the cell
				// bold.
				if (cell.actionNumber < 3) {
					actionContainer.AppendAddress(cell);
				} else {
					switch (cell.actionNumber) {
						case 3:
							break;
						case 4:
							if (cell.bold == 1)
								resultsDialog.makeBold(cell.address);
							if (cell.italic == 1)
								resultsDialog.makeItalic(cell.address);
							break;
						case 5:
							resultsDialog.runBackGroundColorAction(cell.colorIndex, cell.address);
							break;
					}
				}
			} catch (System.Runtime.InteropServices.COMException ex) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", ex.Message, ex.StackTrace);
				MessageBox.Show(str, ex.Source);
			} catch (Exception ex) {
				string str = string.Format("Message: {0}\n\nStackTrace:\n{1}", ex.Message, ex.StackTrace);
				MessageBox.Show(str, ex.Source);
			}
		}

		

		private void backgroundWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			// Runs on the UI thread after the worker ends, whether or not an error was shown.
			resultsDialog.Enabled = true;
			this.Close();
		}

		private void ProgressDialog_FormClosed(object sender, FormClosedEventArgs e) {

		}

		private void Clear() {
			ExcelApp = null;
			worksheet = null;
			// The container is cleared before it is dropped, so a closed dialog keeps none of its
			// queued actions or inputs.
			if (actionContainer != null) actionContainer.Clear();
			actionContainer = null;
			resultsDialog = null;
			strRange = null;
			results = null;
			comparer = null;
			searcher = null;
			listView = null;
			showProgress = null;


			// Collecting and then waiting for finalizers lets the wrappers of the Excel COM
			// objects dropped above be finalized now instead of later.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
