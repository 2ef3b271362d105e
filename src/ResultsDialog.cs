/*
 * Shows the cells found in comparer.cells, one group per first cell with its similar cells as
 * items, and keeps the user's choices in their cellinfo objects. Each item carries its cellinfo in
 * Tag; the buttons write into the cellinfo of every selected item and redraw its row through
 * UpdateItem. Apply hands the same list view and comparer to a fresh ProgressDialog, whose
 * ApplyActions writes the changes. DeleteEmptyGroups tidies the list from any thread, and closing
 * clears Addin.isWizardRunning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	/// <summary>
	/// Lists the groups of similar cells that the search found; the user sets what to do with each
	/// cell, and Apply writes it into the sheet.
	/// </summary>
	public class ResultsDialog : Form {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader addressColumn;
		private System.Windows.Forms.ColumnHeader valueColumn;
		private System.Windows.Forms.ColumnHeader actionColumn;
		private System.Windows.Forms.ColumnHeader newValueColumn;
		private System.Windows.Forms.ComboBox actionBox;
		private System.Windows.Forms.CheckBox boldBox;
		private System.Windows.Forms.CheckBox italicBox;
		private System.Windows.Forms.Button setActionButton;
		private System.Windows.Forms.TextBox valueBox;
		private System.Windows.Forms.Button setValueButton;
		private System.Windows.Forms.Button groupValueButton;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.Button closeButton;

		/// <summary>
		/// Kept as a field, not a local, because loadList and PickColor also read strings from it.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsDialog));

		public Excel.Application ExcelApp;
		public Excel.Worksheet worksheet;
		public ProgressDialog progressDialog;
		public Comparer comparer;
		public int actionCount;

		public ResultsDialog() {
			// Runs before InitializeComponent so that ApplyResources reads the texts of the stored
			// language, which it takes from the thread's UI culture.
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
			this.countLabel = new System.Windows.Forms.Label();
			this.listView = new System.Windows.Forms.ListView();
			this.addressColumn = new System.Windows.Forms.ColumnHeader();
			this.valueColumn = new System.Windows.Forms.ColumnHeader();
			this.actionColumn = new System.Windows.Forms.ColumnHeader();
			this.newValueColumn = new System.Windows.Forms.ColumnHeader();
			this.actionBox = new System.Windows.Forms.ComboBox();
			this.boldBox = new System.Windows.Forms.CheckBox();
			this.italicBox = new System.Windows.Forms.CheckBox();
			this.setActionButton = new System.Windows.Forms.Button();
			this.valueBox = new System.Windows.Forms.TextBox();
			this.setValueButton = new System.Windows.Forms.Button();
			this.groupValueButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.Location = new System.Drawing.Point(12, 9);
			this.countLabel.Name = "countLabel";
			// 
			// listView
			// 
			resources.ApplyResources(this.addressColumn, "addressColumn");
			this.addressColumn.Width = 180;
			resources.ApplyResources(this.valueColumn, "valueColumn");
			this.valueColumn.Width = 140;
			resources.ApplyResources(this.actionColumn, "actionColumn");
			this.actionColumn.Width = 130;
			resources.ApplyResources(this.newValueColumn, "newValueColumn");
			this.newValueColumn.Width = 130;
			this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.addressColumn, this.valueColumn, this.actionColumn, this.newValueColumn });
			this.listView.FullRowSelect = true;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(12, 28);
			this.listView.Name = "listView";
			this.listView.ShowGroups = true;
			this.listView.Size = new System.Drawing.Size(600, 290);
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// actionBox
			// 
			this.actionBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.actionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.actionBox.Location = new System.Drawing.Point(12, 328);
			this.actionBox.Name = "actionBox";
			this.actionBox.Size = new System.Drawing.Size(200, 21);
			// 
			// boldBox
			// 
			this.boldBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.boldBox.AutoSize = true;
			this.boldBox.Location = new System.Drawing.Point(222, 330);
			this.boldBox.Name = "boldBox";
			resources.ApplyResources(this.boldBox, "boldBox");
			// 
			// italicBox
			// 
			this.italicBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.italicBox.AutoSize = true;
			this.italicBox.Location = new System.Drawing.Point(290, 330);
			this.italicBox.Name = "italicBox";
			resources.ApplyResources(this.italicBox, "italicBox");
			// 
			// setActionButton
			// 
			this.setActionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.setActionButton.Location = new System.Drawing.Point(362, 326);
			this.setActionButton.Name = "setActionButton";
			this.setActionButton.Size = new System.Drawing.Size(120, 23);
			resources.ApplyResources(this.setActionButton, "setActionButton");
			this.setActionButton.Click += new System.EventHandler(this.setActionButton_Click);
			// 
			// valueBox
			// 
			this.valueBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.valueBox.Location = new System.Drawing.Point(12, 360);
			this.valueBox.Name = "valueBox";
			this.valueBox.Size = new System.Drawing.Size(200, 20);
			// 
			// setValueButton
			// 
			this.setValueButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.setValueButton.Location = new System.Drawing.Point(222, 358);
			this.setValueButton.Name = "setValueButton";
			this.setValueButton.Size = new System.Drawing.Size(130, 23);
			resources.ApplyResources(this.setValueButton, "setValueButton");
			this.setValueButton.Click += new System.EventHandler(this.setValueButton_Click);
			// 
			// groupValueButton
			// 
			this.groupValueButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.groupValueButton.Location = new System.Drawing.Point(362, 358);
			this.groupValueButton.Name = "groupValueButton";
			this.groupValueButton.Size = new System.Drawing.Size(120, 23);
			resources.ApplyResources(this.groupValueButton, "groupValueButton");
			this.groupValueButton.Click += new System.EventHandler(this.groupValueButton_Click);
			// 
			// applyButton
			// 
			this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.applyButton.Location = new System.Drawing.Point(456, 392);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(75, 23);
			resources.ApplyResources(this.applyButton, "applyButton");
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.Location = new System.Drawing.Point(537, 392);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// ResultsDialog
			// 
			this.ClientSize = new System.Drawing.Size(624, 427);
			this.Controls.Add(this.countLabel);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.actionBox);
			this.Controls.Add(this.boldBox);
			this.Controls.Add(this.italicBox);
			this.Controls.Add(this.setActionButton);
			this.Controls.Add(this.valueBox);
			this.Controls.Add(this.setValueButton);
			this.Controls.Add(this.groupValueButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.closeButton);
			this.Name = "ResultsDialog";
			resources.ApplyResources(this, "$this");
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResultsDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// One group for each first cell that has similar cells, one item for each of those cells.
		/// The action list follows cellinfo.actionNumber: 0 delete entire row, 1 delete entire
		/// column, 2 clear, 3 nothing, 4 font, 5 background colour.
		/// </summary>
		public void loadList() {
			actionBox.Items.Clear();
			// The order must match cellinfo.actionNumber, since setActionButton stores the
			// selected index as that number and UpdateItem reads the text back by it.
			actionBox.Items.AddRange(new object[] { new DeleteEntireRowAction().getActionName(), new DeleteEntireColumnAction().getActionName(), new ClearCellAction().getActionName(), resources.GetString("NoAction"), new ChangeCellFontAction().getActionName(), new ChangeCellBackgroundAction().getActionName() });
			listView.BeginUpdate();
			listView.Items.Clear();
			listView.Groups.Clear();
			foreach (cellinfo first in comparer.cells) {
				// Such a cell gets no group, and its similar cells no items.
				if (first.onlyDupes)
					continue;
				ListViewGroup group = new ListViewGroup(first.address + "   " + first.cellValue);
				listView.Groups.Add(group);
				foreach (cellinfo cell in first.similarCells) {
					ListViewItem item = new ListViewItem(new string[] { cell.address, cell.cellValue, "", "" }, group);
					// The item keeps the cellinfo itself, so the buttons change it in place and
					// ActionContainer.RemoveItems can find the item again with Contains.
					item.Tag = cell;
					listView.Items.Add(item);
				}
			}
			listView.EndUpdate();
			UpdateCount();
		}

		private void UpdateCount() {
			actionCount = listView.Items.Count;
			if (actionCount == 0)
				countLabel.Text = Utils.getString("NoSimilarCellsFound");
			else
				countLabel.Text = string.Format(Utils.getString("SimilarCellsFound"), actionCount);
		}

		/// <summary>
		/// Shows the cell's action and new value with the names that the action classes give.
		/// </summary>
		private void UpdateItem(ListViewItem item) {
			cellinfo cell = (cellinfo)item.Tag;
			string action = "";
			// Font and background names depend on each cell's own settings, so a fresh action
			// object is filled before naming; a negative actionNumber leaves the column empty.
			if (cell.actionNumber == 4) {
				ChangeCellFontAction font = new ChangeCellFontAction();
				font.bold = cell.bold;
				font.italic = cell.italic;
				action = font.getActionName();
			} else if (cell.actionNumber == 5) {
				ChangeCellBackgroundAction fill = new ChangeCellBackgroundAction();
				fill.colorIndex = cell.colorIndex;
				action = fill.getActionName();
			} else if (cell.actionNumber >= 0) {
				// For 0 to 3 the text loaded by loadList is reused; 3, for example, shows the
				// NoAction string.
				action = (string)actionBox.Items[cell.actionNumber];
			}
			item.SubItems[2].Text = action;

			// A typed value comes before the group's value, as ChangeCellValueAction writes them.
			string value = string.IsNullOrEmpty(cell.manualValue) ? cell.rightValue : cell.manualValue;
			// The action object only builds the shown text; an empty value leaves the column
			// blank.
			ChangeCellValueAction change = new ChangeCellValueAction();
			change.newValue = value;
			item.SubItems[3].Text = string.IsNullOrEmpty(value) ? "" : change.getActionName();
		}

		private void setActionButton_Click(object sender, EventArgs e) {
			int action = actionBox.SelectedIndex;
			int colorIndex = -1;
			// PickColor runs only for action 5, since && stops early; with no action chosen or no
			// colour picked, no selected cell changes. Other actions keep colorIndex at -1.
			if (action < 0 || (action == 5 && (colorIndex = PickColor()) == -1))
				return;
			foreach (ListViewItem item in listView.SelectedItems) {
				cellinfo cell = (cellinfo)item.Tag;
				cell.actionNumber = action;
				// Bold and italic are stored for every action but shown only for action 4.
				cell.bold = boldBox.Checked ? 1 : 0;
				cell.italic = italicBox.Checked ? 1 : 0;
				cell.colorIndex = colorIndex;
				UpdateItem(item);
			}
		}

		/// <summary>
		/// The Excel colour index picked on a ChangeCellBackgroundSettingsPage, or -1 when none was.
		/// </summary>
		private int PickColor() {
			ChangeCellBackGroundSettings settings = new ChangeCellBackGroundSettings();
			// Preset to -1 so that pressing OK without picking still returns -1 and changes no
			// cell.
			settings.color = -1;
			using (Form dialog = new Form()) {
				ChangeCellBackgroundSettingsPage page = new ChangeCellBackgroundSettingsPage();
				page.settings = settings;
				page.Location = new Point(8, 8);
				page.Size = new Size(250, 115);
				Button okButton = new Button();
				okButton.DialogResult = DialogResult.OK;
				okButton.Location = new Point(102, 128);
				okButton.Text = resources.GetString("ColorOK");
				Button cancelButton = new Button();
				cancelButton.DialogResult = DialogResult.Cancel;
				cancelButton.Location = new Point(183, 128);
				cancelButton.Text = resources.GetString("ColorCancel");
				dialog.Controls.AddRange(new Control[] { page, okButton, cancelButton });
				dialog.AcceptButton = okButton;
				dialog.CancelButton = cancelButton;
				dialog.ClientSize = new Size(266, 160);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.Text = new ChangeCellBackgroundAction().getActionName();
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return -1;
			}
			// The settings object outlives the disposed form, so the page's pick can still be read
			// here.
			return settings.color;
		}

		private void setValueButton_Click(object sender, EventArgs e) {
			// An empty box stores "", which UpdateItem treats as no typed value, so the group
			// value shows again.
			foreach (ListViewItem item in listView.SelectedItems) {
				((cellinfo)item.Tag).manualValue = valueBox.Text;
				UpdateItem(item);
			}
		}

		/// <summary>
		/// The group's most frequent value; a typed value would take its place, so it is dropped.
		/// </summary>
		private void groupValueButton_Click(object sender, EventArgs e) {
			foreach (ListViewItem item in listView.SelectedItems) {
				cellinfo cell = (cellinfo)item.Tag;
				cell.manualValue = null;
				cell.rightValue = cell.parent.groupName;
				UpdateItem(item);
			}
		}

		/// <summary>
		/// The search's ProgressDialog closed itself, so a new one writes the changes; it is not
		/// shown, since showing it starts a search.
		/// </summary>
		private void applyButton_Click(object sender, EventArgs e) {
			if (MessageBox.Show(Utils.getString("ApplyChangesQuestion"), this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			ProgressDialog pd = new ProgressDialog();
			// The new dialog gets this form, the same list view and the same comparer, so it works
			// on the cellinfo objects that the buttons changed.
			pd.resultsDialog = this;
			pd.listView = listView;
			pd.comparer = comparer;
			pd.ExcelApp = ExcelApp;
			pd.worksheet = worksheet;
			pd.ApplyActions();
		}

		public void makeBold(string address) {
			ChangeCellFontSettings settings = new ChangeCellFontSettings();
			settings.bold = 1;
			new ChangeCellFontAction().runAction(Utils.getRange(address, false), settings);
		}

		public void makeItalic(string address) {
			ChangeCellFontSettings settings = new ChangeCellFontSettings();
			settings.italic = 1;
			new ChangeCellFontAction().runAction(Utils.getRange(address, false), settings);
		}

		public void runBackGroundColorAction(int colorIndex, string address) {
			ChangeCellBackGroundSettings settings = new ChangeCellBackGroundSettings();
			settings.color = colorIndex;
			new ChangeCellBackgroundAction().runAction(Utils.getRange(address, false), settings);
		}

		/// <summary>
		/// Called from backgroundWorker2, so the list is changed on its own thread.
		/// </summary>
		public void DeleteEmptyGroups() {
			if (listView.InvokeRequired) {
				// Invoke runs this method again on the list's thread and waits for it, so the loop
				// below never runs on the worker.
				listView.Invoke(new MethodInvoker(DeleteEmptyGroups));
				return;
			}
			// Counting down keeps RemoveAt from shifting groups not yet checked: with three
			// groups, removing the last leaves indexes 1 and 0 unchanged.
			for (int i = listView.Groups.Count - 1; i >= 0; i--)
				if (listView.Groups[i].Items.Count == 0)
					listView.Groups.RemoveAt(i);
			UpdateCount();
		}

		private void closeButton_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void ResultsDialog_FormClosed(object sender, FormClosedEventArgs e) {
			// Runs however the form closes, by the Close button or the title bar.
			Addin.isWizardRunning = false;
		}
	}
}
