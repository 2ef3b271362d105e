/*
 * Load fills the range box from CurSelection and the select button refills it from Excel's current
 * selection, each as a list of external addresses. Search resolves every reference, copies the box
 * text and the difference settings into progressDialog, closes the wizard and shows that dialog.
 * The searching flag tells FormClosed whether a search took over, so Addin.isWizardRunning is
 * cleared only on a plain close.
 */
using System;
using System.Windows.Forms;
using PelriRia.SCF.Properties;

using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	/// <summary>
	/// Asks for the range to search and the kind of difference, then hands them to progressDialog,
	/// which runs the search. Shown modeless, so the user can select other cells meanwhile.
	/// </summary>
	public class SCFWizard : Form {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox rangeBox;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton absButton;
		private System.Windows.Forms.NumericUpDown diffBox;
		private System.Windows.Forms.RadioButton percentButton;
		private System.Windows.Forms.NumericUpDown percentBox;
		private System.Windows.Forms.CheckBox strictBox;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Button cancelButton;

		public ProgressDialog progressDialog;
		public Excel.Application ExcelApp;
		public Excel.Range CurSelection;
		public Excel.Worksheet worksheet;
		private bool searching = false;

		public SCFWizard() {
			// Before InitializeComponent, so the resources load in the stored language.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCFWizard));
			this.label1 = new System.Windows.Forms.Label();
			this.rangeBox = new System.Windows.Forms.TextBox();
			this.selectButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.absButton = new System.Windows.Forms.RadioButton();
			this.diffBox = new System.Windows.Forms.NumericUpDown();
			this.percentButton = new System.Windows.Forms.RadioButton();
			this.percentBox = new System.Windows.Forms.NumericUpDown();
			this.strictBox = new System.Windows.Forms.CheckBox();
			this.helpButton = new System.Windows.Forms.Button();
			this.searchButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			resources.ApplyResources(this.label1, "label1");
			// 
			// rangeBox
			// 
			this.rangeBox.Location = new System.Drawing.Point(12, 31);
			this.rangeBox.Name = "rangeBox";
			this.rangeBox.Size = new System.Drawing.Size(330, 20);
			// 
			// selectButton
			// 
			this.selectButton.Image = Resources.SelectRange;
			this.selectButton.Location = new System.Drawing.Point(348, 29);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(24, 24);
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// absButton
			// 
			this.absButton.AutoSize = true;
			this.absButton.Checked = true;
			this.absButton.Location = new System.Drawing.Point(10, 22);
			this.absButton.Name = "absButton";
			resources.ApplyResources(this.absButton, "absButton");
			// 
			// diffBox
			// 
			this.diffBox.Location = new System.Drawing.Point(220, 20);
			this.diffBox.Minimum = 1;
			this.diffBox.Name = "diffBox";
			this.diffBox.Size = new System.Drawing.Size(60, 20);
			this.diffBox.Value = 1;
			// 
			// percentButton
			// 
			this.percentButton.AutoSize = true;
			this.percentButton.Location = new System.Drawing.Point(10, 50);
			this.percentButton.Name = "percentButton";
			resources.ApplyResources(this.percentButton, "percentButton");
			// 
			// percentBox
			// 
			this.percentBox.Location = new System.Drawing.Point(220, 48);
			this.percentBox.Minimum = 1;
			this.percentBox.Name = "percentBox";
			this.percentBox.Size = new System.Drawing.Size(60, 20);
			this.percentBox.Value = 20;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.absButton);
			this.groupBox1.Controls.Add(this.diffBox);
			this.groupBox1.Controls.Add(this.percentButton);
			this.groupBox1.Controls.Add(this.percentBox);
			this.groupBox1.Location = new System.Drawing.Point(12, 62);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 80);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			// 
			// strictBox
			// 
			this.strictBox.AutoSize = true;
			this.strictBox.Location = new System.Drawing.Point(12, 150);
			this.strictBox.Name = "strictBox";
			resources.ApplyResources(this.strictBox, "strictBox");
			// 
			// helpButton
			// 
			this.helpButton.Location = new System.Drawing.Point(12, 182);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			resources.ApplyResources(this.helpButton, "helpButton");
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(216, 182);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(75, 23);
			resources.ApplyResources(this.searchButton, "searchButton");
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(297, 182);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// SCFWizard
			// 
			this.AcceptButton = this.searchButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(384, 217);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rangeBox);
			this.Controls.Add(this.selectButton);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.strictBox);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.searchButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SCFWizard";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.SCFWizard_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SCFWizard_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The external addresses of the range's areas, joined by the list separator.
		/// </summary>
		private string GetRangeText(Excel.Range range) {
			string text = "";
			// The fourth argument asks for external addresses with workbook and sheet, such as
			// [Book1]Sheet1!$A$1:$B$2, so the text still names the range when the search resolves
			// it.
			foreach (Excel.Range area in range.Areas)
				text = Utils.AppendStrToRangeStr(text, area.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, true, Type.Missing));
			return text;
		}

		private void SCFWizard_Load(object sender, EventArgs e) {
			rangeBox.Text = GetRangeText(CurSelection);
		}

		private void selectButton_Click(object sender, EventArgs e) {
			rangeBox.Text = GetRangeText((Excel.Range)ExcelApp.Selection);
		}

		private void helpButton_Click(object sender, EventArgs e) {
			Utils.showHelp(this);
		}

		/// <summary>
		/// Every reference must name a range; otherwise the wizard stays open.
		/// </summary>
		private void searchButton_Click(object sender, EventArgs e) {
			// Splits on the first character of the list separator, the one that joins references
			// in the range text.
			foreach (string reference in rangeBox.Text.Split(Culture.GetListSeparator()[0])) {
				if (Utils.getRangeFromBookSheetRange(reference) == null) {
					MessageBox.Show(Resources.InvalidRange, this.Text);
					return;
				}
			}
			progressDialog.strRange = rangeBox.Text;
			progressDialog.abs = absButton.Checked;
			// The boxes hold decimal values with a minimum of 1; diff is cast to int, percent to
			// double.
			progressDialog.diff = (int)diffBox.Value;
			progressDialog.percent = (double)percentBox.Value;
			progressDialog.strict = strictBox.Checked;
			// Set before Close, because Close raises FormClosed at once and it reads this flag.
			searching = true;
			this.Close();
			progressDialog.Show();
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Without a search nothing else will release the Start button.
		/// </summary>
		private void SCFWizard_FormClosed(object sender, FormClosedEventArgs e) {
			if (!searching)
				Addin.isWizardRunning = false;
		}
	}
}
