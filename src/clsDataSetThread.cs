/*
 * Runs the queries it is given on a worker thread while the caller polls IsDone and Status and
 * then reads DataSet. The database type picks the path. SQL Server fills a DataSet from one query
 * through SqlClient. Snowflake runs two queries over ODBC into tables named TableColumns and
 * ViewDefs. Query failures are not thrown to the caller; they are written to the shared
 * clsConnection's IsError and ErrorMessage, and each query path sets IsDone in its finally block.
 * The worker writes the status, data and done flag that the caller reads.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Threading;

namespace dbAnalyst
{
    public class clsDataSetThread
    {
        #region Private Fields

        private Thread _thread;
        private clsConnection _connection;
        private string _sql;
        /// <summary>
        /// Result of the run; stays null if a failure happens before the DataSet is created, and
        /// may be partly filled if it happens later.
        /// </summary>
        private DataSet _ds;
        /// <summary>
        /// Progress text written by the worker and read through Status; each query path ends it at
        /// "Done" whether or not the query succeeded.
        /// </summary>
        private string _status;
        private bool _isDone;
        /// <summary>
        /// Read only by the Snowflake paths, as the first and second query; _sqlViewDefs below is
        /// the second.
        /// </summary>
        private string _sqlTableColumns;
        private string _sqlViewDefs;
        private DatabaseTypeEnum _databaseType = DatabaseTypeEnum.Unknown;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// For SQL Server: only _sql is set, and only ExecuteSQLServer reads it, so this
        /// constructor pairs with DatabaseTypeEnum.SQLServer.
        /// </summary>
        public clsDataSetThread(DatabaseTypeEnum databaseType, clsConnection connection, string sql)
        {
            _isDone = false;
            _status = "";
            _databaseType = databaseType;
            _connection = connection;
            _sql = sql;
            _ds = null;
        }

        /// <summary>
        /// For Snowflake: sets the two queries and leaves _sql null, so this constructor pairs with
        /// DatabaseTypeEnum.Snowflake.
        /// </summary>
        public clsDataSetThread(DatabaseTypeEnum databaseType, clsConnection connection, string sqlTableColumns, string sqlViewDefs)
        {
            _isDone = false;
            _status = "";
            _databaseType = databaseType;
            _connection = connection;
            _sqlTableColumns = sqlTableColumns;
            _sqlViewDefs = sqlViewDefs;
            _ds = null;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Starts Execute on a new thread and returns at once; the caller then polls IsDone, which
        /// the worker sets in its finally block.
        /// </summary>
        public void SpinUp()
        {
            ThreadStart ts = new ThreadStart(Execute);
            _thread = new Thread(ts);
            _thread.Start();
        }

        private void Execute()
        {
            if (this._databaseType == DatabaseTypeEnum.SQLServer)
            {
                ExecuteSQLServer();
            }
            else if (this._databaseType == DatabaseTypeEnum.Snowflake)
            {
                ExecuteSnowflake2();
            }
            else
            {
                // Any other type throws here, on the worker thread, before any connection is
                // opened.
                throw new Exception("clsDataSetThread.Execute() -- Unanticipated Database Type: " + this._databaseType.ToString());
            }
        }

        private void ExecuteSQLServer()
        {
            // Records whether Open succeeded, so the finally block closes only a connection that
            // was actually opened.
            bool opened = false;
            SqlConnection conn = null;

            try
            {
                conn = new SqlConnection(_connection.Connection);

                using (SqlDataAdapter da = new SqlDataAdapter(_sql, conn))
                {
                    _status = "Opening Connection";
                    conn.Open();
                    opened = true;

                    _status = "Executing Query";
                    _ds = new DataSet();
                    // Because the connection is already open, Fill leaves it open; each result set
                    // of _sql becomes its own table (Table, Table1, and so on).
                    da.Fill(_ds);
                }
            }
            catch (Exception e)
            {
                // Errors are recorded on the shared connection object rather than rethrown; the
                // caller checks IsError once IsDone is true.
                _connection.IsError = true;
                _connection.ErrorMessage = e.Message;
            }
            finally
            {
                if (opened)
                {
                    conn.Close();
                }
                // Runs on success and failure alike, so a poller waiting on IsDone also sees a
                // failed run end.
                _status = "Done";
                _isDone = true;
            }
        }
        
        /// <summary>
        /// ODBC variant built on OdbcDataAdapter: one open connection serves both queries, and each
        /// result is filled into its own DataSet and renamed.
        /// </summary>
        private void ExecuteSnowflake1()
        {
            bool opened = false;
            OdbcConnection conn = null;

            try
            {
                conn = new OdbcConnection(_connection.Connection);

                _status = "Opening Connection";
                conn.Open();
                opened = true;

                _ds = new DataSet();

                using (OdbcDataAdapter dataAdapter1 = new OdbcDataAdapter(this._sqlTableColumns, conn))
                {
                    _status = "Executing Query 1 of 2";
                    DataSet dataSet1 = new DataSet();
                    dataAdapter1.Fill(dataSet1);
                    dataSet1.Tables[0].TableName = "TableColumns";
                    // Copy is needed because a DataTable can belong to only one DataSet, and this
                    // table still belongs to dataSet1.
                    _ds.Tables.Add(dataSet1.Tables[0].Copy());
                }

                using (OdbcDataAdapter dataAdapter2 = new OdbcDataAdapter(this._sqlViewDefs, conn))
                {
                    _status = "Executing Query 2 of 2";
                    DataSet dataSet2 = new DataSet();
                    dataAdapter2.Fill(dataSet2);
                    dataSet2.Tables[0].TableName = "ViewDefs";
                    _ds.Tables.Add(dataSet2.Tables[0].Copy());
                }                
            }
            catch (Exception e)
            {
                _connection.IsError = true;
                _connection.ErrorMessage = e.Message;
            }
            finally
            {
                if (opened)
                {
                    conn.Close();
                }
                _status = "Done";
                _isDone = true;
            }
        }

        /// <summary>
        /// Snowflake path chosen by Execute: reads each query with an OdbcDataReader and builds the
        /// DataTable by hand from the reader's schema table, one column per schema row with that
        /// row's ColumnName and DataType.
        /// </summary>
        private void ExecuteSnowflake2()
        {
            bool opened = false;
            OdbcConnection conn = null;

            try
            {
                conn = new OdbcConnection(_connection.Connection);
                _status = "Opening Connection";
                conn.Open();
                opened = true;

                _ds = new DataSet();

                using (OdbcCommand odbcCommand = conn.CreateCommand())
                {
                    _status = "ExecuteSnowflake2 Query 1 of 2";
                    odbcCommand.CommandText = this._sqlTableColumns;
                    using (OdbcDataReader reader = odbcCommand.ExecuteReader())
                    {
                        DataTable schemaTable = reader.GetSchemaTable();
                        DataTable dataTable = new DataTable();
                        // A result with duplicate column names makes Columns.Add throw, which ends
                        // in the catch below with _ds holding any table already added.
                        for (int ordinal = 0; ordinal < schemaTable.Rows.Count; ++ordinal)
                        {
                            DataColumn dataColumn = new DataColumn();
                            dataColumn.ColumnName = schemaTable.Rows[ordinal]["ColumnName"].ToString();
                            dataColumn.DataType = (Type)schemaTable.Rows[ordinal]["DataType"];
                            dataTable.Columns.Add(dataColumn);
                        }
                        // One buffer serves every row: Rows.Add copies the values into a new
                        // DataRow, so refilling the buffer on the next Read leaves earlier rows
                        // unchanged.
                        object[] values = new object[schemaTable.Rows.Count];
                        // BeginLoadData suspends notifications, index maintenance and constraints
                        // while rows load, and EndLoadData restores them.
                        dataTable.BeginLoadData();
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            dataTable.Rows.Add(values);
                        }
                        dataTable.EndLoadData();
                        // Fixed names let each result be found in _ds by name rather than by
                        // position.
                        dataTable.TableName = "TableColumns";
                        this._ds.Tables.Add(dataTable);
                    }
                }

                // The second query reuses the same open connection after the first reader has been
                // disposed.
                using (OdbcCommand odbcCommand = conn.CreateCommand())
                {
                    _status = "ExecuteSnowflake2 Query 2 of 2";
                    odbcCommand.CommandText = this._sqlViewDefs;
                    using (OdbcDataReader reader = odbcCommand.ExecuteReader())
                    {
                        DataTable schemaTable = reader.GetSchemaTable();
                        DataTable dataTable = new DataTable();
                        for (int ordinal = 0; ordinal < schemaTable.Rows.Count; ++ordinal)
                        {
                            DataColumn dataColumn = new DataColumn();
                            dataColumn.ColumnName = schemaTable.Rows[ordinal]["ColumnName"].ToString();
                            dataColumn.DataType = (Type)schemaTable.Rows[ordinal]["DataType"];
                            dataTable.Columns.Add(dataColumn);
                        }
                        object[] values = new object[schemaTable.Rows.Count];
                        dataTable.BeginLoadData();
                        while (reader.Read())
                        {
                            reader.GetValues(values);
                            dataTable.Rows.Add(values);
                        }
                        dataTable.EndLoadData();
                        dataTable.TableName = "ViewDefs";
                        this._ds.Tables.Add(dataTable);
                    }
                }
            }
            catch (Exception e)
            {
                _connection.IsError = true;
                _connection.ErrorMessage = e.Message;
            }
            finally
            {
                if (opened)
                {
                    conn.Close();
                }
                _status = "Done";
                _isDone = true;
            }
        }
        
        /// <summary>
        /// Aborts the worker thread; SpinUp must have run first, since SpinUp is what creates
        /// _thread.
        /// </summary>
        public void Cancel()
        {
            _thread.Abort();
        }

        #endregion Public Methods

        #region Public Properties

        public DataSet DataSet
        {
            get
            {
                return _ds;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
        }

        public bool IsDone
        {
            get
            {
                return _isDone;
            }
        }

        #endregion Public Properties
    }
}
