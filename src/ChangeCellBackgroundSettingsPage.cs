/*
 * Settings page for the background-colour action: a captioned colour picker whose every change is
 * copied, as a colour index, into the background settings object the page holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Excel=Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF {
	public class ChangeCellBackgroundSettingsPage: GeneralActionSettingsPage {
		private System.ComponentModel.IContainer components = null;
		private OfficePickers.ColorPicker.OfficeColorPicker officeColorPicker1;
		private System.Windows.Forms.Label label1;

		public ChangeCellBackgroundSettingsPage() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.officeColorPicker1 = new OfficePickers.ColorPicker.OfficeColorPicker();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// officeColorPicker1
			// 
			this.officeColorPicker1.Color = System.Drawing.Color.Black;
			this.officeColorPicker1.Location = new System.Drawing.Point(6, 19);
			this.officeColorPicker1.Name = "officeColorPicker1";
			this.officeColorPicker1.Size = new System.Drawing.Size(146, 93);
			this.officeColorPicker1.TabIndex = 0;
			this.officeColorPicker1.SelectedColorChanged += new System.EventHandler(this.officeColorPicker1_SelectedColorChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Choose new background colour for selected cells";
			// 
			// ChangeCellBackgroundSettingsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.officeColorPicker1);
			this.Name = "ChangeCellBackgroundSettingsPage";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void officeColorPicker1_SelectedColorChanged(object sender, EventArgs e) {
			// Casting null gives null, so a change with no settings attached is ignored; the
			// picker's ColorIndex is stored, not its Color.
			ChangeCellBackGroundSettings backgroundSettings = (ChangeCellBackGroundSettings)settings;
			if (backgroundSettings == null) return;
			backgroundSettings.color = officeColorPicker1.ColorIndex;
		}
	}
}
