namespace dbAnalyst
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmCancelStructure : Form
    {
        #region Designer Code

        private void InitializeComponent()
        {
            this.lvwConnections = new System.Windows.Forms.ListView();
            this.colHeaderName = new System.Windows.Forms.ColumnHeader();
            this.colHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwConnections
            // 
            this.lvwConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderName,
            this.colHeaderStatus});
            this.lvwConnections.Location = new System.Drawing.Point(12, 12);
            this.lvwConnections.Name = "lvwConnections";
            this.lvwConnections.Size = new System.Drawing.Size(460, 150);
            this.lvwConnections.View = System.Windows.Forms.View.Details;
            this.colHeaderName.Text = "database";
            this.colHeaderName.Width = 250;
            this.colHeaderStatus.Text = "status";
            this.colHeaderStatus.Width = 200;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.Handle_btnCancel_Click);
            // 
            // frmCancelStructure
            // 
            this.ClientSize = new System.Drawing.Size(484, 207);
            this.Controls.Add(this.lvwConnections);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCancelStructure";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comparing Structures";
            this.Shown += new System.EventHandler(this.Handle_frmCancelStructure_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private ListView lvwConnections;
        private ColumnHeader colHeaderName;
        private ColumnHeader colHeaderStatus;
        private Button btnCancel;
    }
}
