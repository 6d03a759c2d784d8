/*
 * Fills the about dialog with AppMain's title and the assembly's version; InitializeComponent runs
 * first so the labels exist.
 */
using System;
using System.Windows.Forms;

namespace dbAnalyst
{
    // The application's title and version
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();

            this.Text = "About " + AppMain.AppTitle;
            lblTitle.Text = AppMain.AppTitle;
            lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version;
        }
    }
}
