// Stand-in for the maker's PelriRia.Dialogs library, which is not available here.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PelriRia.Dialogs
{
    /// <summary>
    /// The About box: the product picture, the name and version of the product whose dialog it
    /// is, a "How to register" link, Help and OK. A product derives from it and sets the picture.
    /// </summary>
    public class About : Form
    {
        // Built here, before the derived InitializeComponent sets them up.
        protected Button helpButton;
        protected PictureBox productPicture;
        private Label productLabel;
        private LinkLabel registrationLink;
        private Button okButton;

        public event EventHandler RegistrationHelpClick;

        public About()
        {
            InitializeComponent();
            productLabel.Text = ProductText(GetType().Assembly);
        }

        private void InitializeComponent()
        {
            this.productPicture = new PictureBox();
            this.productLabel = new Label();
            this.registrationLink = new LinkLabel();
            this.helpButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();

            this.productPicture.Location = new Point(12, 12);
            this.productPicture.Name = "productPicture";
            this.productPicture.Size = new Size(160, 159);

            this.productLabel.Location = new Point(190, 20);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new Size(352, 60);

            this.registrationLink.AutoSize = true;
            this.registrationLink.Location = new Point(190, 92);
            this.registrationLink.Name = "registrationLink";
            this.registrationLink.Text = "How to register";
            this.registrationLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.registrationLink_LinkClicked);

            this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpButton.Location = new Point(386, 148);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new Size(75, 23);
            this.helpButton.Text = "Help";

            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(467, 148);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.AcceptButton = this.okButton;
            // No AutoScaleDimensions here: the derived form sets them, and setting them twice
            // scales the controls twice under Mono.
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(554, 183);
            this.Controls.Add(this.productPicture);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.registrationLink);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // The product name, falling back to the assembly name, and the version on a second line.
        private static string ProductText(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(AssemblyProductAttribute));
            string productName = product != null && product.Product.Length > 0 ? product.Product : name.Name;
            return productName + Environment.NewLine + "Version " + name.Version;
        }

        private void registrationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EventHandler handler = RegistrationHelpClick;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
