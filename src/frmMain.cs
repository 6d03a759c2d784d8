/*
 * Runs the main window of a database structure comparison. Connection lines typed into two library
 * text boxes, one per database type, are parsed into a grouped list of available databases. The
 * user moves entries into a selected list, and Start builds a clsStructureComparison from them and
 * shows it in the modal frmCancelStructure dialog. When that ends without error or cancel, each
 * result collection is flattened into a DataTable with one column per selected connection and
 * bound to its own sbDataGridView. Regex filters and "important difference" checkboxes rebuild
 * those tables, and a refresh pass colors rows red or blue. Picking a table row loads its column
 * detail after a 300 ms pause, and two selected definition cells can be written to files and
 * compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DaldaTra.DotNet.ApplicationBase.DataGrid;

namespace dbAnalyst
{    
    public partial class frmMain : Form
    {        
        /// <summary>
        /// Column positions in the tables/views master DataTable built by usrResultsLoadTables; the
        /// order must match the Columns.Add calls there. The per-connection presence columns follow
        /// the last flag, so connection i sits at COL_RESULTS_TB_MATCH_ORDER + 1 + i, e.g. the
        /// third connection at column 11.
        /// </summary>
        private const int COL_RESULTS_TB_OBJECT = 0;
        private const int COL_RESULTS_TB_TYPE = 1;
        private const int COL_RESULTS_TB_NAME = 2;
        /// <summary>
        /// Table-orphan flag, the "p" column; it is hidden in the grid but still read when rows are
        /// colored.
        /// </summary>
        private const int COL_RESULTS_TB_MATCH_TABLE = 3;
        private const int COL_RESULTS_TB_MATCH_DATATYPE = 4;
        private const int COL_RESULTS_TB_MATCH_NULLABLE = 5;
        private const int COL_RESULTS_TB_MATCH_DEFAULT = 6;
        private const int COL_RESULTS_TB_MATCH_ORPHAN = 7;
        private const int COL_RESULTS_TB_MATCH_ORDER = 8;

        /// <summary>
        /// Positions in the index DataTable; the per-connection cells (name, line break,
        /// properties) start at column 5, right after COL_RESULTS_IX_MATCH_ORPHAN.
        /// </summary>
        private const int COL_RESULTS_IX_TABLE = 0;
        private const int COL_RESULTS_IX_COLUMNS = 1;
        private const int COL_RESULTS_IX_MATCH_NAME = 2;
        private const int COL_RESULTS_IX_MATCH_PROPERTIES = 3;
        private const int COL_RESULTS_IX_MATCH_ORPHAN = 4;

        /// <summary>
        /// Positions in the foreign key DataTable; the per-connection key names start at column 4.
        /// </summary>
        private const int COL_RESULTS_FK_CONSTRAINED = 0;
        private const int COL_RESULTS_FK_REFERENCED = 1;
        private const int COL_RESULTS_FK_MATCH_NAME = 2;
        private const int COL_RESULTS_FK_MATCH_ORPHAN = 3;

        /// <summary>
        /// Positions in the stored procedure DataTable. The text flag holds the "x", "c" or "~"
        /// markers that usrResultsRefreshStoredProcedures tests, and the per-connection versioned
        /// text starts at column 3.
        /// </summary>
        private const int COL_RESULTS_SP_NAME = 0;
        private const int COL_RESULTS_SP_MATCH_TEXT = 1;
        private const int COL_RESULTS_SP_MATCH_ORPHAN= 2;

        /// <summary>
        /// Same layout as the stored procedure grid: name, text flag, orphan flag, then the
        /// per-connection text from column 3.
        /// </summary>
        private const int COL_RESULTS_VW_NAME = 0;
        private const int COL_RESULTS_VW_MATCH_TEXT = 1;
        private const int COL_RESULTS_VW_MATCH_ORPHAN = 2;

        private const int COL_RESULTS_RW_NAME = 0;
        private const int COL_RESULTS_RW_MATCH_ROWS = 1;
        private const int COL_RESULTS_RW_MATCH_ORPHAN = 2;
    
        /// <summary>
        /// Library lines of the current database type that passed the blank, comment and "::"
        /// checks. An entry's position in this list is the two-digit number shown for it in the
        /// available list.
        /// </summary>
        private List<string> _connections = new List<string>();
        /// <summary>
        /// Comparison from the last Start. It stays null until the first run, and while it is null
        /// every results loader returns without doing anything.
        /// </summary>
        private clsStructureComparison _objStructureComparison = null;
        /// <summary>
        /// Result grids are created in the constructor and share the settings applied by
        /// usrInitializeDataGridView.
        /// </summary>
        private sbDataGridView _dgvStructureResultsTables = null;
        private sbDataGridView _dgvStructureResultsTableColumns = null;
        private sbDataGridView _dgvStructureResultsForeignKeys = null;
        private sbDataGridView _dgvStructureResultsIndexes = null;
        private sbDataGridView _dgvStructureResultsStoredProcedures = null;
        private sbDataGridView _dgvStructureResultsViewDef = null;
        /// <summary>
        /// Raised while a master grid's DataSource is swapped, so that the CurrentCellChanged
        /// handler ignores the selection events the rebinding fires.
        /// </summary>
        private bool _isLoadingStructure = false;
        /// <summary>
        /// Row index whose column detail is currently shown; -1 forces the next
        /// usrResultsLoadTableColumns call to rebuild the detail.
        /// </summary>
        private int _lastRowStructure = -1;
        /// <summary>
        /// Set from the type combo box. It picks which library text box is parsed and which result
        /// tabs are shown after a run.
        /// </summary>
        private DatabaseTypeEnum _databaseType = DatabaseTypeEnum.Unknown;

        /// <summary>
        /// One-shot timer that blanks the status label after the period passed to usrSetStatus.
        /// </summary>
        private Timer _tmrClearStatusBar;
        /// <summary>
        /// Debounce timer for the column detail pane; it is restarted on every current-cell change
        /// in the master grid.
        /// </summary>
        private Timer _tmrStructureDetail;
        
        /// <summary>
        /// Builds the two timers and the six result grids. Each grid gets the common read-only
        /// setup, its Sorted handler and a parent panel or tab page. It is then brought to the
        /// front, so that when docked Fill it is laid out last and takes only the space left by the
        /// top-docked filter panels.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            this.Text = AppMain.AppTitle;

            _tmrClearStatusBar = new Timer();
            _tmrClearStatusBar.Enabled = false;
            // Default of 3 seconds; the two-argument usrSetStatus overwrites it on each call.
            _tmrClearStatusBar.Interval = 3000;
            _tmrClearStatusBar.Tick += new EventHandler(Handle_tmrClearStatusBar_Tick);

            _tmrStructureDetail = new Timer();
            _tmrStructureDetail.Enabled = false;
            _tmrStructureDetail.Interval = 300;
            _tmrStructureDetail.Tick += new EventHandler(Handle_tmrStructureDetail_Tick);
            
            this.lvwStructureConfigAvailableDatabases.Columns[0].Width = 0; // collection key
            this.lvwStructureConfigSelectedDatabases.Columns[0].Width = 0; // collection key

            this.lblColumnsDetailHeader.Text = String.Empty;

            _dgvStructureResultsTables = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsTables);
            // Only the master grid reports cell changes, and those changes drive the detail grid
            // below it.
            _dgvStructureResultsTables.CurrentCellChanged += new EventHandler(Handle_dgvStructureResultsMaster_CurrentCellChanged);
            _dgvStructureResultsTables.Sorted += new EventHandler(Handle_dgvStructureResultsTables_Sorted);
            pnlColumnsMaster.Controls.Add(_dgvStructureResultsTables);
            _dgvStructureResultsTables.BringToFront();            

            _dgvStructureResultsTableColumns = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsTableColumns);
            _dgvStructureResultsTableColumns.Sorted += new EventHandler(Handle_dgvStructureResultsTableColumns_Sorted);
            pnlColumnsDetail.Controls.Add(_dgvStructureResultsTableColumns);
            _dgvStructureResultsTableColumns.BringToFront();

            _dgvStructureResultsForeignKeys = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsForeignKeys);
            _dgvStructureResultsForeignKeys.Sorted += new EventHandler(Handle_dgvStructureResultsForeignKeys_Sorted);
            tpgMainForeignKeys.Controls.Add(_dgvStructureResultsForeignKeys);
            _dgvStructureResultsForeignKeys.BringToFront();
            
            _dgvStructureResultsIndexes = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsIndexes);
            // Index, procedure and view cells hold multi-line text, so these three grids allow row
            // resizing again after usrInitializeDataGridView turned it off.
            _dgvStructureResultsIndexes.AllowUserToResizeRows = true;
            _dgvStructureResultsIndexes.Sorted += new EventHandler(Handle_dgvStructureResultsIndexes_Sorted);
            tpgMainIndexes.Controls.Add(_dgvStructureResultsIndexes);
            _dgvStructureResultsIndexes.BringToFront();

            _dgvStructureResultsStoredProcedures = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsStoredProcedures);
            _dgvStructureResultsStoredProcedures.AllowUserToResizeRows = true;
            _dgvStructureResultsStoredProcedures.Sorted += new EventHandler(Handle_dgvStructureResultsStoredProcedures_Sorted);
            tpgMainStoredProcDefs.Controls.Add(_dgvStructureResultsStoredProcedures);
            _dgvStructureResultsStoredProcedures.BringToFront();

            _dgvStructureResultsViewDef = new sbDataGridView();
            usrInitializeDataGridView(_dgvStructureResultsViewDef);
            _dgvStructureResultsViewDef.AllowUserToResizeRows = true;
            _dgvStructureResultsViewDef.Sorted += new EventHandler(Handle_dgvStructureResultsViewDef_Sorted);
            tpgMainViewDefs.Controls.Add(_dgvStructureResultsViewDef);
            _dgvStructureResultsViewDef.BringToFront();

        }

        #region Event Handling
        
        #region Form Level Events
        
        /// <summary>
        /// Runs before Shown, so both library text boxes already hold the saved text by the time
        /// Shown selects the first database type and the library is parsed.
        /// </summary>
        private void Handle_frmMain_Load(object sender, EventArgs e)
        {
            AppSettings.Initialize();
            this.rtbSQLServerConnections.Text = AppSettings.ConnectionLibrary_SQLServer;
            this.rtbSnowflakeConnections.Text = AppSettings.ConnectionLibrary_Snowflake;
        }

        private void Handle_frmMain_Shown(object sender, EventArgs e)
        {
            tbrResultsStoredProc.Visible = true;
            tbrResultsViewDef.Visible = true;

            tabMain.SelectedTab = tpgMainSelectDbs;
            // Moving the index from its initial -1 fires cboDatabaseType_SelectedIndexChanged,
            // which parses the first type's library and fills the available list.
            this.cboDatabaseType.SelectedIndex = 0;
        }

        /// <summary>
        /// Common settings for every result grid: read-only cell selection, no user-added or
        /// user-deleted rows, fill docking, and wrapped top-left text so that multi-line
        /// definitions show in full.
        /// </summary>
        private void usrInitializeDataGridView(sbDataGridView dgv)
        {
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.ReadOnly = true;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgv.Dock = DockStyle.Fill;
            dgv.RowHeadersWidth = dgv.ColumnHeadersHeight + 3;
            dgv.TabStop = false;
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Maps the combo text to DatabaseTypeEnum by exact string match. Text matching neither
        /// item leaves Unknown, and usrInitializeConnections then parses an empty library.
        /// </summary>
        private void cboDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDatabaseType.Text == "SQL Server")
            {
                _databaseType = DatabaseTypeEnum.SQLServer;
            }
            else if (this.cboDatabaseType.Text == "Snowflake")
            {
                _databaseType = DatabaseTypeEnum.Snowflake;
            }
            else
            {
                _databaseType = DatabaseTypeEnum.Unknown;
            }

            usrInitializeConnections();
        }

        /// <summary>
        /// Rebuilds _connections from the library text box of the current type, one candidate per
        /// line, then redraws both database lists.
        /// </summary>
        private void usrInitializeConnections()
        {
            string connections = string.Empty;

            if (_databaseType == DatabaseTypeEnum.SQLServer)
            {
                connections = this.rtbSQLServerConnections.Text;
            }
            else if (_databaseType == DatabaseTypeEnum.Snowflake)
            {
                connections = this.rtbSnowflakeConnections.Text;
            }
            else
            {
                connections = string.Empty;
            }

            // Cleared before parsing, so a type switch replaces the list instead of adding to it.
            _connections.Clear();
           
            // StringReader.ReadLine splits on \r\n, \n or \r, so library text with either
            // line-ending style is read one line at a time.
            using (System.IO.StringReader reader = new System.IO.StringReader(connections))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // A line is kept only if it is not blank, does not start with "--" after
                    // trimming, and contains the "::" that separates the display name from the
                    // connection string. For example, "-- Prod :: ..." is skipped as a comment.
                    if (line.Trim().Length > 0 && !line.Trim().StartsWith("--") && line.Contains("::"))
                    {
                        _connections.Add(line);
                    }
                }
            }
            
            usrLoadConnectionDisplay();
        }

        /// <summary>
        /// Redraws the available list from _connections and empties the selected list, so any
        /// current selection is lost whenever the type, the filter or the library changes. Each
        /// entry is split at its first "::" into a name, used as its group heading, and a
        /// ;-separated connection string from which a server and a database are picked out.
        /// </summary>
        private void usrLoadConnectionDisplay()
        {
            this.lvwStructureConfigAvailableDatabases.Items.Clear();
            this.lvwStructureConfigSelectedDatabases.Items.Clear();
        
            Regex objRegEx = null;
            string pattern = this.txtStructureConfigAvailableDatabasesFilter.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            
            // An empty pattern shows every entry. An invalid pattern reports the error and
            // returns, leaving both lists empty because they were cleared above.
            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            // One ListViewGroup per distinct name. The same group object is registered in both
            // lists, so an item keeps its heading when it moves between them.
            var groups = new Dictionary<string, ListViewGroup>();
            
            for (int i = 0; i < _connections.Count; i++)
            {
                string connection = _connections[i];
                string name = string.Empty;
                string db = string.Empty;
                string server = string.Empty;

                // The name is everything before the first "::", trimmed; the connection string is
                // everything after those two characters.
                name = connection.Substring(0, connection.IndexOf("::")).Trim();

                // Keys are matched by case-insensitive prefix after trimming, and the value is
                // everything after the first '='. "data source" or "warehouse" fill the server,
                // and "initial catalog" or "database" fill the db; a later match replaces an
                // earlier one. Example: "Data Source=srv1;Initial Catalog=Sales" gives server
                // "srv1" and db "Sales".
                foreach (string keyValuePair in connection.Substring(connection.IndexOf("::") + 2).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (keyValuePair.Trim().ToLower().StartsWith("data source"))
                    {
                        server = keyValuePair.Substring(keyValuePair.IndexOf('=') + 1).Trim();
                    }
                    else if (keyValuePair.Trim().ToLower().StartsWith("warehouse"))
                    {
                        server = keyValuePair.Substring(keyValuePair.IndexOf('=') + 1).Trim();
                    }
                    else if (keyValuePair.Trim().ToLower().StartsWith("initial catalog"))
                    {
                        db = keyValuePair.Substring(keyValuePair.IndexOf('=') + 1).Trim();
                    }
                    else if (keyValuePair.Trim().ToLower().StartsWith("database"))
                    {
                        db = keyValuePair.Substring(keyValuePair.IndexOf('=') + 1).Trim();
                    }
                }

                bool isMatch = true;

                if (useFilter)
                {
                    // The filter is unanchored and case-insensitive, and an entry passes if any
                    // one of name, db or server contains a match.
                    isMatch = objRegEx.Match(name).Success || objRegEx.Match(db).Success || objRegEx.Match(server).Success;
                }

                if (isMatch)
                {
                    if (!groups.ContainsKey(name))
                    {
                        groups.Add(name, new ListViewGroup(name, name));
                        this.lvwStructureConfigAvailableDatabases.Groups.Add(groups[name]);
                        this.lvwStructureConfigSelectedDatabases.Groups.Add(groups[name]);
                    }

                    // Item text is the library position padded to two digits (7 becomes "07"),
                    // which the ascending sort set in the designer uses for ordering. The subitem
                    // shows "server.db", and Tag keeps the full library line for the comparison.
                    ListViewItem item = this.lvwStructureConfigAvailableDatabases.Items.Add(new ListViewItem(i.ToString("00"), groups[name]));
                    item.SubItems.Add(server + "." + db);
                    item.Tag = connection;
                }
            }
        }

        /// <summary>
        /// Copies both library texts back into AppSettings when the window closes, as Start also
        /// does before a run.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppSettings.ConnectionLibrary_SQLServer = this.rtbSQLServerConnections.Text;
            AppSettings.ConnectionLibrary_Snowflake = this.rtbSnowflakeConnections.Text;
        }

        #endregion

        #region StatusBar Handling

        /// <summary>
        /// Appends " ..." and pumps the message loop, so the label repaints even while the UI
        /// thread stays busy.
        /// </summary>
        private void usrSetStatus(string message)
        {
            tsslStatus.Text = message + " ...";
            Application.DoEvents();
        }

        /// <summary>
        /// Same as above, but also arms the clear timer so the message disappears after
        /// displayPeriodMS milliseconds.
        /// </summary>
        private void usrSetStatus(string message, int displayPeriodMS)
        {
            tsslStatus.Text = message + " ...";
            _tmrClearStatusBar.Interval = displayPeriodMS;
            _tmrClearStatusBar.Enabled = true;
            Application.DoEvents();
        }

        private void usrClearStatus()
        {
            tsslStatus.Text = string.Empty;
            Application.DoEvents();
        }

        /// <summary>
        /// Disables itself first, so the clear happens once per usrSetStatus call.
        /// </summary>
        private void Handle_tmrClearStatusBar_Tick(object sender, EventArgs e)
        {
            _tmrClearStatusBar.Enabled = false;
            usrClearStatus();
        }

        private void Handle_frmMain_Resize(object sender, EventArgs e)
        {
            // Keeps the available-databases panel at half the window width; the Fill-docked
            // selected panel takes what remains.
            pnlStructureConfigureDbsLeft.Width = this.Width / 2;
        }


        #endregion

        #region File Menu (Exit Handler) 

        // ***** File Menu *****

        private void tsmiFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Help Menu

        /// <summary>
        /// Opens dbAnalyst.pdf from the executable's folder with the system's default handler. A
        /// missing file only produces an information box.
        /// </summary>
        private void Handle_tsmiHelpHelp_Click(object sender, EventArgs e)
        {
            System.IO.FileInfo objSource = new System.IO.FileInfo(System.IO.Path.Combine(new System.IO.FileInfo(Application.ExecutablePath).Directory.FullName, "dbAnalyst.pdf"));

            if (!objSource.Exists)
            {
                AppUtility.AppMessageBoxInfo("dbAnalyst Help File Does Not Exist.\n\n" + objSource.FullName);
                return;
            }

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // Shell execution lets the process open a document by its file type instead of
            // requiring an executable.
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            proc.StartInfo.FileName = objSource.FullName;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Mono opens a document only through the desktop's opener
                proc.StartInfo.FileName = "xdg-open";
                proc.StartInfo.Arguments = "\"" + objSource.FullName + "\"";
            }
            proc.Start();
        }

        private void Handle_tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            using (frmAbout objForm = new frmAbout())
            {
                objForm.ShowDialog(this);
            }
        }

        #endregion

        #region Tools Menu 
        
        // ***** Tools Menu *****

        private void Handle_tsmiToolsOptions_Click(object sender, EventArgs e)
        {
            usrShowToolsOptionsDialog();
        }

        /// <summary>
        /// Shows the options dialog modally with this form as owner and disposes it when it closes.
        /// </summary>
        public void usrShowToolsOptionsDialog()
        {
            using (frmOptions objForm = new frmOptions())
            {
                objForm.ShowDialog(this);
            }
        }

        #endregion

        #region Structure Compare Configuration Tab

        /// <summary>
        /// Moves every highlighted available item to the selected list. The loop runs backwards so
        /// RemoveAt does not shift the indexes still to be visited. Each item's group is captured
        /// before removal and assigned again, so the item stays under its name heading.
        /// </summary>
        private void btnStructureConfigSelectDb_Click(object sender, EventArgs e)
        {
            for (int i = lvwStructureConfigAvailableDatabases.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem item = lvwStructureConfigAvailableDatabases.Items[i];

                if (item.Selected)
                {
                    ListViewGroup group = item.Group;
                    lvwStructureConfigAvailableDatabases.Items.RemoveAt(i);
                    this.lvwStructureConfigSelectedDatabases.Items.Add(item);
                    item.Group = group;                    
                }
            }

            // Leaves nothing highlighted in either list after the move.
            lvwStructureConfigAvailableDatabases.SelectedItems.Clear();
            lvwStructureConfigSelectedDatabases.SelectedItems.Clear();
        }

        /// <summary>
        /// Reverse of the select button: highlighted items go back to the available list, using the
        /// same backwards loop and group handling.
        /// </summary>
        private void btnStructureConfigUnselectDb_Click(object sender, EventArgs e)
        {
            for (int i = lvwStructureConfigSelectedDatabases.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem item = lvwStructureConfigSelectedDatabases.Items[i];

                if (item.Selected)
                {
                    ListViewGroup group = item.Group;
                    lvwStructureConfigSelectedDatabases.Items.RemoveAt(i);
                    item.Group = group;
                    lvwStructureConfigAvailableDatabases.Items.Add(item);
                }
            }

            lvwStructureConfigAvailableDatabases.SelectedItems.Clear();
            lvwStructureConfigSelectedDatabases.SelectedItems.Clear();
        }

        /// <summary>
        /// Moves every item in the selected list back, whether highlighted or not.
        /// </summary>
        private void btnStructureConfigUnselectAllDb_Click(object sender, EventArgs e)
        {
            for (int i = lvwStructureConfigSelectedDatabases.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem item = lvwStructureConfigSelectedDatabases.Items[i];
                ListViewGroup group = item.Group;
                lvwStructureConfigSelectedDatabases.Items.RemoveAt(i);
                item.Group = group;
                lvwStructureConfigAvailableDatabases.Items.Add(item);
            }

            lvwStructureConfigAvailableDatabases.SelectedItems.Clear();
            lvwStructureConfigSelectedDatabases.SelectedItems.Clear();
        }
        
        /// <summary>
        /// Double-click moves the item under the pointer. A click on empty space hits no item and
        /// is ignored.
        /// </summary>
        private void lvwStructureConfigAvailableDatabases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvwStructureConfigAvailableDatabases.HitTest(e.X, e.Y);

            if (info == null)
            {
                return;
            }

            if (info.Item == null)
            {
                return;
            }

            ListViewGroup group = info.Item.Group;
            lvwStructureConfigAvailableDatabases.Items.Remove(info.Item);
            info.Item.Group = group;
            this.lvwStructureConfigSelectedDatabases.Items.Add(info.Item);
            lvwStructureConfigAvailableDatabases.SelectedItems.Clear();
            lvwStructureConfigSelectedDatabases.SelectedItems.Clear();            
        }

        /// <summary>
        /// Mirror of the available-list double-click, moving the item back to the available list.
        /// </summary>
        private void lvwStructureConfigSelectedDatabases_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lvwStructureConfigSelectedDatabases.HitTest(e.X, e.Y);

            if (info == null)
            {
                return;
            }

            if (info.Item == null)
            {
                return;
            }

            ListViewGroup group = info.Item.Group;
            lvwStructureConfigSelectedDatabases.Items.Remove(info.Item);
            info.Item.Group = group;
            this.lvwStructureConfigAvailableDatabases.Items.Add(info.Item);
            lvwStructureConfigAvailableDatabases.SelectedItems.Clear();
            lvwStructureConfigSelectedDatabases.SelectedItems.Clear();
        }

        /// <summary>
        /// Reapplies the regex filter; the selected list is emptied as part of the redraw.
        /// </summary>
        private void btnStructureConfigAvailableDatabasesFilterApply_Click(object sender, EventArgs e)
        {
            usrLoadConnectionDisplay();
        }
        
        private void btnStructureConfigAvailableDatabasesFilterClear_Click(object sender, EventArgs e)
        {
            txtStructureConfigAvailableDatabasesFilter.Clear();
            usrLoadConnectionDisplay();
        }

        /// <summary>
        /// Stores the library texts as they are now in AppSettings, then runs the comparison.
        /// </summary>
        private void Handle_btnStart_Click(object sender, EventArgs e)
        {
            AppSettings.ConnectionLibrary_SQLServer = this.rtbSQLServerConnections.Text;
            AppSettings.ConnectionLibrary_Snowflake = this.rtbSnowflakeConnections.Text;
            usrStructureCompareStart();
        }

        /// <summary>
        /// Clears the table and column grids and replaces the comparison object with a new one for
        /// the current type. It fills that object's Connections from the selected list and shows
        /// the modal frmCancelStructure dialog with it. After the dialog closes, an error is
        /// reported and stops the run, a cancel shows a notice, and otherwise every results tab is
        /// loaded.
        /// </summary>
        private void usrStructureCompareStart()
        {
            // The flag keeps the CurrentCellChanged handler from reacting while the master grid is
            // unbound.
            _isLoadingStructure = true;
            _lastRowStructure = -1;
            _dgvStructureResultsTables.DataSource = null;
            _dgvStructureResultsTableColumns.DataSource = null;
            this.lblColumnsDetailHeader.Text = string.Empty;
            _dgvStructureResultsForeignKeys.DataSource = null;
            _isLoadingStructure = false;

            _objStructureComparison = new clsStructureComparison(_databaseType);

            if (this.lvwStructureConfigSelectedDatabases.Items.Count < 1)
            {
                AppUtility.AppMessageBoxInfo("At least one database must be selected");
                return;
            }

            foreach (ListViewItem item in this.lvwStructureConfigSelectedDatabases.Items)
            {
                // The first argument is the "server.db" display text with every '.' turned into a
                // line break, e.g. "srv1.Sales" becomes "srv1\nSales". The second argument is the
                // whole library line from Tag, name and "::" included. Connections follow the
                // order of the selected list.
                _objStructureComparison.Connections.Add(new clsConnection(String.Format("{0}", item.SubItems[1].Text.Replace('.', '\n')), item.Tag.ToString()));
            }

            using (frmCancelStructure objForm = new frmCancelStructure(_objStructureComparison))
            {
                objForm.ShowDialog(this);
            }

            // Error is checked before cancel, so an error wins over a cancel.
            if (_objStructureComparison.IsError)
            {
                AppUtility.AppMessageBoxError(_objStructureComparison.ErrorMessage);
                return;
            }

            if (_objStructureComparison.IsCanceled)
            {
                AppUtility.AppMessageBoxInfo("Comparison was canceled");
            }
            else
            {
                usrResultsLoadAll();
            }
        }

        /// <summary>
        /// These five handlers adapt EventArgs events to the loaders. The designer wires each tab's
        /// checkboxes to the matching handler, so every toggle rebuilds that grid.
        /// </summary>
        private void Handle_ResultsLoadTables(object sender, EventArgs e)
        {
            usrResultsLoadTables();
        }

        private void Handle_ResultsLoadIndexes(object sender, EventArgs e)
        {
            usrResultsLoadIndexes();
        }

        private void Handle_ResultsLoadForeignKeys(object sender, EventArgs e)
        {
            usrResultsLoadForeignKeys();
        }

        private void Handle_ResultsLoadStoredProcedures(object sender, EventArgs e)
        {
            usrResultsLoadStoredProcedures();
        }

        private void Handle_ResultsLoadViewDefinitions(object sender, EventArgs e)
        {
            usrResultsLoadViewDefinitions();
        }

        #endregion

        #region Structure Compare Results Tables Tabs

        /// <summary>
        /// Shows the result tabs that apply to the current type and loads them. Each loader selects
        /// its own tab, so the tables loader runs last to leave the tables tab in front. For an
        /// Unknown type nothing is loaded.
        /// </summary>
        private void usrResultsLoadAll()
        {
            if (_databaseType == DatabaseTypeEnum.SQLServer)
            {
                if (!tabMain.TabPages.Contains(tpgMainStoredProcDefs))
                {
                    // Insert at Count - 1 places each restored page just before the current last
                    // page. After a run of the other type removed four pages, view definitions is
                    // the last page, so the order becomes tables, stored procs, indexes, foreign
                    // keys, check constraints, view definitions.
                    tabMain.TabPages.Insert(tabMain.TabPages.Count - 1, tpgMainStoredProcDefs);
                }

                if (!tabMain.TabPages.Contains(tpgMainIndexes))
                {
                    tabMain.TabPages.Insert(tabMain.TabPages.Count - 1, tpgMainIndexes);
                }

                if (!tabMain.TabPages.Contains(tpgMainForeignKeys))
                {
                    tabMain.TabPages.Insert(tabMain.TabPages.Count - 1, tpgMainForeignKeys);
                }

                if (!tabMain.TabPages.Contains(tpgMainCheckConstraints))
                {
                    tabMain.TabPages.Insert(tabMain.TabPages.Count - 1, tpgMainCheckConstraints);
                }

                usrResultsLoadForeignKeys();
                usrResultsLoadIndexes();
                usrResultsLoadStoredProcedures();
                usrResultsLoadViewDefinitions();
                usrResultsLoadTables();
            }
            else if (_databaseType == DatabaseTypeEnum.Snowflake)
            {
                // Only views and tables are loaded for this type, so the four other pages are
                // taken out of the tab control; their fields keep the page objects for a later
                // reinsertion.
                if (tabMain.TabPages.Contains(tpgMainStoredProcDefs))
                {
                    tabMain.TabPages.Remove(tpgMainStoredProcDefs);
                }

                if (tabMain.TabPages.Contains(tpgMainIndexes))
                {
                    tabMain.TabPages.Remove(tpgMainIndexes);
                }

                if (tabMain.TabPages.Contains(tpgMainForeignKeys))
                {
                    tabMain.TabPages.Remove(tpgMainForeignKeys);
                }

                if (tabMain.TabPages.Contains(tpgMainCheckConstraints))
                {
                    tabMain.TabPages.Remove(tpgMainCheckConstraints);
                }

                usrResultsLoadViewDefinitions();
                usrResultsLoadTables();
            }
        }

        /// <summary>
        /// Rebuilds the master grid with one row per clsTable that passes the include-tables/views
        /// checkboxes and the name regex. When "only important differences" is on, the table must
        /// also pass IsImportantDifference with the six flag checkboxes. Each row carries the
        /// clsTable in a hidden column, the flag strings, and "present" under each connection that
        /// has the object. The grid is then colored and the detail loaded for the current row.
        /// </summary>
        private void usrResultsLoadTables()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            // Unbinds both grids under the loading flag and forces the detail to rebuild, since
            // row indexes from the old binding mean nothing for the new one.
            _isLoadingStructure = true;
            _lastRowStructure = -1;
            _dgvStructureResultsTables.DataSource = null;
            _dgvStructureResultsTableColumns.DataSource = null;
            this.lblColumnsDetailHeader.Text = string.Empty;
            _isLoadingStructure = false;

            DataTable mdt = new DataTable();
            // Column order here must match the COL_RESULTS_TB_* constants; "object" is typed
            // Object so it can hold the clsTable.
            mdt.Columns.Add("object", Type.GetType("System.Object"));
            mdt.Columns.Add("type", Type.GetType("System.String"));
            mdt.Columns.Add("name", Type.GetType("System.String"));
            mdt.Columns.Add("p", Type.GetType("System.String"));
            mdt.Columns.Add("t", Type.GetType("System.String"));
            mdt.Columns.Add("n", Type.GetType("System.String"));
            mdt.Columns.Add("d", Type.GetType("System.String"));
            mdt.Columns.Add("o", Type.GetType("System.String"));
            mdt.Columns.Add("#", Type.GetType("System.String"));

            // One column per connection, titled with its Name, in the order of Connections.
            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                mdt.Columns.Add(_objStructureComparison.Connections[i].Name);                
            }

            string pattern = this.txtFilterColumn.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            bool includeObject = true;
            Regex objRegEx = null;

            // An invalid pattern reports the error and returns with the grid left unbound.
            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            foreach (clsTable objTable in _objStructureComparison.Tables.Values)
            {
                includeObject = true;

                // An object is dropped when the include checkbox for its kind is off; with both
                // boxes off the grid is empty.
                if (objTable.IsView && !chkColumnsIncludeViews.Checked)
                {
                    includeObject = false;
                }
                else if (!objTable.IsView && !chkColumnsIncludeTables.Checked)
                {
                    includeObject = false;
                }

                // Unanchored, case-insensitive match against FullName, so "ord" keeps any name
                // that contains it.
                if (includeObject && useFilter && !objRegEx.Match(objTable.FullName).Success)
                {
                    includeObject = false;
                }

                if (includeObject)
                {
                    if (!chkImportantDiffColumn.Checked || 
                        objTable.IsImportantDifference(chkImptDiffTableOrphan.Checked,
                                                       chkImptDiffColumnDataType.Checked,
                                                       chkImptDiffColumnNullable.Checked,
                                                       chkImptDiffColumnDefault.Checked,
                                                       chkImptDiffColumnOrphan.Checked, 
                                                       chkImptDiffColumnColOrder.Checked))
                    {
                        DataRow objRow = mdt.NewRow();
                        objRow[COL_RESULTS_TB_OBJECT] = objTable;
                        objRow[COL_RESULTS_TB_TYPE] = (objTable.IsView ? "View" : "Table");
                        objRow[COL_RESULTS_TB_NAME] = objTable.FullName;
                        objRow[COL_RESULTS_TB_MATCH_TABLE] = objTable.AnyOrphanTable;
                        objRow[COL_RESULTS_TB_MATCH_DATATYPE] = objTable.MatchAnyMismatchDatatype;
                        objRow[COL_RESULTS_TB_MATCH_NULLABLE] = objTable.MatchAnyMismatchNullable;
                        objRow[COL_RESULTS_TB_MATCH_DEFAULT] = objTable.MatchAnyMismatchDefault;
                        objRow[COL_RESULTS_TB_MATCH_ORPHAN] = objTable.MatchAnyOrphan;
                        objRow[COL_RESULTS_TB_MATCH_ORDER] = objTable.MatchAnyMisalign;

                        for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                        {
                            // Cells left unset stay DBNull, which reads as an empty string in the
                            // grid and in the refresh pass.
                            if (objTable.IsPresent[i])
                            {
                                objRow[COL_RESULTS_TB_MATCH_ORDER + (1 + i)] = "present";
                            }
                        }

                        mdt.Rows.Add(objRow);
                    }
                }
            }

            // Rebinding under the flag keeps CurrentCellChanged from starting the detail timer;
            // the detail is loaded directly at the end instead.
            tabMain.SelectedTab = tpgMainTableViewColumns;
            _isLoadingStructure = true;
            _dgvStructureResultsTables.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsTables.DataSource = mdt;
            _isLoadingStructure = false;
            _dgvStructureResultsTables.AutoSizeCols(50);
            _dgvStructureResultsTables.AutoResizeColumnHeadersHeight();
            // The table-orphan column is hidden but still read by usrResultsRefreshTables. The
            // five column-flag columns are narrowed to 18 pixels.
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_TABLE].Visible = false;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_DATATYPE].Width = 18;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_NULLABLE].Width = 18;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_DEFAULT].Width = 18;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_ORPHAN].Width = 18;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_MATCH_ORDER].Width = 18;
            _dgvStructureResultsTables.Columns[COL_RESULTS_TB_OBJECT].Visible = false;

            // Sorting is turned off for every column of the master grid.
            foreach (DataGridViewColumn objColumn in _dgvStructureResultsTables.Columns)
            {
                objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Colors the rows first, then loads the detail for whichever row became current after
            // binding.
            usrResultsRefreshTables();
            usrResultsLoadTableColumns();
        }

        /// <summary>
        /// Fills the detail grid with the columns of the clsTable in the current master row. It
        /// returns early when there is no comparison, no current cell, or the current row is the
        /// one already shown, so moving between cells of one row rebuilds nothing.
        /// </summary>
        private void usrResultsLoadTableColumns()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            if (_dgvStructureResultsTables.CurrentCell == null)
            {
                return;
            }

            if (_dgvStructureResultsTables.CurrentCell.RowIndex == _lastRowStructure)
            {
                return;
            }

            // Recorded before building, so a repeated call for this row is skipped.
            _lastRowStructure = _dgvStructureResultsTables.CurrentCell.RowIndex;
            _dgvStructureResultsTableColumns.DataSource = null;
            // The hidden object column holds the clsTable put there by usrResultsLoadTables.
            clsTable objStructureTable = (clsTable)_dgvStructureResultsTables.CurrentRow.Cells[COL_RESULTS_TB_OBJECT].Value;
            this.lblColumnsDetailHeader.Text = String.Format("{0}: {1}.{2}", (objStructureTable.IsView ? "VIEW" : "TABLE"), objStructureTable.Schema, objStructureTable.Name);
            DataTable dt = new DataTable();
            dt.Columns.Add("column", Type.GetType("System.String"));
            dt.Columns.Add("t", Type.GetType("System.String"));
            dt.Columns.Add("n", Type.GetType("System.String"));
            dt.Columns.Add("d", Type.GetType("System.String"));
            dt.Columns.Add("o", Type.GetType("System.String"));
            dt.Columns.Add("#", Type.GetType("System.String"));

            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                dt.Columns.Add(_objStructureComparison.Connections[i].Name);                
            }
            
            foreach (clsColumn objStructureColumn in objStructureTable.Columns.Values)
            {
                // Uses the detail pane's own "only important differences" box, with the same five
                // column-flag checkboxes as the master.
                if (!chkImportantDiffColumn2.Checked || objStructureColumn.IsImportantDifference(chkImptDiffColumnDataType.Checked, chkImptDiffColumnNullable.Checked, chkImptDiffColumnDefault.Checked, chkImptDiffColumnOrphan.Checked, chkImptDiffColumnColOrder.Checked))
                {
                    DataRow objRow = dt.NewRow();
                    // Indexes 0-5 follow the Columns.Add order above: the name, then the t, n, d,
                    // o and # flags.
                    objRow[0] = objStructureColumn.Name;
                    objRow[1] = objStructureColumn.MatchAnyMismatchDatatype;
                    objRow[2] = objStructureColumn.MatchAnyMismatchNullable;
                    objRow[3] = objStructureColumn.MatchAnyMismatchDefault;
                    objRow[4] = objStructureColumn.MatchAnyOrphan;
                    objRow[5] = objStructureColumn.MatchAnyMisalign;

                    for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                    {
                        // An empty Definition marks a connection without this column, and its cell
                        // stays blank.
                        if (!objStructureColumn.Definition[i].Equals(String.Empty))
                        {
                            // Order is zero-padded to the digit count of the table's column count
                            // so that values line up. With 12 columns the format is "00", so
                            // position 3 shows "[#03] " followed by the definition.
                            objRow[6 + i] = String.Format("[#{0}] {1}", objStructureColumn.Order[i].ToString(new string('0',objStructureTable.Columns.Count.ToString().Length)), objStructureColumn.Definition[i]);
                        }
                    }

                    dt.Rows.Add(objRow);
                }
            }

            _dgvStructureResultsTableColumns.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsTableColumns.DataSource = dt;
            _dgvStructureResultsTableColumns.AutoSizeCols(50);
            _dgvStructureResultsTableColumns.AutoResizeColumnHeadersHeight();
            // Flag columns 1-5 are narrowed to 18 pixels.
            _dgvStructureResultsTableColumns.Columns[1].Width = 18;
            _dgvStructureResultsTableColumns.Columns[2].Width = 18;
            _dgvStructureResultsTableColumns.Columns[3].Width = 18;
            _dgvStructureResultsTableColumns.Columns[4].Width = 18;
            _dgvStructureResultsTableColumns.Columns[5].Width = 18;
            usrResultsRefreshTableColumns();
        }

        /// <summary>
        /// Rebuilds the index grid from clsIndex entries whose Table matches the filter. When the
        /// box is on, an entry must also pass IsImportantDifference with the name, property and
        /// orphan checkboxes. Each connection cell shows that connection's index name and
        /// properties on two lines.
        /// </summary>
        private void usrResultsLoadIndexes()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            _dgvStructureResultsIndexes.DataSource = null;

            DataTable dt = new DataTable();
            dt.Columns.Add("table", Type.GetType("System.String"));
            dt.Columns.Add("indexed\ncolumns", Type.GetType("System.String"));
            dt.Columns.Add("n", Type.GetType("System.String"));
            dt.Columns.Add("p", Type.GetType("System.String"));
            dt.Columns.Add("o", Type.GetType("System.String"));

            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                dt.Columns.Add(_objStructureComparison.Connections[i].Name);               
            }

            string pattern = this.txtFilterIndex.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            Regex objRegEx = null;

            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            // Index rows are filtered on the table name only.
            foreach (clsIndex objStructureIndex in _objStructureComparison.Indexes.Values)
            {
                if (!useFilter || objRegEx.Match(objStructureIndex.Table).Success)
                {
                    if (chkImportantDiffIndex.Checked == false || (objStructureIndex.IsImportantDifference(chkImptDiffIndexName.Checked, chkImptDiffIndexProperty.Checked, chkImptDiffIndexOrphan.Checked)))
                    {
                        DataRow dr = dt.NewRow();
                        dr[COL_RESULTS_IX_TABLE] = objStructureIndex.Table;
                        dr[COL_RESULTS_IX_COLUMNS] = objStructureIndex.Columns;
                        dr[COL_RESULTS_IX_MATCH_NAME] = objStructureIndex.AnyMismatchName;
                        dr[COL_RESULTS_IX_MATCH_PROPERTIES] = objStructureIndex.AnyMismatchProperties;
                        dr[COL_RESULTS_IX_MATCH_ORPHAN] = objStructureIndex.AnyOrphan;

                        for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                        {
                            // Connection i fills column 5 + i, after the five fixed columns, as
                            // name, line break, properties.
                            dr[5 + i] = String.Format("{0}\n{1}", objStructureIndex.Names[i], objStructureIndex.Properties[i]);
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }

            // Selecting the tab makes this page the visible one; usrResultsLoadAll relies on the
            // last loader's choice.
            tabMain.SelectedTab = tpgMainIndexes;
            _dgvStructureResultsIndexes.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsIndexes.DataSource = dt;
            usrResultsRefreshIndexes();
        }    
        
        /// <summary>
        /// Rebuilds the foreign key grid the same way, filtering on ConstrainedKeys and checking
        /// the name and orphan checkboxes. Each connection cell holds only that connection's key
        /// name.
        /// </summary>
        private void usrResultsLoadForeignKeys()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            _dgvStructureResultsForeignKeys.DataSource = null;

            DataTable dt = new DataTable();
            dt.Columns.Add("constrained", Type.GetType("System.String"));
            dt.Columns.Add("referenced", Type.GetType("System.String"));            
            dt.Columns.Add("n", Type.GetType("System.String"));
            dt.Columns.Add("o", Type.GetType("System.String"));

            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                dt.Columns.Add(_objStructureComparison.Connections[i].Name);
            }

            string pattern = this.txtFilterForeignKey.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            Regex objRegEx = null;

            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            foreach (clsForeignKey objStructureForeignKey in _objStructureComparison.ForeignKeys.Values)
            {
                // Foreign key rows are filtered on the constrained side only.
                if (!useFilter || objRegEx.Match(objStructureForeignKey.ConstrainedKeys).Success)
                {
                    if (chkImportantDiffForeignKey.Checked == false || (objStructureForeignKey.IsImportantDifference(chkImptDiffForeignKeyName.Checked, chkImptDiffForeignKeyOrphan.Checked)))
                    {
                        DataRow dr = dt.NewRow();
                        dr[COL_RESULTS_FK_CONSTRAINED] = objStructureForeignKey.ConstrainedKeys;
                        dr[COL_RESULTS_FK_REFERENCED] = objStructureForeignKey.ReferencedKeys;
                        dr[COL_RESULTS_FK_MATCH_NAME] = objStructureForeignKey.AnyMismatchName;
                        dr[COL_RESULTS_FK_MATCH_ORPHAN] = objStructureForeignKey.AnyOrphan;

                        for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                        {
                            // Connection i fills column 4 + i.
                            dr[4 + i] = objStructureForeignKey.Name[i];
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }

            tabMain.SelectedTab = tpgMainForeignKeys;
            _dgvStructureResultsForeignKeys.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsForeignKeys.DataSource = dt;
            usrResultsRefreshForeignKeys();
        }

        /// <summary>
        /// Rebuilds the stored procedure grid, filtered by name and, when the box is on, by
        /// IsImportantDifference with the case, formatting and orphan checkboxes. Each connection
        /// cell gets a version number and the trimmed text, and equal texts within one row share a
        /// number.
        /// </summary>
        private void usrResultsLoadStoredProcedures()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            _dgvStructureResultsStoredProcedures.DataSource = null;

            DataTable dt = new DataTable();
            dt.Columns.Add("name", Type.GetType("System.String"));
            dt.Columns.Add("x", Type.GetType("System.String"));
            dt.Columns.Add("o", Type.GetType("System.String"));

            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                dt.Columns.Add(_objStructureComparison.Connections[i].Name);
            }

            string pattern = this.txtFilterStoredProc.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            Regex objRegEx = null;

            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            foreach (clsStoredProcedure objStructureStoredProcedure in _objStructureComparison.StoredProcedures.Values)
            {
                if (!useFilter || objRegEx.Match(objStructureStoredProcedure.Name).Success)
                {
                    if (chkImportantDiffStoredProc.Checked == false || (objStructureStoredProcedure.IsImportantDifference(chkImptDiffStoredProcTextCase.Checked, chkImptDiffStoredProcTextFormatting.Checked, chkImptDiffStoredProcOrphan.Checked)))
                    {
                        DataRow dr = dt.NewRow();
                        dr[COL_RESULTS_SP_NAME] = objStructureStoredProcedure.Name;
                        dr[COL_RESULTS_SP_MATCH_TEXT] = objStructureStoredProcedure.AnyMismatchText;
                        dr[COL_RESULTS_SP_MATCH_ORPHAN] = objStructureStoredProcedure.AnyOrphan;

                        // First-seen list of text hashes for this row only; a hash's position plus
                        // one is its version number.
                        List<string> versions = new List<string>();

                        for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                        {
                            string text = objStructureStoredProcedure.Text[i].Trim();

                            // Text that is empty after trimming leaves the cell blank and takes no
                            // version number.
                            if (text.Length > 0)
                            {
                                // MD5 over the text's bytes in the system default encoding,
                                // Base64-encoded, serves as a compact key for exact equality. Any
                                // difference in case or inner whitespace gives a different hash
                                // and so a new version.
                                string md5 = Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes(text)));

                                if (!versions.Contains(md5))
                                {
                                    versions.Add(md5);
                                }

                                // Linear search for the hash's position. A new hash was added just
                                // above, so the loop always finds it. Example: texts A, B, A and
                                // empty across four connections give versions 1, 2, 1 and a blank
                                // cell.
                                int j = 0;

                                for (; j < versions.Count; j++)
                                {
                                    if (versions[j] == md5)
                                    {
                                        break;
                                    }
                                }

                                // Connection i fills column 3 + i. The version label is the first
                                // line, and usrWriteFile splits the cell at that first line break.
                                dr[3 + i] = String.Format("version: {0}\n\n {1}", j + 1, text);
                            }
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }

            tabMain.SelectedTab = tpgMainStoredProcDefs;
            _dgvStructureResultsStoredProcedures.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsStoredProcedures.DataSource = dt;
            usrResultsRefreshStoredProcedures();
        }

        /// <summary>
        /// Same as the stored procedure loader, but for view definitions, with their own filter box
        /// and checkboxes.
        /// </summary>
        private void usrResultsLoadViewDefinitions()
        {
            if (_objStructureComparison == null)
            {
                return;
            }

            _dgvStructureResultsViewDef.DataSource = null;

            DataTable dt = new DataTable();
            dt.Columns.Add("name", Type.GetType("System.String"));
            dt.Columns.Add("x", Type.GetType("System.String"));
            dt.Columns.Add("o", Type.GetType("System.String"));

            for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
            {
                dt.Columns.Add(_objStructureComparison.Connections[i].Name);
            }

            string pattern = this.txtFilterViewDef.Text.Trim();
            bool useFilter = (pattern.Length > 0);
            Regex objRegEx = null;

            if (useFilter)
            {
                try
                {
                    objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Regular Expression: {0}\n{1}", pattern, ex.Message));
                    return;
                }
            }

            foreach (clsViewDef objStructureViewDef in _objStructureComparison.ViewDefinitions.Values)
            {
                // View rows are filtered on the view name only.
                if (!useFilter || objRegEx.Match(objStructureViewDef.Name).Success)
                {
                    if (chkImportantDiffViewDef.Checked == false || (objStructureViewDef.IsImportantDifference(chkImptDiffViewDefTextCase.Checked, chkImptDiffViewDefTextFormatting.Checked, chkImptDiffViewDefOrphan.Checked)))
                    {
                        DataRow dr = dt.NewRow();
                        dr[COL_RESULTS_VW_NAME] = objStructureViewDef.Name;
                        dr[COL_RESULTS_VW_MATCH_TEXT] = objStructureViewDef.AnyMismatchText;
                        dr[COL_RESULTS_VW_MATCH_ORPHAN] = objStructureViewDef.AnyOrphan;

                        List<string> versions = new List<string>();

                        for (int i = 0; i < _objStructureComparison.Connections.Count; i++)
                        {
                            string text = objStructureViewDef.Text[i].Trim();
                            
                            if (text.Length > 0)
                            {
                                string md5 = Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes(text)));

                                if (!versions.Contains(md5))
                                {
                                    versions.Add(md5);
                                }

                                int j = 0;

                                for (; j < versions.Count; j++)
                                {
                                    if (versions[j] == md5)
                                    {
                                        break;
                                    }
                                }

                                // The label here is "version N", without the colon used for stored
                                // procedures.
                                dr[3 + i] = String.Format("version {0}\n\n{1}", j + 1, text);
                            }
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }

            tabMain.SelectedTab = tpgMainViewDefs;
            _dgvStructureResultsViewDef.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvStructureResultsViewDef.DataSource = dt;
            usrResultsRefreshViewDef();

            
        }



        #endregion

        #region Structure Compare Results Tables Tabs - Highlighting

        /// <summary>
        /// Colors each master row. A row is red when any flag column is non-empty and its checkbox
        /// marks that kind as important; otherwise it is blue when some flag is set but none of
        /// them is marked important. Rows with no flags keep the default color. Example: a row
        /// whose only flag is nullable is red with the nullable box checked and blue with it
        /// cleared.
        /// </summary>
        private void usrResultsRefreshTables()
        {
            foreach (DataGridViewRow dgvr in _dgvStructureResultsTables.Rows)
            {
                if ((!dgvr.Cells[COL_RESULTS_TB_MATCH_TABLE].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffTableOrphan.Checked)
                        || (!dgvr.Cells[COL_RESULTS_TB_MATCH_DATATYPE].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffColumnDataType.Checked)
                        || (!dgvr.Cells[COL_RESULTS_TB_MATCH_NULLABLE].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffColumnNullable.Checked)
                        || (!dgvr.Cells[COL_RESULTS_TB_MATCH_DEFAULT].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffColumnDefault.Checked)
                        || (!dgvr.Cells[COL_RESULTS_TB_MATCH_ORPHAN].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffColumnOrphan.Checked)
                        || (!dgvr.Cells[COL_RESULTS_TB_MATCH_ORDER].Value.ToString().Trim().Equals(string.Empty) && chkImptDiffColumnColOrder.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if ((!dgvr.Cells[COL_RESULTS_TB_MATCH_TABLE].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffTableOrphan.Checked)
                             || (!dgvr.Cells[COL_RESULTS_TB_MATCH_DATATYPE].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffColumnDataType.Checked)
                             || (!dgvr.Cells[COL_RESULTS_TB_MATCH_NULLABLE].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffColumnNullable.Checked)
                             || (!dgvr.Cells[COL_RESULTS_TB_MATCH_DEFAULT].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffColumnDefault.Checked)
                             || (!dgvr.Cells[COL_RESULTS_TB_MATCH_ORPHAN].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffColumnOrphan.Checked)
                             || (!dgvr.Cells[COL_RESULTS_TB_MATCH_ORDER].Value.ToString().Trim().Equals(string.Empty) && !chkImptDiffColumnColOrder.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }
        
        /// <summary>
        /// Same rule for the detail grid over flag columns 1-5, compared without trimming.
        /// </summary>
        private void usrResultsRefreshTableColumns()
        {
            foreach (DataGridViewRow dgvr in _dgvStructureResultsTableColumns.Rows)
            {
                if ((dgvr.Cells[1].Value.ToString() != string.Empty && chkImptDiffColumnDataType.Checked)
                    || (dgvr.Cells[2].Value.ToString() != string.Empty && chkImptDiffColumnNullable.Checked)
                    || (dgvr.Cells[3].Value.ToString() != string.Empty && chkImptDiffColumnDefault.Checked)
                    || (dgvr.Cells[4].Value.ToString() != string.Empty && chkImptDiffColumnOrphan.Checked)
                    || (dgvr.Cells[5].Value.ToString() != string.Empty && chkImptDiffColumnColOrder.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if ((dgvr.Cells[1].Value.ToString() != string.Empty && !chkImptDiffColumnDataType.Checked)
                         || (dgvr.Cells[2].Value.ToString() != string.Empty && !chkImptDiffColumnNullable.Checked)
                         || (dgvr.Cells[3].Value.ToString() != string.Empty && !chkImptDiffColumnDefault.Checked)
                         || (dgvr.Cells[4].Value.ToString() != string.Empty && !chkImptDiffColumnOrphan.Checked)
                         || (dgvr.Cells[5].Value.ToString() != string.Empty && !chkImptDiffColumnColOrder.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }
        
        /// <summary>
        /// Sizes the index grid to its content, including row heights for the two-line cells, and
        /// narrows the three flag columns. It then colors rows with the same red/blue rule as the
        /// master grid.
        /// </summary>
        private void usrResultsRefreshIndexes()
        {
            _dgvStructureResultsIndexes.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            _dgvStructureResultsIndexes.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
            _dgvStructureResultsIndexes.AutoResizeColumnHeadersHeight();
            _dgvStructureResultsIndexes.Columns[COL_RESULTS_IX_MATCH_NAME].Width = 18;
            _dgvStructureResultsIndexes.Columns[COL_RESULTS_IX_MATCH_PROPERTIES].Width = 18;
            _dgvStructureResultsIndexes.Columns[COL_RESULTS_IX_MATCH_ORPHAN].Width = 18;

            foreach (DataGridViewRow dgvr in _dgvStructureResultsIndexes.Rows)
            {
                if ((dgvr.Cells[COL_RESULTS_IX_MATCH_NAME].Value.ToString().Trim() != string.Empty && chkImptDiffIndexName.Checked)
                    || (dgvr.Cells[COL_RESULTS_IX_MATCH_PROPERTIES].Value.ToString().Trim() != string.Empty && chkImptDiffIndexProperty.Checked)
                    || (dgvr.Cells[COL_RESULTS_IX_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && chkImptDiffIndexOrphan.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if ((dgvr.Cells[COL_RESULTS_IX_MATCH_NAME].Value.ToString().Trim() != string.Empty && !chkImptDiffIndexName.Checked)
                         || (dgvr.Cells[COL_RESULTS_IX_MATCH_PROPERTIES].Value.ToString().Trim() != string.Empty && !chkImptDiffIndexProperty.Checked)
                         || (dgvr.Cells[COL_RESULTS_IX_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && !chkImptDiffIndexOrphan.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Same sizing and coloring for foreign keys, using the name and orphan flags.
        /// </summary>
        private void usrResultsRefreshForeignKeys()
        {
            _dgvStructureResultsForeignKeys.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);            
            _dgvStructureResultsForeignKeys.AutoResizeColumnHeadersHeight();
            _dgvStructureResultsForeignKeys.Columns[COL_RESULTS_FK_MATCH_NAME].Width = 18;
            _dgvStructureResultsForeignKeys.Columns[COL_RESULTS_FK_MATCH_ORPHAN].Width = 18;

            foreach (DataGridViewRow dgvr in _dgvStructureResultsForeignKeys.Rows)
            {
                if ((dgvr.Cells[COL_RESULTS_FK_MATCH_NAME].Value.ToString().Trim() != string.Empty && chkImptDiffForeignKeyName.Checked)
                    || dgvr.Cells[COL_RESULTS_FK_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && chkImptDiffForeignKeyOrphan.Checked)
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if (((dgvr.Cells[COL_RESULTS_FK_MATCH_NAME].Value.ToString().Trim() != string.Empty && !chkImptDiffForeignKeyName.Checked)
                          || dgvr.Cells[COL_RESULTS_FK_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && !chkImptDiffForeignKeyOrphan.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Sizes the procedure grid, fixes the connection columns from index 3 at 150 pixels so
        /// long texts wrap, and colors rows. A text flag of "x" is always red. "c" and "~" are red
        /// only when the case or formatting box is checked, and the orphan flag only when its box
        /// is checked. Any remaining "c", "~" or orphan flag gives blue.
        /// </summary>
        private void usrResultsRefreshStoredProcedures()
        {
            _dgvStructureResultsStoredProcedures.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            _dgvStructureResultsStoredProcedures.AutoResizeColumnHeadersHeight();
            _dgvStructureResultsStoredProcedures.Columns[COL_RESULTS_SP_MATCH_TEXT].Width = 20;
            _dgvStructureResultsStoredProcedures.Columns[COL_RESULTS_SP_MATCH_ORPHAN].Width = 20;
            _dgvStructureResultsStoredProcedures.Columns[COL_RESULTS_SP_MATCH_TEXT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            _dgvStructureResultsStoredProcedures.Columns[COL_RESULTS_SP_MATCH_ORPHAN].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;

            for (int i = 3; i < _dgvStructureResultsStoredProcedures.ColumnCount; i++)
            {
                _dgvStructureResultsStoredProcedures.Columns[i].Width = 150;
            }

            foreach (DataGridViewRow dgvr in _dgvStructureResultsStoredProcedures.Rows)
            {                
                if ((dgvr.Cells[COL_RESULTS_SP_MATCH_TEXT].Value.ToString().Trim() == "x") || 
                    (dgvr.Cells[COL_RESULTS_SP_MATCH_TEXT].Value.ToString().Trim() == "c" && chkImptDiffStoredProcTextCase.Checked) ||
                    (dgvr.Cells[COL_RESULTS_SP_MATCH_TEXT].Value.ToString().Trim() == "~" && chkImptDiffStoredProcTextFormatting.Checked) ||
                    (dgvr.Cells[COL_RESULTS_SP_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && chkImptDiffStoredProcOrphan.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if ((dgvr.Cells[COL_RESULTS_SP_MATCH_TEXT].Value.ToString().Trim() == "c") || (dgvr.Cells[COL_RESULTS_SP_MATCH_TEXT].Value.ToString().Trim() == "~") || (dgvr.Cells[COL_RESULTS_SP_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Same sizing and coloring for view definitions, with their own checkboxes.
        /// </summary>
        private void usrResultsRefreshViewDef()
        {
            _dgvStructureResultsViewDef.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            _dgvStructureResultsViewDef.AutoResizeColumnHeadersHeight();
            _dgvStructureResultsViewDef.Columns[COL_RESULTS_VW_MATCH_TEXT].Width = 20;
            _dgvStructureResultsViewDef.Columns[COL_RESULTS_VW_MATCH_ORPHAN].Width = 20;
            _dgvStructureResultsViewDef.Columns[COL_RESULTS_VW_MATCH_TEXT].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            _dgvStructureResultsViewDef.Columns[COL_RESULTS_VW_MATCH_ORPHAN].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;

            for (int i = 3; i < _dgvStructureResultsViewDef.ColumnCount; i++)
            {
                _dgvStructureResultsViewDef.Columns[i].Width = 150;
            }

            foreach (DataGridViewRow dgvr in _dgvStructureResultsViewDef.Rows)
            {
                if ((dgvr.Cells[COL_RESULTS_VW_MATCH_TEXT].Value.ToString().Trim() == "x") ||
                    (dgvr.Cells[COL_RESULTS_VW_MATCH_TEXT].Value.ToString().Trim() == "c" && chkImptDiffViewDefTextCase.Checked) ||
                    (dgvr.Cells[COL_RESULTS_VW_MATCH_TEXT].Value.ToString().Trim() == "~" && chkImptDiffViewDefTextFormatting.Checked) ||
                    (dgvr.Cells[COL_RESULTS_VW_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty && chkImptDiffViewDefOrphan.Checked))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                }
                else if ((dgvr.Cells[COL_RESULTS_VW_MATCH_TEXT].Value.ToString().Trim() == "c") || (dgvr.Cells[COL_RESULTS_VW_MATCH_TEXT].Value.ToString().Trim() == "~") || (dgvr.Cells[COL_RESULTS_VW_MATCH_ORPHAN].Value.ToString().Trim() != string.Empty))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Checks that the pattern compiles before reloading, so a bad pattern leaves the current
        /// grid as it is. A whitespace-only entry is cleared, and the grid then reloads unfiltered.
        /// </summary>
        private void Handle_btnFilterColumn_Click(object sender, EventArgs e)
        {
            string pattern = this.txtFilterColumn.Text.Trim();

            if (pattern.Length == 0)
            {
                this.txtFilterColumn.Clear();
            }
            else
            {
                try
                {
                    Regex objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Reqular Expression Pattern: {0}\n\n{1}", pattern, ex.Message));
                    return;
                }
            }

            usrResultsLoadTables();            
        }

        /// <summary>
        /// Empties the filter and reloads every row the checkboxes allow.
        /// </summary>
        private void Handle_btnFilterColumnClear_Click(object sender, EventArgs e)
        {
            txtFilterColumn.Clear();
            usrResultsLoadTables(); 
        }

        /// <summary>
        /// Same pattern check and reload for the index filter.
        /// </summary>
        private void Handle_btnFilterIndex_Click(object sender, EventArgs e)
        {
            string pattern = this.txtFilterIndex.Text.Trim();

            if (pattern.Length == 0)
            {
                this.txtFilterIndex.Clear();
            }
            else
            {
                try
                {
                    Regex objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Reqular Expression Pattern: {0}\n\n{1}", pattern, ex.Message));
                    return;
                }
            }

            usrResultsLoadIndexes();
        }

        private void Handle_btnFilterIndexClear_Click(object sender, EventArgs e)
        {
            txtFilterIndex.Clear();
            usrResultsLoadIndexes();
        }

        /// <summary>
        /// Same pattern check and reload for the foreign key filter.
        /// </summary>
        private void Handle_btnFilterForeignKey_Click(object sender, EventArgs e)
        {
            string pattern = this.txtFilterForeignKey.Text.Trim();

            if (pattern.Length == 0)
            {
                this.txtFilterForeignKey.Clear();
            }
            else
            {
                try
                {
                    Regex objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Reqular Expression Pattern: {0}\n\n{1}", pattern, ex.Message));
                    return;
                }
            }

            usrResultsLoadForeignKeys();
        }

        private void Handle_btnFilterForeignKeyClear_Click(object sender, EventArgs e)
        {
            txtFilterForeignKey.Clear();
            usrResultsLoadForeignKeys();
        }
        
        /// <summary>
        /// Same pattern check and reload for the stored procedure filter.
        /// </summary>
        private void Handle_btnFilterStoredProc_Click(object sender, EventArgs e)
        {
            string pattern = this.txtFilterStoredProc.Text.Trim();

            if (pattern.Length == 0)
            {
                this.txtFilterStoredProc.Clear();
            }
            else
            {
                try
                {
                    Regex objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Reqular Expression Pattern: {0}\n\n{1}", pattern, ex.Message));
                    return;
                }
            }

            usrResultsLoadStoredProcedures();
        }

        private void Handle_btnFilterStoredProcClear_Click(object sender, EventArgs e)
        {
            txtFilterStoredProc.Clear();
            usrResultsLoadStoredProcedures();
        }
        
        /// <summary>
        /// Same pattern check and reload for the view definition filter.
        /// </summary>
        private void Handle_btnFilterViewDef_Click(object sender, EventArgs e)
        {
            string pattern = this.txtFilterViewDef.Text.Trim();

            if (pattern.Length == 0)
            {
                this.txtFilterViewDef.Clear();
            }
            else
            {
                try
                {
                    Regex objRegEx = new Regex(pattern, RegexOptions.IgnoreCase);
                }
                catch (Exception ex)
                {
                    AppUtility.AppMessageBoxError(String.Format("Invalid Reqular Expression Pattern: {0}\n\n{1}", pattern, ex.Message));
                    return;
                }
            }

            usrResultsLoadViewDefinitions();
        }

        private void Handle_btnFilterViewDefClear_Click(object sender, EventArgs e)
        {
            txtFilterViewDef.Clear();
            usrResultsLoadViewDefinitions();
        }

        /// <summary>
        /// Sorting changes the row order, so these handlers apply the colors again after each sort.
        /// </summary>
        private void Handle_dgvStructureResultsTables_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshTables();
        }

        private void Handle_dgvStructureResultsTableColumns_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshTableColumns();
        }

        private void Handle_dgvStructureResultsForeignKeys_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshForeignKeys();
        }

        private void Handle_dgvStructureResultsIndexes_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshIndexes();
        }
        
        private void Handle_dgvStructureResultsStoredProcedures_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshStoredProcedures();
        }

        private void Handle_dgvStructureResultsViewDef_Sorted(object sender, EventArgs e)
        {
            usrResultsRefreshViewDef();
        }

        /// <summary>
        /// Writes the two selected cells of the procedure grid to the left and right compare files
        /// and passes both files to AppUtility.CompareTextFiles. The designer points both toolbar
        /// buttons here, and a click from tsbStoredProcCompare2 asks for conformed text.
        /// </summary>
        private void Handle_tsbStoredProcCompare_Click(object sender, EventArgs e)
        {
            if (_dgvStructureResultsStoredProcedures.DataSource == null)
            {
                return;
            }

            if (_dgvStructureResultsStoredProcedures.Rows.Count == 0)
            {
                return;
            }

            // Exactly two cells must be selected, anywhere in the grid.
            if (_dgvStructureResultsStoredProcedures.SelectedCells == null || _dgvStructureResultsStoredProcedures.SelectedCells.Count != 2)
            {
                AppUtility.AppMessageBoxInfo("You need to select exactly 2 cells for comparision");
                return;
            }

            int left;
            int right;

            // SelectedCells is not ordered by column, so the cell with the lower column index is
            // written to the left file. For example, cells in columns 5 and 3 make index 1 the
            // left one.
            if (_dgvStructureResultsStoredProcedures.SelectedCells[0].ColumnIndex < _dgvStructureResultsStoredProcedures.SelectedCells[1].ColumnIndex)
            {
                left = 0;
                right = 1;
            }
            else
            {
                left = 1;
                right = 0;
            }

            usrWriteFile(AppSettings.Application_CompareLeftFileName, _dgvStructureResultsStoredProcedures, left, (sender == tsbStoredProcCompare2));
            usrWriteFile(AppSettings.Application_CompareRightFileName, _dgvStructureResultsStoredProcedures, right, (sender == tsbStoredProcCompare2));
            AppUtility.CompareTextFiles(AppSettings.Application_CompareLeftFileName, AppSettings.Application_CompareRightFileName);
        }

        /// <summary>
        /// Same as the procedure compare, but both selected cells must also hold text.
        /// </summary>
        private void Handle_tsbViewDefCompare_Click(object sender, EventArgs e)
        {
            if (_dgvStructureResultsViewDef.DataSource == null)
            {
                return;
            }

            if (_dgvStructureResultsViewDef.Rows.Count == 0)
            {
                return;
            }

            if (_dgvStructureResultsViewDef.SelectedCells == null || _dgvStructureResultsViewDef.SelectedCells.Count != 2)
            {
                AppUtility.AppMessageBoxInfo("You need to select exactly 2 populated cells for comparision");
                return;
            }

            // Blank connection cells are DBNull and read as an empty string here.
            if (_dgvStructureResultsViewDef.SelectedCells[0].Value.ToString() == string.Empty || _dgvStructureResultsViewDef.SelectedCells[1].Value.ToString() == string.Empty)
            {
                AppUtility.AppMessageBoxInfo("You need to select exactly 2 populated cells for comparision");
                return;
            }

            int left;
            int right;

            if (_dgvStructureResultsViewDef.SelectedCells[0].ColumnIndex < _dgvStructureResultsViewDef.SelectedCells[1].ColumnIndex)
            {
                left = 0;
                right = 1;
            }
            else
            {
                left = 1;
                right = 0;
            }

            usrWriteFile(AppSettings.Application_CompareLeftFileName, _dgvStructureResultsViewDef, left, (sender == tsbViewDefCompare2));
            usrWriteFile(AppSettings.Application_CompareRightFileName, _dgvStructureResultsViewDef, right, (sender == tsbViewDefCompare2));
            AppUtility.CompareTextFiles(AppSettings.Application_CompareLeftFileName, AppSettings.Application_CompareRightFileName);
        }

        /// <summary>
        /// isConformed parameter is for readability and comparison without regards to 
        /// irrelevant differences in formatting and comments
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dgv"></param>
        /// <param name="index"></param>
        /// <param name="isConformed"></param>
        private void usrWriteFile(string fileName, DataGridView dgv, int index, bool isConformed)
        {
            // Overwrites fileName with the column header, a blank line, then the cell text split
            // at its first line break: the version label, a blank line, and the remainder. The
            // remainder is written raw, or, for conformed output, after a notice banner and
            // through AppUtility.ConformString. Cell text without a line break writes only the
            // header lines.
            using (StreamWriter Writer = new StreamWriter(fileName, false))
            {
                Writer.WriteLine(dgv.Columns[dgv.SelectedCells[index].ColumnIndex].HeaderText);
                Writer.WriteLine();
                // For a procedure cell "version: 2\n\n text", the label is "version: 2" and the
                // remainder begins with the blank line.
                string val = dgv.SelectedCells[index].Value.ToString();
                int pos = val.IndexOf('\n');

                if (pos >= 0)
                {
                    Writer.WriteLine(val.Substring(0, pos));
                    Writer.WriteLine();
                    val = val.Substring(pos + 1);

                    if (!isConformed)
                    {
                        Writer.WriteLine(val);
                    }
                    else
                    {
                        Writer.WriteLine(new string('-', 60));
                        Writer.WriteLine("-- IMPORTANT NOTE");
                        Writer.WriteLine(new string('-', 60));
                        Writer.WriteLine("-- This SQL has been reformatted and conformed");
                        Writer.WriteLine("-- to facilitate comparison and identification of true differences");
                        Writer.WriteLine("-- and should *NOT* be used for any other purpose.");
                        Writer.WriteLine("--");
                        Writer.WriteLine("--     1. comments have been removed");
                        Writer.WriteLine("--     2. sql has been reformatted");
                        Writer.WriteLine("--     3. all '[' and ']' characters have been removed");
                        Writer.WriteLine("--     4. any trailing ';' characters have been removed");
                        Writer.WriteLine("--");
                        Writer.WriteLine(new string('-', 60));
                        Writer.WriteLine();
                        Writer.WriteLine(AppUtility.ConformString(val));
                    }
                }

                Writer.Flush();
                Writer.Close();
            }
        }

        #endregion

        #region Detail Table Column Results

        /// <summary>
        /// Ignores changes fired during rebinding or on an empty grid; otherwise it restarts the
        /// detail timer.
        /// </summary>
        private void Handle_dgvStructureResultsMaster_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_isLoadingStructure)
            {
                return;
            }

            if (_dgvStructureResultsTables.DataSource == null)
            {
                return;
            }

            if (_dgvStructureResultsTables.Rows.Count == 0)
            {
                return;
            }
            
            // 300 milleseconds prevents needless display updates when 
            // user scrolls only to cell that is not being examined
            _tmrStructureDetail.Enabled = false;
            _tmrStructureDetail.Enabled = true; 
        }

        /// <summary>
        /// Runs once per quiet period: the timer stops itself and the detail loads for whichever
        /// row is current now.
        /// </summary>
        private void Handle_tmrStructureDetail_Tick(object sender, EventArgs e)
        {
            _tmrStructureDetail.Enabled = false;
            usrResultsLoadTableColumns();
        }

        /// <summary>
        /// The detail filter changed, so the same-row guard is reset to force a rebuild for the
        /// current row.
        /// </summary>
        private void Handle_chkImportantDiffColumn2_CheckedChanged(object sender, EventArgs e)
        {
            _lastRowStructure = -1;
            usrResultsLoadTableColumns();
        }

        #endregion

        #endregion
    
    }
}
