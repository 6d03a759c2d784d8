namespace dbAnalyst
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {   
        #region Designer Code
        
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.sbrApp = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuApp = new System.Windows.Forms.MenuStrip();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlStructureConfigureDbsRight = new System.Windows.Forms.Panel();
            this.lvwStructureConfigSelectedDatabases = new System.Windows.Forms.ListView();
            this.colHeaderNumberRight = new System.Windows.Forms.ColumnHeader();
            this.colHeaderDatabaseRight = new System.Windows.Forms.ColumnHeader();
            this.pnlStructureConfigureDbsRightTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.pnlStructureConfigureDbsCenter = new System.Windows.Forms.Panel();
            this.btnStructureConfigUnselectDb = new System.Windows.Forms.Button();
            this.btnStructureConfigUnselectAllDb = new System.Windows.Forms.Button();
            this.btnStructureConfigSelectDb = new System.Windows.Forms.Button();
            this.pnlStructureConfigureDbsLeft = new System.Windows.Forms.Panel();
            this.lvwStructureConfigAvailableDatabases = new System.Windows.Forms.ListView();
            this.colHeaderNumberLeft = new System.Windows.Forms.ColumnHeader();
            this.colHeaderDatabaseLeft = new System.Windows.Forms.ColumnHeader();
            this.pnlStructureConfigureDbsLeftTop = new System.Windows.Forms.Panel();
            this.txtStructureConfigAvailableDatabasesFilter = new System.Windows.Forms.TextBox();
            this.btnStructureConfigAvailableDatabasesFilterApply = new System.Windows.Forms.Button();
            this.btnStructureConfigAvailableDatabasesFilterClear = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpgMainSelectDbs = new System.Windows.Forms.TabPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tpgMainTableViewColumns = new System.Windows.Forms.TabPage();
            this.pnlColumnsDetail = new System.Windows.Forms.Panel();
            this.pnlColumnsDetailHeader = new System.Windows.Forms.Panel();
            this.chkImportantDiffColumn2 = new System.Windows.Forms.CheckBox();
            this.lblColumnsDetailHeader = new System.Windows.Forms.Label();
            this.splStructureResultsMaster = new System.Windows.Forms.Splitter();
            this.pnlColumnsMaster = new System.Windows.Forms.Panel();
            this.pnlColumnsHeader = new System.Windows.Forms.Panel();
            this.grpImptDiffColumn = new System.Windows.Forms.GroupBox();
            this.chkImptDiffTableOrphan = new System.Windows.Forms.CheckBox();
            this.chkImptDiffColumnDataType = new System.Windows.Forms.CheckBox();
            this.chkImptDiffColumnDefault = new System.Windows.Forms.CheckBox();
            this.chkImptDiffColumnColOrder = new System.Windows.Forms.CheckBox();
            this.chkImptDiffColumnNullable = new System.Windows.Forms.CheckBox();
            this.chkImptDiffColumnOrphan = new System.Windows.Forms.CheckBox();
            this.btnFilterColumnClear = new System.Windows.Forms.Button();
            this.chkColumnsIncludeViews = new System.Windows.Forms.CheckBox();
            this.txtFilterColumn = new System.Windows.Forms.TextBox();
            this.btnFilterColumn = new System.Windows.Forms.Button();
            this.chkColumnsIncludeTables = new System.Windows.Forms.CheckBox();
            this.chkImportantDiffColumn = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tpgMainIndexes = new System.Windows.Forms.TabPage();
            this.pnlResultsIndexHeader = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.grpImportantIndexDifferences = new System.Windows.Forms.GroupBox();
            this.chkImptDiffIndexProperty = new System.Windows.Forms.CheckBox();
            this.chkImptDiffIndexName = new System.Windows.Forms.CheckBox();
            this.chkImptDiffIndexOrphan = new System.Windows.Forms.CheckBox();
            this.chkImportantDiffIndex = new System.Windows.Forms.CheckBox();
            this.btnFilterIndex = new System.Windows.Forms.Button();
            this.txtFilterIndex = new System.Windows.Forms.TextBox();
            this.btnFilterIndexClear = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tpgMainForeignKeys = new System.Windows.Forms.TabPage();
            this.pnlResultForeignKeyHeader = new System.Windows.Forms.Panel();
            this.grpImportantForeignKeyDifferences = new System.Windows.Forms.GroupBox();
            this.chkImptDiffForeignKeyName = new System.Windows.Forms.CheckBox();
            this.chkImptDiffForeignKeyOrphan = new System.Windows.Forms.CheckBox();
            this.chkImportantDiffForeignKey = new System.Windows.Forms.CheckBox();
            this.btnFilterForeignKey = new System.Windows.Forms.Button();
            this.txtFilterForeignKey = new System.Windows.Forms.TextBox();
            this.btnFilterForeignKeyClear = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tpgMainCheckConstraints = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.tpgMainStoredProcDefs = new System.Windows.Forms.TabPage();
            this.tbrResultsStoredProc = new System.Windows.Forms.ToolStrip();
            this.tsbStoredProcCompare = new System.Windows.Forms.ToolStripButton();
            this.tsbStoredProcCompare2 = new System.Windows.Forms.ToolStripButton();
            this.pnlResultStoredProcHeader = new System.Windows.Forms.Panel();
            this.grpImportantStoredProcedureDifferences = new System.Windows.Forms.GroupBox();
            this.chkImptDiffStoredProcTextFormatting = new System.Windows.Forms.CheckBox();
            this.chkImptDiffStoredProcOrphan = new System.Windows.Forms.CheckBox();
            this.chkImptDiffStoredProcTextCase = new System.Windows.Forms.CheckBox();
            this.chkImportantDiffStoredProc = new System.Windows.Forms.CheckBox();
            this.btnFilterStoredProc = new System.Windows.Forms.Button();
            this.txtFilterStoredProc = new System.Windows.Forms.TextBox();
            this.btnFilterStoredProcClear = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tpgMainViewDefs = new System.Windows.Forms.TabPage();
            this.tbrResultsViewDef = new System.Windows.Forms.ToolStrip();
            this.tsbViewDefCompare = new System.Windows.Forms.ToolStripButton();
            this.tsbViewDefCompare2 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkImptDiffViewDefTextFormatting = new System.Windows.Forms.CheckBox();
            this.chkImptDiffViewDefOrphan = new System.Windows.Forms.CheckBox();
            this.chkImptDiffViewDefTextCase = new System.Windows.Forms.CheckBox();
            this.chkImportantDiffViewDef = new System.Windows.Forms.CheckBox();
            this.btnFilterViewDef = new System.Windows.Forms.Button();
            this.txtFilterViewDef = new System.Windows.Forms.TextBox();
            this.btnFilterViewDefClear = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tpgMainConnectionLibrary = new System.Windows.Forms.TabPage();
            this.tabConnectionLibrary = new System.Windows.Forms.TabControl();
            this.tpgConnectionLibrarySQLServer = new System.Windows.Forms.TabPage();
            this.tpgConnectionLibrarySnowflake = new System.Windows.Forms.TabPage();
            this.rtbSQLServerConnections = new System.Windows.Forms.RichTextBox();
            this.rtbSnowflakeConnections = new System.Windows.Forms.RichTextBox();
            this.cboDatabaseType = new System.Windows.Forms.ComboBox();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.sbrApp.SuspendLayout();
            this.mnuApp.SuspendLayout();
            this.pnlStructureConfigureDbsRight.SuspendLayout();
            this.pnlStructureConfigureDbsRightTop.SuspendLayout();
            this.pnlStructureConfigureDbsCenter.SuspendLayout();
            this.pnlStructureConfigureDbsLeft.SuspendLayout();
            this.pnlStructureConfigureDbsLeftTop.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpgMainSelectDbs.SuspendLayout();
            this.tpgMainTableViewColumns.SuspendLayout();
            this.pnlColumnsDetail.SuspendLayout();
            this.pnlColumnsDetailHeader.SuspendLayout();
            this.pnlColumnsMaster.SuspendLayout();
            this.pnlColumnsHeader.SuspendLayout();
            this.grpImptDiffColumn.SuspendLayout();
            this.tpgMainIndexes.SuspendLayout();
            this.pnlResultsIndexHeader.SuspendLayout();
            this.grpImportantIndexDifferences.SuspendLayout();
            this.tpgMainForeignKeys.SuspendLayout();
            this.pnlResultForeignKeyHeader.SuspendLayout();
            this.grpImportantForeignKeyDifferences.SuspendLayout();
            this.tpgMainCheckConstraints.SuspendLayout();
            this.tpgMainStoredProcDefs.SuspendLayout();
            this.tbrResultsStoredProc.SuspendLayout();
            this.pnlResultStoredProcHeader.SuspendLayout();
            this.grpImportantStoredProcedureDifferences.SuspendLayout();
            this.tpgMainViewDefs.SuspendLayout();
            this.tbrResultsViewDef.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpgMainConnectionLibrary.SuspendLayout();
            this.tabConnectionLibrary.SuspendLayout();
            this.tpgConnectionLibrarySQLServer.SuspendLayout();
            this.tpgConnectionLibrarySnowflake.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbrApp
            // 
            this.sbrApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.sbrApp.Location = new System.Drawing.Point(0, 688);
            this.sbrApp.Name = "sbrApp";
            this.sbrApp.Size = new System.Drawing.Size(1009, 22);
            this.sbrApp.TabIndex = 3;
            this.sbrApp.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(994, 17);
            this.tsslStatus.Spring = true;
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(40, 20);
            this.tsmiFile.Text = "&File";
            // 
            // tsmiFileExit
            // 
            this.tsmiFileExit.Name = "tsmiFileExit";
            this.tsmiFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.tsmiFileExit.Size = new System.Drawing.Size(144, 22);
            this.tsmiFileExit.Text = "E&xit";
            this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
            // 
            // mnuApp
            // 
            this.mnuApp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTools,
            this.tsmiHelp});
            this.mnuApp.Location = new System.Drawing.Point(0, 0);
            this.mnuApp.Name = "mnuApp";
            this.mnuApp.Size = new System.Drawing.Size(1009, 24);
            this.mnuApp.TabIndex = 0;
            this.mnuApp.Text = "mbrApp";
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToolsOptions});
            this.tsmiTools.Name = "tsmiTools";
            this.tsmiTools.Size = new System.Drawing.Size(51, 20);
            this.tsmiTools.Text = "&Tools";
            // 
            // tsmiToolsOptions
            // 
            this.tsmiToolsOptions.Name = "tsmiToolsOptions";
            this.tsmiToolsOptions.Size = new System.Drawing.Size(180, 22);
            this.tsmiToolsOptions.Text = "&Options ...";
            this.tsmiToolsOptions.Click += new System.EventHandler(this.Handle_tsmiToolsOptions_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpHelp,
            this.tsmiHelpAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(47, 20);
            this.tsmiHelp.Text = "&Help";
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Size = new System.Drawing.Size(193, 22);
            this.tsmiHelpAbout.Text = "&About dbAnalyst ...";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.Handle_tsmiHelpAbout_Click);
            // 
            // tsmiHelpHelp
            // 
            this.tsmiHelpHelp.Name = "tsmiHelpHelp";
            this.tsmiHelpHelp.Size = new System.Drawing.Size(193, 22);
            this.tsmiHelpHelp.Text = "&Help";
            this.tsmiHelpHelp.Click += new System.EventHandler(this.Handle_tsmiHelpHelp_Click);
            // 
            // pnlStructureConfigureDbsRight
            // 
            this.pnlStructureConfigureDbsRight.Controls.Add(this.lvwStructureConfigSelectedDatabases);
            this.pnlStructureConfigureDbsRight.Controls.Add(this.pnlStructureConfigureDbsRightTop);
            this.pnlStructureConfigureDbsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStructureConfigureDbsRight.Location = new System.Drawing.Point(538, 3);
            this.pnlStructureConfigureDbsRight.Name = "pnlStructureConfigureDbsRight";
            this.pnlStructureConfigureDbsRight.Size = new System.Drawing.Size(460, 631);
            this.pnlStructureConfigureDbsRight.TabIndex = 1;
            // 
            // lvwStructureConfigSelectedDatabases
            // 
            this.lvwStructureConfigSelectedDatabases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderNumberRight,
            this.colHeaderDatabaseRight});
            this.lvwStructureConfigSelectedDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwStructureConfigSelectedDatabases.FullRowSelect = true;
            this.lvwStructureConfigSelectedDatabases.GridLines = true;
            this.lvwStructureConfigSelectedDatabases.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwStructureConfigSelectedDatabases.HideSelection = false;
            this.lvwStructureConfigSelectedDatabases.Location = new System.Drawing.Point(0, 73);
            this.lvwStructureConfigSelectedDatabases.Name = "lvwStructureConfigSelectedDatabases";
            this.lvwStructureConfigSelectedDatabases.Size = new System.Drawing.Size(460, 558);
            this.lvwStructureConfigSelectedDatabases.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwStructureConfigSelectedDatabases.TabIndex = 32;
            this.lvwStructureConfigSelectedDatabases.UseCompatibleStateImageBehavior = false;
            this.lvwStructureConfigSelectedDatabases.View = System.Windows.Forms.View.Details;
            this.lvwStructureConfigSelectedDatabases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwStructureConfigSelectedDatabases_MouseDoubleClick);
            // 
            // colHeaderNumberRight
            // 
            this.colHeaderNumberRight.Text = "#";
            this.colHeaderNumberRight.Width = 39;
            // 
            // colHeaderDatabaseRight
            // 
            this.colHeaderDatabaseRight.Text = "database";
            this.colHeaderDatabaseRight.Width = 258;
            // 
            // pnlStructureConfigureDbsRightTop
            // 
            this.pnlStructureConfigureDbsRightTop.Controls.Add(this.label1);
            this.pnlStructureConfigureDbsRightTop.Controls.Add(this.btnStart);
            this.pnlStructureConfigureDbsRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStructureConfigureDbsRightTop.Location = new System.Drawing.Point(0, 0);
            this.pnlStructureConfigureDbsRightTop.Name = "pnlStructureConfigureDbsRightTop";
            this.pnlStructureConfigureDbsRightTop.Size = new System.Drawing.Size(460, 73);
            this.pnlStructureConfigureDbsRightTop.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 14);
            this.label1.TabIndex = 36;
            this.label1.Text = "selected databases";
            // 
            // btnStart
            // 
            this.btnStart.Image = global::dbAnalyst.Properties.Resources.Run;
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStart.Location = new System.Drawing.Point(6, 34);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(115, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "start analysis";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.Handle_btnStart_Click);
            // 
            // pnlStructureConfigureDbsCenter
            // 
            this.pnlStructureConfigureDbsCenter.Controls.Add(this.btnStructureConfigUnselectDb);
            this.pnlStructureConfigureDbsCenter.Controls.Add(this.btnStructureConfigUnselectAllDb);
            this.pnlStructureConfigureDbsCenter.Controls.Add(this.btnStructureConfigSelectDb);
            this.pnlStructureConfigureDbsCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStructureConfigureDbsCenter.Location = new System.Drawing.Point(480, 3);
            this.pnlStructureConfigureDbsCenter.Name = "pnlStructureConfigureDbsCenter";
            this.pnlStructureConfigureDbsCenter.Size = new System.Drawing.Size(58, 631);
            this.pnlStructureConfigureDbsCenter.TabIndex = 2;
            // 
            // btnStructureConfigUnselectDb
            // 
            this.btnStructureConfigUnselectDb.Location = new System.Drawing.Point(6, 117);
            this.btnStructureConfigUnselectDb.Name = "btnStructureConfigUnselectDb";
            this.btnStructureConfigUnselectDb.Size = new System.Drawing.Size(44, 23);
            this.btnStructureConfigUnselectDb.TabIndex = 20;
            this.btnStructureConfigUnselectDb.Text = "<";
            this.btnStructureConfigUnselectDb.UseVisualStyleBackColor = true;
            this.btnStructureConfigUnselectDb.Click += new System.EventHandler(this.btnStructureConfigUnselectDb_Click);
            // 
            // btnStructureConfigUnselectAllDb
            // 
            this.btnStructureConfigUnselectAllDb.Location = new System.Drawing.Point(6, 146);
            this.btnStructureConfigUnselectAllDb.Name = "btnStructureConfigUnselectAllDb";
            this.btnStructureConfigUnselectAllDb.Size = new System.Drawing.Size(44, 23);
            this.btnStructureConfigUnselectAllDb.TabIndex = 35;
            this.btnStructureConfigUnselectAllDb.Text = "<<";
            this.btnStructureConfigUnselectAllDb.UseVisualStyleBackColor = true;
            this.btnStructureConfigUnselectAllDb.Click += new System.EventHandler(this.btnStructureConfigUnselectAllDb_Click);
            // 
            // btnStructureConfigSelectDb
            // 
            this.btnStructureConfigSelectDb.Location = new System.Drawing.Point(6, 88);
            this.btnStructureConfigSelectDb.Name = "btnStructureConfigSelectDb";
            this.btnStructureConfigSelectDb.Size = new System.Drawing.Size(44, 23);
            this.btnStructureConfigSelectDb.TabIndex = 19;
            this.btnStructureConfigSelectDb.Text = ">";
            this.btnStructureConfigSelectDb.UseVisualStyleBackColor = true;
            this.btnStructureConfigSelectDb.Click += new System.EventHandler(this.btnStructureConfigSelectDb_Click);
            // 
            // pnlStructureConfigureDbsLeft
            // 
            this.pnlStructureConfigureDbsLeft.Controls.Add(this.lvwStructureConfigAvailableDatabases);
            this.pnlStructureConfigureDbsLeft.Controls.Add(this.pnlStructureConfigureDbsLeftTop);
            this.pnlStructureConfigureDbsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStructureConfigureDbsLeft.Location = new System.Drawing.Point(3, 3);
            this.pnlStructureConfigureDbsLeft.Name = "pnlStructureConfigureDbsLeft";
            this.pnlStructureConfigureDbsLeft.Size = new System.Drawing.Size(471, 631);
            this.pnlStructureConfigureDbsLeft.TabIndex = 0;
            // 
            // lvwStructureConfigAvailableDatabases
            // 
            this.lvwStructureConfigAvailableDatabases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderNumberLeft,
            this.colHeaderDatabaseLeft});
            this.lvwStructureConfigAvailableDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwStructureConfigAvailableDatabases.FullRowSelect = true;
            this.lvwStructureConfigAvailableDatabases.GridLines = true;
            this.lvwStructureConfigAvailableDatabases.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwStructureConfigAvailableDatabases.HideSelection = false;
            this.lvwStructureConfigAvailableDatabases.Location = new System.Drawing.Point(0, 73);
            this.lvwStructureConfigAvailableDatabases.Name = "lvwStructureConfigAvailableDatabases";
            this.lvwStructureConfigAvailableDatabases.Size = new System.Drawing.Size(471, 558);
            this.lvwStructureConfigAvailableDatabases.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwStructureConfigAvailableDatabases.TabIndex = 15;
            this.lvwStructureConfigAvailableDatabases.UseCompatibleStateImageBehavior = false;
            this.lvwStructureConfigAvailableDatabases.View = System.Windows.Forms.View.Details;
            this.lvwStructureConfigAvailableDatabases.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwStructureConfigAvailableDatabases_MouseDoubleClick);
            // 
            // colHeaderNumberLeft
            // 
            this.colHeaderNumberLeft.Text = "#";
            this.colHeaderNumberLeft.Width = 39;
            // 
            // colHeaderDatabaseLeft
            // 
            this.colHeaderDatabaseLeft.Text = "database";
            this.colHeaderDatabaseLeft.Width = 252;
            // 
            // pnlStructureConfigureDbsLeftTop
            // 
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.lblDatabaseType);
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.cboDatabaseType);
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.txtStructureConfigAvailableDatabasesFilter);
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.btnStructureConfigAvailableDatabasesFilterApply);
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.btnStructureConfigAvailableDatabasesFilterClear);
            this.pnlStructureConfigureDbsLeftTop.Controls.Add(this.label3);
            this.pnlStructureConfigureDbsLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStructureConfigureDbsLeftTop.Location = new System.Drawing.Point(0, 0);
            this.pnlStructureConfigureDbsLeftTop.Name = "pnlStructureConfigureDbsLeftTop";
            this.pnlStructureConfigureDbsLeftTop.Size = new System.Drawing.Size(471, 73);
            this.pnlStructureConfigureDbsLeftTop.TabIndex = 35;
            // 
            // txtStructureConfigAvailableDatabasesFilter
            // 
            this.txtStructureConfigAvailableDatabasesFilter.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStructureConfigAvailableDatabasesFilter.Location = new System.Drawing.Point(145, 40);
            this.txtStructureConfigAvailableDatabasesFilter.Name = "txtStructureConfigAvailableDatabasesFilter";
            this.txtStructureConfigAvailableDatabasesFilter.Size = new System.Drawing.Size(217, 23);
            this.txtStructureConfigAvailableDatabasesFilter.TabIndex = 21;
            // 
            // btnStructureConfigAvailableDatabasesFilterApply
            // 
            this.btnStructureConfigAvailableDatabasesFilterApply.Image = ((System.Drawing.Image)(resources.GetObject("btnStructureConfigAvailableDatabasesFilterApply.Image")));
            this.btnStructureConfigAvailableDatabasesFilterApply.Location = new System.Drawing.Point(364, 39);
            this.btnStructureConfigAvailableDatabasesFilterApply.Name = "btnStructureConfigAvailableDatabasesFilterApply";
            this.btnStructureConfigAvailableDatabasesFilterApply.Size = new System.Drawing.Size(25, 23);
            this.btnStructureConfigAvailableDatabasesFilterApply.TabIndex = 33;
            this.btnStructureConfigAvailableDatabasesFilterApply.UseVisualStyleBackColor = true;
            this.btnStructureConfigAvailableDatabasesFilterApply.Click += new System.EventHandler(this.btnStructureConfigAvailableDatabasesFilterApply_Click);
            // 
            // btnStructureConfigAvailableDatabasesFilterClear
            // 
            this.btnStructureConfigAvailableDatabasesFilterClear.Image = ((System.Drawing.Image)(resources.GetObject("btnStructureConfigAvailableDatabasesFilterClear.Image")));
            this.btnStructureConfigAvailableDatabasesFilterClear.Location = new System.Drawing.Point(391, 39);
            this.btnStructureConfigAvailableDatabasesFilterClear.Name = "btnStructureConfigAvailableDatabasesFilterClear";
            this.btnStructureConfigAvailableDatabasesFilterClear.Size = new System.Drawing.Size(23, 23);
            this.btnStructureConfigAvailableDatabasesFilterClear.TabIndex = 34;
            this.btnStructureConfigAvailableDatabasesFilterClear.UseVisualStyleBackColor = true;
            this.btnStructureConfigAvailableDatabasesFilterClear.Click += new System.EventHandler(this.btnStructureConfigAvailableDatabasesFilterClear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "available databases";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpgMainConnectionLibrary);
            this.tabMain.Controls.Add(this.tpgMainSelectDbs);
            this.tabMain.Controls.Add(this.tpgMainTableViewColumns);
            this.tabMain.Controls.Add(this.tpgMainViewDefs);
            this.tabMain.Controls.Add(this.tpgMainStoredProcDefs);
            this.tabMain.Controls.Add(this.tpgMainIndexes);
            this.tabMain.Controls.Add(this.tpgMainForeignKeys);
            this.tabMain.Controls.Add(this.tpgMainCheckConstraints);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 24);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1009, 664);
            this.tabMain.TabIndex = 3;
            // 
            // tpgMainSelectDbs
            // 
            this.tpgMainSelectDbs.Controls.Add(this.pnlStructureConfigureDbsRight);
            this.tpgMainSelectDbs.Controls.Add(this.pnlStructureConfigureDbsCenter);
            this.tpgMainSelectDbs.Controls.Add(this.splitter1);
            this.tpgMainSelectDbs.Controls.Add(this.pnlStructureConfigureDbsLeft);
            this.tpgMainSelectDbs.Location = new System.Drawing.Point(4, 23);
            this.tpgMainSelectDbs.Name = "tpgMainSelectDbs";
            this.tpgMainSelectDbs.Padding = new System.Windows.Forms.Padding(3);
            this.tpgMainSelectDbs.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainSelectDbs.TabIndex = 5;
            this.tpgMainSelectDbs.Text = "select databases";
            this.tpgMainSelectDbs.UseVisualStyleBackColor = true;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(474, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(6, 631);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // tpgMainTableViewColumns
            // 
            this.tpgMainTableViewColumns.Controls.Add(this.pnlColumnsDetail);
            this.tpgMainTableViewColumns.Controls.Add(this.splStructureResultsMaster);
            this.tpgMainTableViewColumns.Controls.Add(this.pnlColumnsMaster);
            this.tpgMainTableViewColumns.Location = new System.Drawing.Point(4, 23);
            this.tpgMainTableViewColumns.Name = "tpgMainTableViewColumns";
            this.tpgMainTableViewColumns.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainTableViewColumns.TabIndex = 0;
            this.tpgMainTableViewColumns.Text = "tables & views";
            this.tpgMainTableViewColumns.ToolTipText = "table and view column comparison results";
            this.tpgMainTableViewColumns.UseVisualStyleBackColor = true;
            // 
            // pnlColumnsDetail
            // 
            this.pnlColumnsDetail.Controls.Add(this.pnlColumnsDetailHeader);
            this.pnlColumnsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlColumnsDetail.Location = new System.Drawing.Point(0, 360);
            this.pnlColumnsDetail.Name = "pnlColumnsDetail";
            this.pnlColumnsDetail.Size = new System.Drawing.Size(1001, 277);
            this.pnlColumnsDetail.TabIndex = 2;
            // 
            // pnlColumnsDetailHeader
            // 
            this.pnlColumnsDetailHeader.Controls.Add(this.chkImportantDiffColumn2);
            this.pnlColumnsDetailHeader.Controls.Add(this.lblColumnsDetailHeader);
            this.pnlColumnsDetailHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColumnsDetailHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlColumnsDetailHeader.Name = "pnlColumnsDetailHeader";
            this.pnlColumnsDetailHeader.Size = new System.Drawing.Size(1001, 47);
            this.pnlColumnsDetailHeader.TabIndex = 0;
            // 
            // chkImportantDiffColumn2
            // 
            this.chkImportantDiffColumn2.AutoSize = true;
            this.chkImportantDiffColumn2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkImportantDiffColumn2.Location = new System.Drawing.Point(10, 22);
            this.chkImportantDiffColumn2.Name = "chkImportantDiffColumn2";
            this.chkImportantDiffColumn2.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffColumn2.TabIndex = 3;
            this.chkImportantDiffColumn2.Text = "only important differences";
            this.chkImportantDiffColumn2.UseVisualStyleBackColor = true;
            this.chkImportantDiffColumn2.CheckedChanged += new System.EventHandler(this.Handle_chkImportantDiffColumn2_CheckedChanged);
            // 
            // lblColumnsDetailHeader
            // 
            this.lblColumnsDetailHeader.AutoSize = true;
            this.lblColumnsDetailHeader.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnsDetailHeader.Location = new System.Drawing.Point(7, 4);
            this.lblColumnsDetailHeader.Name = "lblColumnsDetailHeader";
            this.lblColumnsDetailHeader.Size = new System.Drawing.Size(240, 14);
            this.lblColumnsDetailHeader.TabIndex = 0;
            this.lblColumnsDetailHeader.Text = "<lblStructureResultsDetailHeader>";
            // 
            // splStructureResultsMaster
            // 
            this.splStructureResultsMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splStructureResultsMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.splStructureResultsMaster.Location = new System.Drawing.Point(0, 354);
            this.splStructureResultsMaster.Name = "splStructureResultsMaster";
            this.splStructureResultsMaster.Size = new System.Drawing.Size(1001, 6);
            this.splStructureResultsMaster.TabIndex = 3;
            this.splStructureResultsMaster.TabStop = false;
            // 
            // pnlColumnsMaster
            // 
            this.pnlColumnsMaster.Controls.Add(this.pnlColumnsHeader);
            this.pnlColumnsMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColumnsMaster.Location = new System.Drawing.Point(0, 0);
            this.pnlColumnsMaster.Name = "pnlColumnsMaster";
            this.pnlColumnsMaster.Size = new System.Drawing.Size(1001, 354);
            this.pnlColumnsMaster.TabIndex = 0;
            // 
            // pnlColumnsHeader
            // 
            this.pnlColumnsHeader.Controls.Add(this.grpImptDiffColumn);
            this.pnlColumnsHeader.Controls.Add(this.btnFilterColumnClear);
            this.pnlColumnsHeader.Controls.Add(this.chkColumnsIncludeViews);
            this.pnlColumnsHeader.Controls.Add(this.txtFilterColumn);
            this.pnlColumnsHeader.Controls.Add(this.btnFilterColumn);
            this.pnlColumnsHeader.Controls.Add(this.chkColumnsIncludeTables);
            this.pnlColumnsHeader.Controls.Add(this.chkImportantDiffColumn);
            this.pnlColumnsHeader.Controls.Add(this.label2);
            this.pnlColumnsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColumnsHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlColumnsHeader.Name = "pnlColumnsHeader";
            this.pnlColumnsHeader.Size = new System.Drawing.Size(1001, 107);
            this.pnlColumnsHeader.TabIndex = 0;
            // 
            // grpImptDiffColumn
            // 
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffTableOrphan);
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffColumnDataType);
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffColumnDefault);
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffColumnColOrder);
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffColumnNullable);
            this.grpImptDiffColumn.Controls.Add(this.chkImptDiffColumnOrphan);
            this.grpImptDiffColumn.Location = new System.Drawing.Point(320, 10);
            this.grpImptDiffColumn.Name = "grpImptDiffColumn";
            this.grpImptDiffColumn.Size = new System.Drawing.Size(300, 88);
            this.grpImptDiffColumn.TabIndex = 13;
            this.grpImptDiffColumn.TabStop = false;
            this.grpImptDiffColumn.Text = " important table differences";
            // 
            // chkImptDiffTableOrphan
            // 
            this.chkImptDiffTableOrphan.AutoSize = true;
            this.chkImptDiffTableOrphan.Location = new System.Drawing.Point(17, 21);
            this.chkImptDiffTableOrphan.Name = "chkImptDiffTableOrphan";
            this.chkImptDiffTableOrphan.Size = new System.Drawing.Size(111, 18);
            this.chkImptDiffTableOrphan.TabIndex = 0;
            this.chkImptDiffTableOrphan.Text = "table present";
            this.chkImptDiffTableOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffTableOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImptDiffColumnDataType
            // 
            this.chkImptDiffColumnDataType.AutoSize = true;
            this.chkImptDiffColumnDataType.Checked = true;
            this.chkImptDiffColumnDataType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffColumnDataType.Location = new System.Drawing.Point(17, 41);
            this.chkImptDiffColumnDataType.Name = "chkImptDiffColumnDataType";
            this.chkImptDiffColumnDataType.Size = new System.Drawing.Size(102, 18);
            this.chkImptDiffColumnDataType.TabIndex = 1;
            this.chkImptDiffColumnDataType.Text = "datatype (t)";
            this.chkImptDiffColumnDataType.UseVisualStyleBackColor = true;
            this.chkImptDiffColumnDataType.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImptDiffColumnDefault
            // 
            this.chkImptDiffColumnDefault.AutoSize = true;
            this.chkImptDiffColumnDefault.Checked = true;
            this.chkImptDiffColumnDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffColumnDefault.Location = new System.Drawing.Point(156, 21);
            this.chkImptDiffColumnDefault.Name = "chkImptDiffColumnDefault";
            this.chkImptDiffColumnDefault.Size = new System.Drawing.Size(130, 18);
            this.chkImptDiffColumnDefault.TabIndex = 3;
            this.chkImptDiffColumnDefault.Text = "default value (d)";
            this.chkImptDiffColumnDefault.UseVisualStyleBackColor = true;
            this.chkImptDiffColumnDefault.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImptDiffColumnColOrder
            // 
            this.chkImptDiffColumnColOrder.AutoSize = true;
            this.chkImptDiffColumnColOrder.Checked = true;
            this.chkImptDiffColumnColOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffColumnColOrder.Location = new System.Drawing.Point(156, 61);
            this.chkImptDiffColumnColOrder.Name = "chkImptDiffColumnColOrder";
            this.chkImptDiffColumnColOrder.Size = new System.Drawing.Size(84, 18);
            this.chkImptDiffColumnColOrder.TabIndex = 5;
            this.chkImptDiffColumnColOrder.Text = "order (#)";
            this.chkImptDiffColumnColOrder.UseVisualStyleBackColor = true;
            this.chkImptDiffColumnColOrder.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImptDiffColumnNullable
            // 
            this.chkImptDiffColumnNullable.AutoSize = true;
            this.chkImptDiffColumnNullable.Checked = true;
            this.chkImptDiffColumnNullable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffColumnNullable.Location = new System.Drawing.Point(17, 61);
            this.chkImptDiffColumnNullable.Name = "chkImptDiffColumnNullable";
            this.chkImptDiffColumnNullable.Size = new System.Drawing.Size(97, 18);
            this.chkImptDiffColumnNullable.TabIndex = 2;
            this.chkImptDiffColumnNullable.Text = "nullable (n)";
            this.chkImptDiffColumnNullable.UseVisualStyleBackColor = true;
            this.chkImptDiffColumnNullable.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImptDiffColumnOrphan
            // 
            this.chkImptDiffColumnOrphan.AutoSize = true;
            this.chkImptDiffColumnOrphan.Checked = true;
            this.chkImptDiffColumnOrphan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffColumnOrphan.Location = new System.Drawing.Point(156, 41);
            this.chkImptDiffColumnOrphan.Name = "chkImptDiffColumnOrphan";
            this.chkImptDiffColumnOrphan.Size = new System.Drawing.Size(141, 18);
            this.chkImptDiffColumnOrphan.TabIndex = 4;
            this.chkImptDiffColumnOrphan.Text = "orphan column (o)";
            this.chkImptDiffColumnOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffColumnOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // btnFilterColumnClear
            // 
            this.btnFilterColumnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterColumnClear.Image")));
            this.btnFilterColumnClear.Location = new System.Drawing.Point(253, 74);
            this.btnFilterColumnClear.Name = "btnFilterColumnClear";
            this.btnFilterColumnClear.Size = new System.Drawing.Size(23, 23);
            this.btnFilterColumnClear.TabIndex = 6;
            this.btnFilterColumnClear.UseVisualStyleBackColor = true;
            this.btnFilterColumnClear.Click += new System.EventHandler(this.Handle_btnFilterColumnClear_Click);
            // 
            // chkColumnsIncludeViews
            // 
            this.chkColumnsIncludeViews.AutoSize = true;
            this.chkColumnsIncludeViews.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkColumnsIncludeViews.Location = new System.Drawing.Point(134, 34);
            this.chkColumnsIncludeViews.Name = "chkColumnsIncludeViews";
            this.chkColumnsIncludeViews.Size = new System.Drawing.Size(110, 18);
            this.chkColumnsIncludeViews.TabIndex = 2;
            this.chkColumnsIncludeViews.Text = "include views";
            this.chkColumnsIncludeViews.UseVisualStyleBackColor = true;
            this.chkColumnsIncludeViews.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // txtFilterColumn
            // 
            this.txtFilterColumn.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilterColumn.Location = new System.Drawing.Point(10, 75);
            this.txtFilterColumn.Name = "txtFilterColumn";
            this.txtFilterColumn.Size = new System.Drawing.Size(220, 23);
            this.txtFilterColumn.TabIndex = 4;
            // 
            // btnFilterColumn
            // 
            this.btnFilterColumn.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterColumn.Image")));
            this.btnFilterColumn.Location = new System.Drawing.Point(229, 74);
            this.btnFilterColumn.Name = "btnFilterColumn";
            this.btnFilterColumn.Size = new System.Drawing.Size(23, 23);
            this.btnFilterColumn.TabIndex = 5;
            this.btnFilterColumn.UseVisualStyleBackColor = true;
            this.btnFilterColumn.Click += new System.EventHandler(this.Handle_btnFilterColumn_Click);
            // 
            // chkColumnsIncludeTables
            // 
            this.chkColumnsIncludeTables.AutoSize = true;
            this.chkColumnsIncludeTables.Checked = true;
            this.chkColumnsIncludeTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkColumnsIncludeTables.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkColumnsIncludeTables.Location = new System.Drawing.Point(10, 34);
            this.chkColumnsIncludeTables.Name = "chkColumnsIncludeTables";
            this.chkColumnsIncludeTables.Size = new System.Drawing.Size(113, 18);
            this.chkColumnsIncludeTables.TabIndex = 1;
            this.chkColumnsIncludeTables.Text = "include tables";
            this.chkColumnsIncludeTables.UseVisualStyleBackColor = true;
            this.chkColumnsIncludeTables.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // chkImportantDiffColumn
            // 
            this.chkImportantDiffColumn.AutoSize = true;
            this.chkImportantDiffColumn.Location = new System.Drawing.Point(10, 10);
            this.chkImportantDiffColumn.Name = "chkImportantDiffColumn";
            this.chkImportantDiffColumn.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffColumn.TabIndex = 0;
            this.chkImportantDiffColumn.Text = "only important differences";
            this.chkImportantDiffColumn.UseVisualStyleBackColor = true;
            this.chkImportantDiffColumn.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadTables);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "table/view name filter";
            // 
            // tpgMainIndexes
            // 
            this.tpgMainIndexes.Controls.Add(this.pnlResultsIndexHeader);
            this.tpgMainIndexes.Location = new System.Drawing.Point(4, 23);
            this.tpgMainIndexes.Name = "tpgMainIndexes";
            this.tpgMainIndexes.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainIndexes.TabIndex = 2;
            this.tpgMainIndexes.Text = "indexes";
            this.tpgMainIndexes.ToolTipText = "index comparison results";
            this.tpgMainIndexes.UseVisualStyleBackColor = true;
            // 
            // pnlResultsIndexHeader
            // 
            this.pnlResultsIndexHeader.Controls.Add(this.label9);
            this.pnlResultsIndexHeader.Controls.Add(this.grpImportantIndexDifferences);
            this.pnlResultsIndexHeader.Controls.Add(this.chkImportantDiffIndex);
            this.pnlResultsIndexHeader.Controls.Add(this.btnFilterIndex);
            this.pnlResultsIndexHeader.Controls.Add(this.txtFilterIndex);
            this.pnlResultsIndexHeader.Controls.Add(this.btnFilterIndexClear);
            this.pnlResultsIndexHeader.Controls.Add(this.label5);
            this.pnlResultsIndexHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResultsIndexHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlResultsIndexHeader.Name = "pnlResultsIndexHeader";
            this.pnlResultsIndexHeader.Size = new System.Drawing.Size(1001, 107);
            this.pnlResultsIndexHeader.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(626, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(311, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "todo - handle multiple indexes on same columns";
            // 
            // grpImportantIndexDifferences
            // 
            this.grpImportantIndexDifferences.Controls.Add(this.chkImptDiffIndexProperty);
            this.grpImportantIndexDifferences.Controls.Add(this.chkImptDiffIndexName);
            this.grpImportantIndexDifferences.Controls.Add(this.chkImptDiffIndexOrphan);
            this.grpImportantIndexDifferences.Location = new System.Drawing.Point(320, 10);
            this.grpImportantIndexDifferences.Name = "grpImportantIndexDifferences";
            this.grpImportantIndexDifferences.Size = new System.Drawing.Size(300, 88);
            this.grpImportantIndexDifferences.TabIndex = 15;
            this.grpImportantIndexDifferences.TabStop = false;
            this.grpImportantIndexDifferences.Text = " important index differences";
            // 
            // chkImptDiffIndexProperty
            // 
            this.chkImptDiffIndexProperty.AutoSize = true;
            this.chkImptDiffIndexProperty.Checked = true;
            this.chkImptDiffIndexProperty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffIndexProperty.Location = new System.Drawing.Point(17, 41);
            this.chkImptDiffIndexProperty.Name = "chkImptDiffIndexProperty";
            this.chkImptDiffIndexProperty.Size = new System.Drawing.Size(113, 18);
            this.chkImptDiffIndexProperty.TabIndex = 14;
            this.chkImptDiffIndexProperty.Text = "properties (p)";
            this.chkImptDiffIndexProperty.UseVisualStyleBackColor = true;
            this.chkImptDiffIndexProperty.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadIndexes);
            // 
            // chkImptDiffIndexName
            // 
            this.chkImptDiffIndexName.AutoSize = true;
            this.chkImptDiffIndexName.Checked = true;
            this.chkImptDiffIndexName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffIndexName.Location = new System.Drawing.Point(17, 21);
            this.chkImptDiffIndexName.Name = "chkImptDiffIndexName";
            this.chkImptDiffIndexName.Size = new System.Drawing.Size(121, 18);
            this.chkImptDiffIndexName.TabIndex = 9;
            this.chkImptDiffIndexName.Text = "index name (n)";
            this.chkImptDiffIndexName.UseVisualStyleBackColor = true;
            this.chkImptDiffIndexName.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadIndexes);
            // 
            // chkImptDiffIndexOrphan
            // 
            this.chkImptDiffIndexOrphan.AutoSize = true;
            this.chkImptDiffIndexOrphan.Checked = true;
            this.chkImptDiffIndexOrphan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffIndexOrphan.Location = new System.Drawing.Point(17, 61);
            this.chkImptDiffIndexOrphan.Name = "chkImptDiffIndexOrphan";
            this.chkImptDiffIndexOrphan.Size = new System.Drawing.Size(93, 18);
            this.chkImptDiffIndexOrphan.TabIndex = 13;
            this.chkImptDiffIndexOrphan.Text = "orphan (o)";
            this.chkImptDiffIndexOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffIndexOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadIndexes);
            // 
            // chkImportantDiffIndex
            // 
            this.chkImportantDiffIndex.AutoSize = true;
            this.chkImportantDiffIndex.Location = new System.Drawing.Point(10, 10);
            this.chkImportantDiffIndex.Name = "chkImportantDiffIndex";
            this.chkImportantDiffIndex.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffIndex.TabIndex = 2;
            this.chkImportantDiffIndex.Text = "only important differences";
            this.chkImportantDiffIndex.UseVisualStyleBackColor = true;
            this.chkImportantDiffIndex.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadIndexes);
            // 
            // btnFilterIndex
            // 
            this.btnFilterIndex.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterIndex.Image")));
            this.btnFilterIndex.Location = new System.Drawing.Point(230, 74);
            this.btnFilterIndex.Name = "btnFilterIndex";
            this.btnFilterIndex.Size = new System.Drawing.Size(23, 23);
            this.btnFilterIndex.TabIndex = 5;
            this.btnFilterIndex.UseVisualStyleBackColor = true;
            this.btnFilterIndex.Click += new System.EventHandler(this.Handle_btnFilterIndex_Click);
            // 
            // txtFilterIndex
            // 
            this.txtFilterIndex.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.txtFilterIndex.Location = new System.Drawing.Point(10, 75);
            this.txtFilterIndex.Name = "txtFilterIndex";
            this.txtFilterIndex.Size = new System.Drawing.Size(220, 23);
            this.txtFilterIndex.TabIndex = 3;
            // 
            // btnFilterIndexClear
            // 
            this.btnFilterIndexClear.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterIndexClear.Image")));
            this.btnFilterIndexClear.Location = new System.Drawing.Point(254, 74);
            this.btnFilterIndexClear.Name = "btnFilterIndexClear";
            this.btnFilterIndexClear.Size = new System.Drawing.Size(23, 23);
            this.btnFilterIndexClear.TabIndex = 6;
            this.btnFilterIndexClear.UseVisualStyleBackColor = true;
            this.btnFilterIndexClear.Click += new System.EventHandler(this.Handle_btnFilterIndexClear_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "table name filter";
            // 
            // tpgMainForeignKeys
            // 
            this.tpgMainForeignKeys.Controls.Add(this.pnlResultForeignKeyHeader);
            this.tpgMainForeignKeys.Location = new System.Drawing.Point(4, 23);
            this.tpgMainForeignKeys.Name = "tpgMainForeignKeys";
            this.tpgMainForeignKeys.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainForeignKeys.TabIndex = 1;
            this.tpgMainForeignKeys.Text = "foreign keys";
            this.tpgMainForeignKeys.ToolTipText = "foreign key comparison results";
            this.tpgMainForeignKeys.UseVisualStyleBackColor = true;
            // 
            // pnlResultForeignKeyHeader
            // 
            this.pnlResultForeignKeyHeader.Controls.Add(this.grpImportantForeignKeyDifferences);
            this.pnlResultForeignKeyHeader.Controls.Add(this.chkImportantDiffForeignKey);
            this.pnlResultForeignKeyHeader.Controls.Add(this.btnFilterForeignKey);
            this.pnlResultForeignKeyHeader.Controls.Add(this.txtFilterForeignKey);
            this.pnlResultForeignKeyHeader.Controls.Add(this.btnFilterForeignKeyClear);
            this.pnlResultForeignKeyHeader.Controls.Add(this.label10);
            this.pnlResultForeignKeyHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResultForeignKeyHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlResultForeignKeyHeader.Name = "pnlResultForeignKeyHeader";
            this.pnlResultForeignKeyHeader.Size = new System.Drawing.Size(1001, 107);
            this.pnlResultForeignKeyHeader.TabIndex = 2;
            // 
            // grpImportantForeignKeyDifferences
            // 
            this.grpImportantForeignKeyDifferences.Controls.Add(this.chkImptDiffForeignKeyName);
            this.grpImportantForeignKeyDifferences.Controls.Add(this.chkImptDiffForeignKeyOrphan);
            this.grpImportantForeignKeyDifferences.Location = new System.Drawing.Point(320, 10);
            this.grpImportantForeignKeyDifferences.Name = "grpImportantForeignKeyDifferences";
            this.grpImportantForeignKeyDifferences.Size = new System.Drawing.Size(300, 88);
            this.grpImportantForeignKeyDifferences.TabIndex = 20;
            this.grpImportantForeignKeyDifferences.TabStop = false;
            this.grpImportantForeignKeyDifferences.Text = " important foreign key differences";
            // 
            // chkImptDiffForeignKeyName
            // 
            this.chkImptDiffForeignKeyName.AutoSize = true;
            this.chkImptDiffForeignKeyName.Checked = true;
            this.chkImptDiffForeignKeyName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffForeignKeyName.Location = new System.Drawing.Point(17, 21);
            this.chkImptDiffForeignKeyName.Name = "chkImptDiffForeignKeyName";
            this.chkImptDiffForeignKeyName.Size = new System.Drawing.Size(157, 18);
            this.chkImptDiffForeignKeyName.TabIndex = 9;
            this.chkImptDiffForeignKeyName.Text = "foreign key name (n)";
            this.chkImptDiffForeignKeyName.UseVisualStyleBackColor = true;
            this.chkImptDiffForeignKeyName.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadForeignKeys);
            // 
            // chkImptDiffForeignKeyOrphan
            // 
            this.chkImptDiffForeignKeyOrphan.AutoSize = true;
            this.chkImptDiffForeignKeyOrphan.Checked = true;
            this.chkImptDiffForeignKeyOrphan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffForeignKeyOrphan.Location = new System.Drawing.Point(17, 41);
            this.chkImptDiffForeignKeyOrphan.Name = "chkImptDiffForeignKeyOrphan";
            this.chkImptDiffForeignKeyOrphan.Size = new System.Drawing.Size(93, 18);
            this.chkImptDiffForeignKeyOrphan.TabIndex = 13;
            this.chkImptDiffForeignKeyOrphan.Text = "orphan (o)";
            this.chkImptDiffForeignKeyOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffForeignKeyOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadForeignKeys);
            // 
            // chkImportantDiffForeignKey
            // 
            this.chkImportantDiffForeignKey.AutoSize = true;
            this.chkImportantDiffForeignKey.Location = new System.Drawing.Point(10, 10);
            this.chkImportantDiffForeignKey.Name = "chkImportantDiffForeignKey";
            this.chkImportantDiffForeignKey.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffForeignKey.TabIndex = 14;
            this.chkImportantDiffForeignKey.Text = "only important differences";
            this.chkImportantDiffForeignKey.UseVisualStyleBackColor = true;
            this.chkImportantDiffForeignKey.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadForeignKeys);
            // 
            // btnFilterForeignKey
            // 
            this.btnFilterForeignKey.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterForeignKey.Image")));
            this.btnFilterForeignKey.Location = new System.Drawing.Point(230, 74);
            this.btnFilterForeignKey.Name = "btnFilterForeignKey";
            this.btnFilterForeignKey.Size = new System.Drawing.Size(23, 23);
            this.btnFilterForeignKey.TabIndex = 16;
            this.btnFilterForeignKey.UseVisualStyleBackColor = true;
            this.btnFilterForeignKey.Click += new System.EventHandler(this.Handle_btnFilterForeignKey_Click);
            // 
            // txtFilterForeignKey
            // 
            this.txtFilterForeignKey.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.txtFilterForeignKey.Location = new System.Drawing.Point(10, 75);
            this.txtFilterForeignKey.Name = "txtFilterForeignKey";
            this.txtFilterForeignKey.Size = new System.Drawing.Size(220, 23);
            this.txtFilterForeignKey.TabIndex = 15;
            // 
            // btnFilterForeignKeyClear
            // 
            this.btnFilterForeignKeyClear.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterForeignKeyClear.Image")));
            this.btnFilterForeignKeyClear.Location = new System.Drawing.Point(254, 74);
            this.btnFilterForeignKeyClear.Name = "btnFilterForeignKeyClear";
            this.btnFilterForeignKeyClear.Size = new System.Drawing.Size(23, 23);
            this.btnFilterForeignKeyClear.TabIndex = 17;
            this.btnFilterForeignKeyClear.UseVisualStyleBackColor = true;
            this.btnFilterForeignKeyClear.Click += new System.EventHandler(this.Handle_btnFilterForeignKeyClear_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(152, 14);
            this.label10.TabIndex = 18;
            this.label10.Text = "constrained name filter";
            // 
            // tpgMainCheckConstraints
            // 
            this.tpgMainCheckConstraints.Controls.Add(this.label4);
            this.tpgMainCheckConstraints.Location = new System.Drawing.Point(4, 23);
            this.tpgMainCheckConstraints.Name = "tpgMainCheckConstraints";
            this.tpgMainCheckConstraints.Padding = new System.Windows.Forms.Padding(3);
            this.tpgMainCheckConstraints.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainCheckConstraints.TabIndex = 7;
            this.tpgMainCheckConstraints.Text = "check constraints";
            this.tpgMainCheckConstraints.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(218, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(408, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "CHECK CONSTRAINT COMPARISONS ARE NOT YET IMPLEMENTED";
            // 
            // tpgMainStoredProcDefs
            // 
            this.tpgMainStoredProcDefs.Controls.Add(this.tbrResultsStoredProc);
            this.tpgMainStoredProcDefs.Controls.Add(this.pnlResultStoredProcHeader);
            this.tpgMainStoredProcDefs.Location = new System.Drawing.Point(4, 23);
            this.tpgMainStoredProcDefs.Name = "tpgMainStoredProcDefs";
            this.tpgMainStoredProcDefs.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainStoredProcDefs.TabIndex = 3;
            this.tpgMainStoredProcDefs.Text = "stored proc definitions";
            this.tpgMainStoredProcDefs.ToolTipText = "stored procedure definition comparison results";
            this.tpgMainStoredProcDefs.UseVisualStyleBackColor = true;
            // 
            // tbrResultsStoredProc
            // 
            this.tbrResultsStoredProc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStoredProcCompare,
            this.tsbStoredProcCompare2});
            this.tbrResultsStoredProc.Location = new System.Drawing.Point(0, 107);
            this.tbrResultsStoredProc.Name = "tbrResultsStoredProc";
            this.tbrResultsStoredProc.Size = new System.Drawing.Size(1001, 25);
            this.tbrResultsStoredProc.TabIndex = 4;
            this.tbrResultsStoredProc.Text = "toolStrip1";
            // 
            // tsbStoredProcCompare
            // 
            this.tsbStoredProcCompare.Image = global::dbAnalyst.Properties.Resources.CompareData;
            this.tsbStoredProcCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStoredProcCompare.Name = "tsbStoredProcCompare";
            this.tsbStoredProcCompare.Size = new System.Drawing.Size(118, 22);
            this.tsbStoredProcCompare.Text = "compare raw text";
            this.tsbStoredProcCompare.ToolTipText = "Compare selected cells (raw text)";
            this.tsbStoredProcCompare.Click += new System.EventHandler(this.Handle_tsbStoredProcCompare_Click);
            // 
            // tsbStoredProcCompare2
            // 
            this.tsbStoredProcCompare2.Image = global::dbAnalyst.Properties.Resources.CompareData;
            this.tsbStoredProcCompare2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStoredProcCompare2.Name = "tsbStoredProcCompare2";
            this.tsbStoredProcCompare2.Size = new System.Drawing.Size(158, 22);
            this.tsbStoredProcCompare2.Text = "compare conformed text";
            this.tsbStoredProcCompare2.ToolTipText = "Compare selected cells (conformed text)";
            this.tsbStoredProcCompare2.Click += new System.EventHandler(this.Handle_tsbStoredProcCompare_Click);
            // 
            // pnlResultStoredProcHeader
            // 
            this.pnlResultStoredProcHeader.Controls.Add(this.grpImportantStoredProcedureDifferences);
            this.pnlResultStoredProcHeader.Controls.Add(this.chkImportantDiffStoredProc);
            this.pnlResultStoredProcHeader.Controls.Add(this.btnFilterStoredProc);
            this.pnlResultStoredProcHeader.Controls.Add(this.txtFilterStoredProc);
            this.pnlResultStoredProcHeader.Controls.Add(this.btnFilterStoredProcClear);
            this.pnlResultStoredProcHeader.Controls.Add(this.label7);
            this.pnlResultStoredProcHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlResultStoredProcHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlResultStoredProcHeader.Name = "pnlResultStoredProcHeader";
            this.pnlResultStoredProcHeader.Size = new System.Drawing.Size(1001, 107);
            this.pnlResultStoredProcHeader.TabIndex = 3;
            // 
            // grpImportantStoredProcedureDifferences
            // 
            this.grpImportantStoredProcedureDifferences.Controls.Add(this.chkImptDiffStoredProcTextFormatting);
            this.grpImportantStoredProcedureDifferences.Controls.Add(this.chkImptDiffStoredProcOrphan);
            this.grpImportantStoredProcedureDifferences.Controls.Add(this.chkImptDiffStoredProcTextCase);
            this.grpImportantStoredProcedureDifferences.Location = new System.Drawing.Point(320, 10);
            this.grpImportantStoredProcedureDifferences.Name = "grpImportantStoredProcedureDifferences";
            this.grpImportantStoredProcedureDifferences.Size = new System.Drawing.Size(300, 88);
            this.grpImportantStoredProcedureDifferences.TabIndex = 5;
            this.grpImportantStoredProcedureDifferences.TabStop = false;
            this.grpImportantStoredProcedureDifferences.Text = " important stored procedure differences";
            // 
            // chkImptDiffStoredProcTextFormatting
            // 
            this.chkImptDiffStoredProcTextFormatting.AutoSize = true;
            this.chkImptDiffStoredProcTextFormatting.Checked = true;
            this.chkImptDiffStoredProcTextFormatting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffStoredProcTextFormatting.Location = new System.Drawing.Point(17, 42);
            this.chkImptDiffStoredProcTextFormatting.Name = "chkImptDiffStoredProcTextFormatting";
            this.chkImptDiffStoredProcTextFormatting.Size = new System.Drawing.Size(144, 18);
            this.chkImptDiffStoredProcTextFormatting.TabIndex = 1;
            this.chkImptDiffStoredProcTextFormatting.Text = "text formatting (~)";
            this.chkImptDiffStoredProcTextFormatting.UseVisualStyleBackColor = true;
            this.chkImptDiffStoredProcTextFormatting.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadStoredProcedures);
            // 
            // chkImptDiffStoredProcOrphan
            // 
            this.chkImptDiffStoredProcOrphan.AutoSize = true;
            this.chkImptDiffStoredProcOrphan.Location = new System.Drawing.Point(17, 64);
            this.chkImptDiffStoredProcOrphan.Name = "chkImptDiffStoredProcOrphan";
            this.chkImptDiffStoredProcOrphan.Size = new System.Drawing.Size(93, 18);
            this.chkImptDiffStoredProcOrphan.TabIndex = 2;
            this.chkImptDiffStoredProcOrphan.Text = "orphan (o)";
            this.chkImptDiffStoredProcOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffStoredProcOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadStoredProcedures);
            // 
            // chkImptDiffStoredProcTextCase
            // 
            this.chkImptDiffStoredProcTextCase.AutoSize = true;
            this.chkImptDiffStoredProcTextCase.Checked = true;
            this.chkImptDiffStoredProcTextCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffStoredProcTextCase.Location = new System.Drawing.Point(17, 21);
            this.chkImptDiffStoredProcTextCase.Name = "chkImptDiffStoredProcTextCase";
            this.chkImptDiffStoredProcTextCase.Size = new System.Drawing.Size(104, 18);
            this.chkImptDiffStoredProcTextCase.TabIndex = 0;
            this.chkImptDiffStoredProcTextCase.Text = "text case (c)";
            this.chkImptDiffStoredProcTextCase.UseVisualStyleBackColor = true;
            this.chkImptDiffStoredProcTextCase.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadStoredProcedures);
            // 
            // chkImportantDiffStoredProc
            // 
            this.chkImportantDiffStoredProc.AutoSize = true;
            this.chkImportantDiffStoredProc.Location = new System.Drawing.Point(10, 10);
            this.chkImportantDiffStoredProc.Name = "chkImportantDiffStoredProc";
            this.chkImportantDiffStoredProc.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffStoredProc.TabIndex = 0;
            this.chkImportantDiffStoredProc.Text = "only important differences";
            this.chkImportantDiffStoredProc.UseVisualStyleBackColor = true;
            this.chkImportantDiffStoredProc.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadStoredProcedures);
            // 
            // btnFilterStoredProc
            // 
            this.btnFilterStoredProc.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterStoredProc.Image")));
            this.btnFilterStoredProc.Location = new System.Drawing.Point(230, 74);
            this.btnFilterStoredProc.Name = "btnFilterStoredProc";
            this.btnFilterStoredProc.Size = new System.Drawing.Size(23, 23);
            this.btnFilterStoredProc.TabIndex = 3;
            this.btnFilterStoredProc.UseVisualStyleBackColor = true;
            this.btnFilterStoredProc.Click += new System.EventHandler(this.Handle_btnFilterStoredProc_Click);
            // 
            // txtFilterStoredProc
            // 
            this.txtFilterStoredProc.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.txtFilterStoredProc.Location = new System.Drawing.Point(10, 75);
            this.txtFilterStoredProc.Name = "txtFilterStoredProc";
            this.txtFilterStoredProc.Size = new System.Drawing.Size(220, 23);
            this.txtFilterStoredProc.TabIndex = 2;
            // 
            // btnFilterStoredProcClear
            // 
            this.btnFilterStoredProcClear.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterStoredProcClear.Image")));
            this.btnFilterStoredProcClear.Location = new System.Drawing.Point(254, 74);
            this.btnFilterStoredProcClear.Name = "btnFilterStoredProcClear";
            this.btnFilterStoredProcClear.Size = new System.Drawing.Size(23, 23);
            this.btnFilterStoredProcClear.TabIndex = 4;
            this.btnFilterStoredProcClear.UseVisualStyleBackColor = true;
            this.btnFilterStoredProcClear.Click += new System.EventHandler(this.Handle_btnFilterStoredProcClear_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(187, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "stored procedure name filter";
            // 
            // tpgMainViewDefs
            // 
            this.tpgMainViewDefs.Controls.Add(this.tbrResultsViewDef);
            this.tpgMainViewDefs.Controls.Add(this.panel1);
            this.tpgMainViewDefs.Location = new System.Drawing.Point(4, 23);
            this.tpgMainViewDefs.Name = "tpgMainViewDefs";
            this.tpgMainViewDefs.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainViewDefs.TabIndex = 4;
            this.tpgMainViewDefs.Text = "view definitions";
            this.tpgMainViewDefs.ToolTipText = "view definition comparison results";
            this.tpgMainViewDefs.UseVisualStyleBackColor = true;
            // 
            // tbrResultsViewDef
            // 
            this.tbrResultsViewDef.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbViewDefCompare,
            this.tsbViewDefCompare2});
            this.tbrResultsViewDef.Location = new System.Drawing.Point(0, 107);
            this.tbrResultsViewDef.Name = "tbrResultsViewDef";
            this.tbrResultsViewDef.Size = new System.Drawing.Size(1001, 25);
            this.tbrResultsViewDef.TabIndex = 5;
            this.tbrResultsViewDef.Text = "toolStrip1";
            // 
            // tsbViewDefCompare
            // 
            this.tsbViewDefCompare.Image = global::dbAnalyst.Properties.Resources.CompareData;
            this.tsbViewDefCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewDefCompare.Name = "tsbViewDefCompare";
            this.tsbViewDefCompare.Size = new System.Drawing.Size(118, 22);
            this.tsbViewDefCompare.Text = "compare raw text";
            this.tsbViewDefCompare.ToolTipText = "Compare selected cells (raw text)";
            this.tsbViewDefCompare.Click += new System.EventHandler(this.Handle_tsbViewDefCompare_Click);
            // 
            // tsbViewDefCompare2
            // 
            this.tsbViewDefCompare2.Image = global::dbAnalyst.Properties.Resources.CompareData;
            this.tsbViewDefCompare2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewDefCompare2.Name = "tsbViewDefCompare2";
            this.tsbViewDefCompare2.Size = new System.Drawing.Size(158, 22);
            this.tsbViewDefCompare2.Text = "compare conformed text";
            this.tsbViewDefCompare2.ToolTipText = "Compare selected cells (conformed text)";
            this.tsbViewDefCompare2.Click += new System.EventHandler(this.Handle_tsbViewDefCompare_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkImportantDiffViewDef);
            this.panel1.Controls.Add(this.btnFilterViewDef);
            this.panel1.Controls.Add(this.txtFilterViewDef);
            this.panel1.Controls.Add(this.btnFilterViewDefClear);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1001, 107);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkImptDiffViewDefTextFormatting);
            this.groupBox1.Controls.Add(this.chkImptDiffViewDefOrphan);
            this.groupBox1.Controls.Add(this.chkImptDiffViewDefTextCase);
            this.groupBox1.Location = new System.Drawing.Point(320, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 88);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " important view definition differences";
            // 
            // chkImptDiffViewDefTextFormatting
            // 
            this.chkImptDiffViewDefTextFormatting.AutoSize = true;
            this.chkImptDiffViewDefTextFormatting.Checked = true;
            this.chkImptDiffViewDefTextFormatting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffViewDefTextFormatting.Location = new System.Drawing.Point(17, 42);
            this.chkImptDiffViewDefTextFormatting.Name = "chkImptDiffViewDefTextFormatting";
            this.chkImptDiffViewDefTextFormatting.Size = new System.Drawing.Size(144, 18);
            this.chkImptDiffViewDefTextFormatting.TabIndex = 3;
            this.chkImptDiffViewDefTextFormatting.Text = "text formatting (~)";
            this.chkImptDiffViewDefTextFormatting.UseVisualStyleBackColor = true;
            this.chkImptDiffViewDefTextFormatting.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadViewDefinitions);
            // 
            // chkImptDiffViewDefOrphan
            // 
            this.chkImptDiffViewDefOrphan.AutoSize = true;
            this.chkImptDiffViewDefOrphan.Location = new System.Drawing.Point(17, 64);
            this.chkImptDiffViewDefOrphan.Name = "chkImptDiffViewDefOrphan";
            this.chkImptDiffViewDefOrphan.Size = new System.Drawing.Size(93, 18);
            this.chkImptDiffViewDefOrphan.TabIndex = 2;
            this.chkImptDiffViewDefOrphan.Text = "orphan (o)";
            this.chkImptDiffViewDefOrphan.UseVisualStyleBackColor = true;
            this.chkImptDiffViewDefOrphan.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadViewDefinitions);
            // 
            // chkImptDiffViewDefTextCase
            // 
            this.chkImptDiffViewDefTextCase.AutoSize = true;
            this.chkImptDiffViewDefTextCase.Checked = true;
            this.chkImptDiffViewDefTextCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImptDiffViewDefTextCase.Location = new System.Drawing.Point(17, 21);
            this.chkImptDiffViewDefTextCase.Name = "chkImptDiffViewDefTextCase";
            this.chkImptDiffViewDefTextCase.Size = new System.Drawing.Size(104, 18);
            this.chkImptDiffViewDefTextCase.TabIndex = 0;
            this.chkImptDiffViewDefTextCase.Text = "text case (c)";
            this.chkImptDiffViewDefTextCase.UseVisualStyleBackColor = true;
            this.chkImptDiffViewDefTextCase.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadViewDefinitions);
            // 
            // chkImportantDiffViewDef
            // 
            this.chkImportantDiffViewDef.AutoSize = true;
            this.chkImportantDiffViewDef.Location = new System.Drawing.Point(10, 10);
            this.chkImportantDiffViewDef.Name = "chkImportantDiffViewDef";
            this.chkImportantDiffViewDef.Size = new System.Drawing.Size(190, 18);
            this.chkImportantDiffViewDef.TabIndex = 0;
            this.chkImportantDiffViewDef.Text = "only important differences";
            this.chkImportantDiffViewDef.UseVisualStyleBackColor = true;
            this.chkImportantDiffViewDef.CheckedChanged += new System.EventHandler(this.Handle_ResultsLoadViewDefinitions);
            // 
            // btnFilterViewDef
            // 
            this.btnFilterViewDef.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterViewDef.Image")));
            this.btnFilterViewDef.Location = new System.Drawing.Point(230, 74);
            this.btnFilterViewDef.Name = "btnFilterViewDef";
            this.btnFilterViewDef.Size = new System.Drawing.Size(23, 23);
            this.btnFilterViewDef.TabIndex = 3;
            this.btnFilterViewDef.UseVisualStyleBackColor = true;
            this.btnFilterViewDef.Click += new System.EventHandler(this.Handle_btnFilterViewDef_Click);
            // 
            // txtFilterViewDef
            // 
            this.txtFilterViewDef.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.txtFilterViewDef.Location = new System.Drawing.Point(10, 75);
            this.txtFilterViewDef.Name = "txtFilterViewDef";
            this.txtFilterViewDef.Size = new System.Drawing.Size(220, 23);
            this.txtFilterViewDef.TabIndex = 2;
            // 
            // btnFilterViewDefClear
            // 
            this.btnFilterViewDefClear.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterViewDefClear.Image")));
            this.btnFilterViewDefClear.Location = new System.Drawing.Point(254, 74);
            this.btnFilterViewDefClear.Name = "btnFilterViewDefClear";
            this.btnFilterViewDefClear.Size = new System.Drawing.Size(23, 23);
            this.btnFilterViewDefClear.TabIndex = 4;
            this.btnFilterViewDefClear.UseVisualStyleBackColor = true;
            this.btnFilterViewDefClear.Click += new System.EventHandler(this.Handle_btnFilterViewDefClear_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(169, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "view definition name filter";
            // 
            // tpgMainConnectionLibrary
            // 
            this.tpgMainConnectionLibrary.Controls.Add(this.tabConnectionLibrary);
            this.tpgMainConnectionLibrary.Location = new System.Drawing.Point(4, 23);
            this.tpgMainConnectionLibrary.Name = "tpgMainConnectionLibrary";
            this.tpgMainConnectionLibrary.Size = new System.Drawing.Size(1001, 637);
            this.tpgMainConnectionLibrary.TabIndex = 8;
            this.tpgMainConnectionLibrary.Text = "connection library";
            this.tpgMainConnectionLibrary.UseVisualStyleBackColor = true;
            // 
            // tabConnectionLibrary
            // 
            this.tabConnectionLibrary.Controls.Add(this.tpgConnectionLibrarySQLServer);
            this.tabConnectionLibrary.Controls.Add(this.tpgConnectionLibrarySnowflake);
            this.tabConnectionLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConnectionLibrary.Location = new System.Drawing.Point(0, 0);
            this.tabConnectionLibrary.Name = "tabConnectionLibrary";
            this.tabConnectionLibrary.SelectedIndex = 0;
            this.tabConnectionLibrary.Size = new System.Drawing.Size(1001, 637);
            this.tabConnectionLibrary.TabIndex = 0;
            // 
            // tpgConnectionLibrarySQLServer
            // 
            this.tpgConnectionLibrarySQLServer.Controls.Add(this.rtbSQLServerConnections);
            this.tpgConnectionLibrarySQLServer.Location = new System.Drawing.Point(4, 23);
            this.tpgConnectionLibrarySQLServer.Name = "tpgConnectionLibrarySQLServer";
            this.tpgConnectionLibrarySQLServer.Padding = new System.Windows.Forms.Padding(3);
            this.tpgConnectionLibrarySQLServer.Size = new System.Drawing.Size(993, 610);
            this.tpgConnectionLibrarySQLServer.TabIndex = 0;
            this.tpgConnectionLibrarySQLServer.Text = "sql server";
            this.tpgConnectionLibrarySQLServer.UseVisualStyleBackColor = true;
            // 
            // tpgConnectionLibrarySnowflake
            // 
            this.tpgConnectionLibrarySnowflake.Controls.Add(this.rtbSnowflakeConnections);
            this.tpgConnectionLibrarySnowflake.Location = new System.Drawing.Point(4, 23);
            this.tpgConnectionLibrarySnowflake.Name = "tpgConnectionLibrarySnowflake";
            this.tpgConnectionLibrarySnowflake.Padding = new System.Windows.Forms.Padding(3);
            this.tpgConnectionLibrarySnowflake.Size = new System.Drawing.Size(993, 610);
            this.tpgConnectionLibrarySnowflake.TabIndex = 1;
            this.tpgConnectionLibrarySnowflake.Text = "snowflake";
            this.tpgConnectionLibrarySnowflake.UseVisualStyleBackColor = true;
            // 
            // rtbSQLServerConnections
            // 
            this.rtbSQLServerConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSQLServerConnections.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSQLServerConnections.Location = new System.Drawing.Point(3, 3);
            this.rtbSQLServerConnections.Name = "rtbSQLServerConnections";
            this.rtbSQLServerConnections.Size = new System.Drawing.Size(987, 604);
            this.rtbSQLServerConnections.TabIndex = 0;
            this.rtbSQLServerConnections.Text = resources.GetString("rtbSQLServerConnections.Text");
            this.rtbSQLServerConnections.WordWrap = false;
            // 
            // rtbSnowflakeConnections
            // 
            this.rtbSnowflakeConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSnowflakeConnections.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSnowflakeConnections.Location = new System.Drawing.Point(3, 3);
            this.rtbSnowflakeConnections.Name = "rtbSnowflakeConnections";
            this.rtbSnowflakeConnections.Size = new System.Drawing.Size(987, 604);
            this.rtbSnowflakeConnections.TabIndex = 1;
            this.rtbSnowflakeConnections.Text = "";
            this.rtbSnowflakeConnections.WordWrap = false;
            // 
            // cboDatabaseType
            // 
            this.cboDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDatabaseType.FormattingEnabled = true;
            this.cboDatabaseType.Items.AddRange(new object[] {
            "SQL Server",
            "Snowflake"});
            this.cboDatabaseType.Location = new System.Drawing.Point(145, 12);
            this.cboDatabaseType.Name = "cboDatabaseType";
            this.cboDatabaseType.Size = new System.Drawing.Size(217, 22);
            this.cboDatabaseType.TabIndex = 35;
            this.cboDatabaseType.SelectedIndexChanged += new System.EventHandler(this.cboDatabaseType_SelectedIndexChanged);
            // 
            // lblDatabaseType
            // 
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(5, 15);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.Size = new System.Drawing.Size(99, 14);
            this.lblDatabaseType.TabIndex = 36;
            this.lblDatabaseType.Text = "database type";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 710);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.sbrApp);
            this.Controls.Add(this.mnuApp);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.Text = "dbAnalyst";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.Handle_frmMain_Load);
            this.Shown += new System.EventHandler(this.Handle_frmMain_Shown);
            this.Resize += new System.EventHandler(this.Handle_frmMain_Resize);
            this.sbrApp.ResumeLayout(false);
            this.sbrApp.PerformLayout();
            this.mnuApp.ResumeLayout(false);
            this.mnuApp.PerformLayout();
            this.pnlStructureConfigureDbsRight.ResumeLayout(false);
            this.pnlStructureConfigureDbsRightTop.ResumeLayout(false);
            this.pnlStructureConfigureDbsRightTop.PerformLayout();
            this.pnlStructureConfigureDbsCenter.ResumeLayout(false);
            this.pnlStructureConfigureDbsLeft.ResumeLayout(false);
            this.pnlStructureConfigureDbsLeftTop.ResumeLayout(false);
            this.pnlStructureConfigureDbsLeftTop.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tpgMainSelectDbs.ResumeLayout(false);
            this.tpgMainTableViewColumns.ResumeLayout(false);
            this.pnlColumnsDetail.ResumeLayout(false);
            this.pnlColumnsDetailHeader.ResumeLayout(false);
            this.pnlColumnsDetailHeader.PerformLayout();
            this.pnlColumnsMaster.ResumeLayout(false);
            this.pnlColumnsHeader.ResumeLayout(false);
            this.pnlColumnsHeader.PerformLayout();
            this.grpImptDiffColumn.ResumeLayout(false);
            this.grpImptDiffColumn.PerformLayout();
            this.tpgMainIndexes.ResumeLayout(false);
            this.pnlResultsIndexHeader.ResumeLayout(false);
            this.pnlResultsIndexHeader.PerformLayout();
            this.grpImportantIndexDifferences.ResumeLayout(false);
            this.grpImportantIndexDifferences.PerformLayout();
            this.tpgMainForeignKeys.ResumeLayout(false);
            this.pnlResultForeignKeyHeader.ResumeLayout(false);
            this.pnlResultForeignKeyHeader.PerformLayout();
            this.grpImportantForeignKeyDifferences.ResumeLayout(false);
            this.grpImportantForeignKeyDifferences.PerformLayout();
            this.tpgMainCheckConstraints.ResumeLayout(false);
            this.tpgMainCheckConstraints.PerformLayout();
            this.tpgMainStoredProcDefs.ResumeLayout(false);
            this.tpgMainStoredProcDefs.PerformLayout();
            this.tbrResultsStoredProc.ResumeLayout(false);
            this.tbrResultsStoredProc.PerformLayout();
            this.pnlResultStoredProcHeader.ResumeLayout(false);
            this.pnlResultStoredProcHeader.PerformLayout();
            this.grpImportantStoredProcedureDifferences.ResumeLayout(false);
            this.grpImportantStoredProcedureDifferences.PerformLayout();
            this.tpgMainViewDefs.ResumeLayout(false);
            this.tpgMainViewDefs.PerformLayout();
            this.tbrResultsViewDef.ResumeLayout(false);
            this.tbrResultsViewDef.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpgMainConnectionLibrary.ResumeLayout(false);
            this.tabConnectionLibrary.ResumeLayout(false);
            this.tpgConnectionLibrarySQLServer.ResumeLayout(false);
            this.tpgConnectionLibrarySnowflake.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region General WinForm Controls

        private StatusStrip sbrApp;
        private ToolStripStatusLabel tsslStatus;
        private ToolStripMenuItem tsmiFile;
        private MenuStrip mnuApp;
        private TextBox txtStructureConfigAvailableDatabasesFilter;
        private Button btnStructureConfigUnselectDb;
        private Button btnStructureConfigSelectDb;
        private ListView lvwStructureConfigAvailableDatabases;
        private Panel pnlColumnsDetail;
        private Panel pnlColumnsMaster;
        private Panel pnlColumnsDetailHeader;
        private Label lblColumnsDetailHeader;
        private CheckBox chkImportantDiffColumn2;
        private Panel pnlColumnsHeader;
        private CheckBox chkImportantDiffColumn;
        private ColumnHeader colHeaderDatabaseLeft;
        private ListView lvwStructureConfigSelectedDatabases;
        private ColumnHeader colHeaderDatabaseRight;
        private ColumnHeader colHeaderNumberRight;
        private ColumnHeader colHeaderNumberLeft;
        private TextBox txtFilterColumn;
        private Button btnFilterColumn;
        private Button btnFilterColumnClear;        
        private Button btnStructureConfigAvailableDatabasesFilterClear;
        private Button btnStructureConfigAvailableDatabasesFilterApply;
        private Button btnStructureConfigUnselectAllDb;
        private Panel pnlStructureConfigureDbsCenter;
        private Panel pnlStructureConfigureDbsRight;
        private Panel pnlStructureConfigureDbsLeft;
        private Panel pnlStructureConfigureDbsRightTop;
        private Panel pnlStructureConfigureDbsLeftTop;
        private ToolStripMenuItem tsmiFileExit;
        private CheckBox chkColumnsIncludeTables;
        private CheckBox chkColumnsIncludeViews;        
        private CheckBox chkImptDiffColumnNullable;
        private CheckBox chkImptDiffColumnColOrder;
        private CheckBox chkImptDiffColumnDefault;
        private CheckBox chkImptDiffColumnDataType;
        private CheckBox chkImptDiffColumnOrphan;
        private Label label2;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiHelpAbout;
        private ToolStripMenuItem tsmiHelpHelp;
        private Label label3;
        private TabControl tabMain;
        private TabPage tpgMainTableViewColumns;
        private Splitter splStructureResultsMaster;
        private TabPage tpgMainForeignKeys;
        private TabPage tpgMainIndexes;
        private TabPage tpgMainStoredProcDefs;
        private Panel pnlResultsIndexHeader;
        private Label label5;
        private CheckBox chkImptDiffIndexOrphan;
        private CheckBox chkImptDiffIndexName;
        private CheckBox chkImportantDiffIndex;
        private Button btnFilterIndex;
        private TextBox txtFilterIndex;
        private Button btnFilterIndexClear;
        private Panel pnlResultForeignKeyHeader;
        private CheckBox chkImptDiffForeignKeyOrphan;
        private CheckBox chkImptDiffForeignKeyName;
        private Panel pnlResultStoredProcHeader;
        private CheckBox chkImptDiffStoredProcOrphan;
        private CheckBox chkImptDiffStoredProcTextCase;
        private GroupBox grpImptDiffColumn;
        private GroupBox grpImportantIndexDifferences;
        private GroupBox grpImportantForeignKeyDifferences;
        private Label label10;
        private CheckBox chkImportantDiffForeignKey;
        private Button btnFilterForeignKey;
        private TextBox txtFilterForeignKey;
        private Button btnFilterForeignKeyClear;
        private GroupBox grpImportantStoredProcedureDifferences;
        private Label label7;
        private CheckBox chkImportantDiffStoredProc;
        private Button btnFilterStoredProc;
        private TextBox txtFilterStoredProc;
        private Button btnFilterStoredProcClear;
        private CheckBox chkImptDiffIndexProperty;
        private ToolStrip tbrResultsStoredProc;
        private ToolStripButton tsbStoredProcCompare;
        private TabPage tpgMainViewDefs;
        private ToolStrip tbrResultsViewDef;
        private ToolStripButton tsbViewDefCompare;
        private Panel panel1;
        private GroupBox groupBox1;
        private CheckBox chkImptDiffViewDefOrphan;
        private CheckBox chkImptDiffViewDefTextCase;
        private CheckBox chkImportantDiffViewDef;
        private Button btnFilterViewDef;
        private TextBox txtFilterViewDef;
        private Button btnFilterViewDefClear;
        private Label label6;
        private ToolStripButton tsbViewDefCompare2;
        private ToolStripButton tsbStoredProcCompare2;
        private Label label9;
        private Button btnStart;
        private TabPage tpgMainSelectDbs;
        private Splitter splitter1;
        private Label label1;
        private ToolStripMenuItem tsmiTools;
        private ToolStripMenuItem tsmiToolsOptions;
        private CheckBox chkImptDiffTableOrphan;
        private TabPage tpgMainCheckConstraints;
        private Label label4;
        private CheckBox chkImptDiffStoredProcTextFormatting;
        private CheckBox chkImptDiffViewDefTextFormatting;
        private TabPage tpgMainConnectionLibrary;
        private TabControl tabConnectionLibrary;
        private TabPage tpgConnectionLibrarySQLServer;
        private RichTextBox rtbSQLServerConnections;
        private TabPage tpgConnectionLibrarySnowflake;
        private RichTextBox rtbSnowflakeConnections;
        private ComboBox cboDatabaseType;
        private Label lblDatabaseType;
        #endregion

        #endregion  
    }
}
