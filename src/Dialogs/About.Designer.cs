namespace PelriRia.SCF.Dialogs
{
    partial class About
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            ((System.ComponentModel.ISupportInitialize)(this.productPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // helpButton
            // 
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // productPicture
            // 
            this.productPicture.BackColor = System.Drawing.Color.White;
            this.productPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("productPicture.BackgroundImage")));
            this.productPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(554, 183);
            this.Name = "About";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.About_HelpButtonClicked);
            this.RegistrationHelpClick += new System.EventHandler(this.About_RegistrationHelpClick);
            ((System.ComponentModel.ISupportInitialize)(this.productPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
