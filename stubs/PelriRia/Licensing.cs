// Stand-in for the maker's PelriRia.Licensing library, which is not available here.
// The maker's licence store and key check are not available either, so no licence is ever
// found and no key is ever accepted.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriRia.Licensing
{
    public enum LicenseType
    {
        Ministry
    }

    public class MlLicense
    {
        // Nothing outside this library can make a licence.
        private MlLicense()
        {
        }

        public LicenseType LicenseType { get; private set; }
    }

    public static class MlLicenseManager
    {
        // There is no licence on this machine.
        public static MlLicense LoadLicense()
        {
            return null;
        }
    }

    public static class LicenseHelper
    {
        // Refuses when no licence is found, which here is always.
        public static bool InitiazeLicense(object addin)
        {
            return MlLicenseManager.LoadLicense() != null;
        }
    }

    /// <summary>
    /// Takes a registration key and says whether it was accepted; no key is.
    /// </summary>
    public class RegistrationDialog : Form
    {
        private Label keyLabel;
        private TextBox keyBox;
        private Label resultLabel;
        private Button registerButton;
        private Button closeButton;

        public RegistrationDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.keyLabel = new Label();
            this.keyBox = new TextBox();
            this.resultLabel = new Label();
            this.registerButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();

            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new Point(12, 15);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Text = "Registration key:";

            this.keyBox.Location = new Point(12, 34);
            this.keyBox.Name = "keyBox";
            this.keyBox.Size = new Size(356, 20);

            this.resultLabel.Location = new Point(12, 62);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new Size(356, 34);

            this.registerButton.Location = new Point(212, 104);
            this.registerButton.Name = "registerButton";
            this.registerButton.Size = new Size(75, 23);
            this.registerButton.Text = "Register";
            this.registerButton.Click += new EventHandler(this.registerButton_Click);

            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(293, 104);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.Text = "Close";

            this.AcceptButton = this.registerButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(380, 139);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyBox);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            if (keyBox.Text.Trim().Length == 0)
            {
                resultLabel.Text = "Type the registration key.";
                return;
            }

            // Without the maker's key check no key can be verified, so every key is refused.
            resultLabel.Text = "The key was not accepted. This copy cannot be registered here.";
        }
    }
}
