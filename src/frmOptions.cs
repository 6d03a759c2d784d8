/*
 * Edits the path of the external text compare utility kept in AppSettings: the box starts from the
 * setting, Browse can fill it from a file dialog, and only OK writes it back, while Cancel closes
 * without saving.
 */
using System;
using System.Windows.Forms;

namespace dbAnalyst
{
    // Application options: the external text compare utility
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();

            txtCompareUtility.Text = AppSettings.Application_CompareUtility;
        }

        #region Event Handling

        private void Handle_btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog objDialog = new OpenFileDialog())
            {
                objDialog.FileName = txtCompareUtility.Text;
                if (objDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtCompareUtility.Text = objDialog.FileName;
                }
            }
        }

        private void Handle_btnOK_Click(object sender, EventArgs e)
        {
            // Trimming turns an all-blank entry into an empty setting.
            AppSettings.Application_CompareUtility = txtCompareUtility.Text.Trim();
            this.Close();
        }

        #endregion
    }
}
