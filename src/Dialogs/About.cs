/*
 * About dialog for this product, built on a shared base About form. Its handlers open general help
 * and a registration help topic.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using PelriRia.HTMLHelp;
using PelriRia.Dialogs;

namespace PelriRia.SCF.Dialogs
{
    /// <summary>
    /// Summary for About
    /// </summary>
    public partial class About : PelriRia.Dialogs.About
    {
        public About()
        {
            // Runs before InitializeComponent, so the resources loaded there follow the culture
            // this call restores.
            InstData.RestoreUICulture();
            InitializeComponent();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            Utils.showHelp(this);
        }

        private void About_HelpButtonClicked(object sender, CancelEventArgs e)
        {

        }

        private void About_RegistrationHelpClick(object sender, EventArgs e)
        {
            PelriRia.HTMLHelp.Helper.ShowTopic(this, "sdf", 106);
        }
    }
}
