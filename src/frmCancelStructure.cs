/*
 * Runs a structure comparison inside this dialog. Once the dialog is shown it calls Execute on the
 * UI thread, and each statistics callback from the comparison rebuilds one list row per connection
 * and pumps pending window messages, which is what lets a Cancel click be handled while the
 * comparison runs. The dialog closes itself when Execute returns, whatever the outcome.
 */
using System;
using System.Windows.Forms;

namespace dbAnalyst
{
    // Runs a structure comparison while showing each connection's status; the comparison can be canceled
    public partial class frmCancelStructure : Form
    {
        private clsStructureComparison _objStructureComparison;

        public frmCancelStructure(clsStructureComparison objStructureComparison)
        {
            InitializeComponent();

            _objStructureComparison = objStructureComparison;
            _objStructureComparison.UpdateUIStatistics += new UpdateUIStatisticsDelegate(Handle_UpdateUIStatistics);
        }

        #region Event Handling

        private void Handle_frmCancelStructure_Shown(object sender, EventArgs e)
        {
            // Draws the connection list once before any callback arrives.
            Handle_UpdateUIStatistics();
            _objStructureComparison.Execute();
            this.Close();
        }

        private void Handle_UpdateUIStatistics()
        {
            lvwConnections.BeginUpdate();
            lvwConnections.Items.Clear();
            foreach (clsConnection objConnection in _objStructureComparison.Connections)
            {
                // A name such as "server\ndb" is shown as "server.db".
                ListViewItem item = lvwConnections.Items.Add(objConnection.Name.Replace('\n', '.'));
                item.SubItems.Add(objConnection.Status);
            }
            lvwConnections.EndUpdate();

            // Keep the window live so that Cancel can be clicked
            Application.DoEvents();
        }

        private void Handle_btnCancel_Click(object sender, EventArgs e)
        {
            // Disabled at once so further clicks do not call Cancel again.
            btnCancel.Enabled = false;
            _objStructureComparison.Cancel();
        }

        #endregion
    }
}
