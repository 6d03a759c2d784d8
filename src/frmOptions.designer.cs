namespace dbAnalyst
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmOptions : Form
    {
        #region Designer Code

        private void InitializeComponent()
        {
            this.lblCompareUtility = new System.Windows.Forms.Label();
            this.txtCompareUtility = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompareUtility
            // 
            this.lblCompareUtility.AutoSize = true;
            this.lblCompareUtility.Location = new System.Drawing.Point(12, 15);
            this.lblCompareUtility.Name = "lblCompareUtility";
            this.lblCompareUtility.Text = "external text compare utility";
            // 
            // txtCompareUtility
            // 
            this.txtCompareUtility.Location = new System.Drawing.Point(12, 35);
            this.txtCompareUtility.Name = "txtCompareUtility";
            this.txtCompareUtility.Size = new System.Drawing.Size(380, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(398, 33);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnBrowse.Text = "Browse ...";
            this.btnBrowse.Click += new System.EventHandler(this.Handle_btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(317, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.Handle_btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(398, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(485, 112);
            this.Controls.Add(this.lblCompareUtility);
            this.Controls.Add(this.txtCompareUtility);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblCompareUtility;
        private TextBox txtCompareUtility;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
    }
}
