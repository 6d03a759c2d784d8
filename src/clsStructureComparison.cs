/*
 * Compares the structure of several databases, listed as connections, and gathers the results into
 * sorted dictionaries of tables, indexes, foreign keys, stored procedures and view definitions.
 * Execute picks an engine path by database type. Each path runs its catalog queries on a worker
 * thread per connection while polling status and cancellation. It then folds each result set into
 * shared entries keyed by lowercased names, writing that connection's slot in per-instance arrays.
 * After all connections load without error, each table copies its presence flags to its columns,
 * and Status becomes Succeeded. Cancel and Error change Status, and the loops check it to stop
 * early.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Threading;

//
// Compare two database structures (e.g. dev, test, training, production, qa, etc.).
//
// If you are looking at this for the first time, read from the bottom of this file upward.
//
namespace dbAnalyst
{
   public class clsStructureComparison
   {  
      // Database Type
      private DatabaseTypeEnum _databaseType = DatabaseTypeEnum.Unknown;

      // List of database instances that were compared
      private List<clsConnection> _connections = new List<clsConnection>();

      // Error message from a failed comparison
      private string _errorMessage = string.Empty;

      // The comparison results
      private SortedDictionary<string, clsTable>           _tables;                // All tables and views      
      private SortedDictionary<string, clsIndex>           _indexes;               // All indexes      
      private SortedDictionary<string, clsForeignKey>      _foreignKeys;           // All foreign keys      
      private SortedDictionary<string, clsStoredProcedure> _storedProcedures;      // All stored procedures      
      private SortedDictionary<string, clsViewDef>         _viewDefinitions;       // All view definitions      
      
      // Comparison status
      public  CompareStatusEnum Status;  
      
      // Update the UI during a long comparison
      public event UpdateUIStatisticsDelegate UpdateUIStatistics;   
      public event UpdateUIStatusDelegate     UpdateUIStatus;

      // The database type for this comparison
      public DatabaseTypeEnum DatabaseType
      {
         get { return _databaseType; }
      }

      // The list of database instances that are being compared
      public List<clsConnection> Connections
      {
         get { return _connections; }
      }

      // These are the objects that show up in your object comparison grid
      public SortedDictionary<string, clsTable> Tables                { get { return _tables; } }
      public SortedDictionary<string, clsIndex> Indexes               { get { return _indexes; } }
      public SortedDictionary<string, clsForeignKey> ForeignKeys      { get { return _foreignKeys; } }
      public SortedDictionary<string, clsStoredProcedure> StoredProcedures { get { return _storedProcedures; } }
      public SortedDictionary<string, clsViewDef> ViewDefinitions     { get { return _viewDefinitions; } }


      // Constructor
      public clsStructureComparison(DatabaseTypeEnum databaseType)
      {
         _databaseType = databaseType;
      }


      // Orchestrate a comparison between two or more structurally identical databases
      // (more than one instance is being compared to the first instance)
      public void Execute()
      {
         // Any other type throws before Status is touched.
         if (this.DatabaseType == DatabaseTypeEnum.SQLServer)
         {
            this.ExecuteSQLServer();
         }
         else if (this.DatabaseType == DatabaseTypeEnum.Snowflake)
         {
            this.ExecuteSnowflake();
         }
         else
         {
            throw new Exception("clsStructureComparison.Execute() -- Unanticipated Database Type: " 
                                + this.DatabaseType.ToString());
         }
      }  // End Execute()

      private void ExecuteSQLServer()
      {  
         string SQL;
         DataSet dataSet;

         // From here a Cancel makes IsCanceled true, and the loops below return at their next
         // check, leaving Status as Canceled.
         this.Status = CompareStatusEnum.Executing;

         // Each run starts with fresh dictionaries. Entries are created when any connection first
         // returns the object and are sized for all connections, so an object seen in only some
         // databases still has a slot for each.
         this._tables               = new SortedDictionary<string, clsTable>();
         this._foreignKeys          = new SortedDictionary<string, clsForeignKey>();
         this._storedProcedures     = new SortedDictionary<string, clsStoredProcedure>();
         this._indexes              = new SortedDictionary<string, clsIndex>();
         this._viewDefinitions      = new SortedDictionary<string, clsViewDef>();

         #region Get tables and columns

         // The six queries below are appended into one batch separated by semicolons, so the
         // returned DataSet holds result tables 0 to 5 in this order. The positional reads later
         // (row[0] type, row[1] schema, row[2] table, row[4] column, row[5] data type, row[6]
         // nullability, row[7] default) depend on this select list.
         SQL = "select\n";
         SQL = SQL + "   o.type\n";
         SQL = SQL + "  ,s.name as [schema]\n";
         SQL = SQL + "  ,o.name\n as [table]";
         SQL = SQL + "  ,c.column_id as [column_id]\n"; 
         SQL = SQL + "  ,c.name as [column]\n";
         // Character types show their length, Unicode types show max_length halved because it
         // counts bytes, and decimal or numeric show precision and scale. For example, an nvarchar
         // with max_length 100 becomes "nvarchar (50)", so size differences appear as data type
         // mismatches.
         SQL = SQL + "  ,case when t.name in ('char', 'varchar', 'text', 'image') then t.name + ' (' + cast(c.max_length as varchar) + ')'\n";
         SQL = SQL + "        when t.name in ('nchar', 'nvarchar', 'ntext')       then t.name + ' (' + cast(c.max_length / 2 as varchar) + ')'\n";
         SQL = SQL + "        when t.name in ('decimal', 'numeric')               then t.name + ' (' + cast(c.precision as varchar) + ',' + cast(c.scale as varchar) +')'\n";
         SQL = SQL + "        else                                                     t.name\n";
         SQL = SQL + "   end as [data_type]\n";
         SQL = SQL + "  ,case when c.is_nullable = 0 then 'no nulls' else 'nulls' end as nullable\n";
         SQL = SQL + "  ,d.definition as [default]\n";
         SQL = SQL + "from\n";
         SQL = SQL + "  sys.objects o\n";
         SQL = SQL + "  inner join sys.schemas s on o.schema_id = s.schema_id\n";
         SQL = SQL + "  inner join sys.columns c on o.object_id = c.object_id\n";
         SQL = SQL + "  inner join sys.types   t on c.system_type_id = t.user_type_id\n";
         SQL = SQL + "  left outer join sys.default_constraints d\n";
         SQL = SQL + "    on o.object_id = d.parent_object_id\n";
         SQL = SQL + "       and c.column_id = d.parent_column_id\n";
         SQL = SQL + "  where o.type in ('U', 'V')\n";
         // Sorting by type, schema, table and column id keeps each table's rows adjacent and in
         // column order, which the running column ordinal relies on.
         SQL = SQL + "order by 1,2,3,4\n";

         #endregion
         
         #region Get indexes

         // One row per index column, sorted so each index's columns are adjacent and in index
         // column order; heaps are excluded by index_id > 0 and objects in the sys schema by the
         // schema filter.
         SQL = SQL + ";\nselect\n";
         SQL = SQL + "   a.object_id\n";
         SQL = SQL + "  ,object_schema_name(a.object_id) [table_schema]\n";
         SQL = SQL + "  ,object_name(a.object_id) as [table_name]\n";
         SQL = SQL + "  ,a.index_id\n";
         SQL = SQL + "  ,a.name as [index_name]\n";
         SQL = SQL + "  ,a.type_desc as [type]\n";
         SQL = SQL + "  ,a.is_unique\n";
         SQL = SQL + "  ,a.is_primary_key\n";
         SQL = SQL + "  ,b.index_column_id\n";
         SQL = SQL + "  ,b.key_ordinal\n";
         SQL = SQL + "  ,c.name as [column_name]\n";
         SQL = SQL + "  ,b.is_descending_key\n";
         SQL = SQL + "  ,b.is_included_column \n";
         SQL = SQL + "from sys.indexes a\n";
         SQL = SQL + "  inner join sys.index_columns b\n";
         SQL = SQL + "    on a.object_id = b.object_id\n";
         SQL = SQL + "   and a.index_id = b.index_id\n";
         SQL = SQL + "inner join sys.columns c\n";
         SQL = SQL + "   on b.object_id = c.object_id\n";
         SQL = SQL + "  and b.column_id = c.column_id\n";
         SQL = SQL + "where object_schema_name(a.object_id) != 'sys'\n";
         SQL = SQL + "  and a.index_id > 0\n";
         SQL = SQL + "order by\n";
         SQL = SQL + "   object_schema_name(a.object_id)\n";
         SQL = SQL + "  ,object_name(a.object_id)\n";
         SQL = SQL + "  ,a.object_id\n";
         SQL = SQL + "  ,a.name\n";
         SQL = SQL + "  ,a.index_id\n";
         SQL = SQL + "  ,b.index_column_id\n";

         #endregion
         
         #region Get foreign keys

         // One row per foreign key column pair, with both sides written as schema.table.column, so
         // a multi-column key yields several rows.
         SQL = SQL + ";\nselect\n";
         SQL = SQL + "   object_schema_name(fk.parent_object_id)\n";
         SQL = SQL + "     + '.' + object_name(fk.parent_object_id)\n";
         SQL = SQL + "     + '.' + col_name(fkc.parent_object_id, fkc.parent_column_id) as constrained\n";
         SQL = SQL + "  ,object_schema_name(fk.referenced_object_id)\n";
         SQL = SQL + "     + '.' + object_name(fk.referenced_object_id)\n";
         SQL = SQL + "     + '.' + col_name(fkc.referenced_object_id, fkc.referenced_column_id) as reference\n";
         SQL = SQL + "  ,fk.name as fk_name\n";
         SQL = SQL + "from sys.foreign_keys fk\n";
         SQL = SQL + "  inner join sys.foreign_key_columns fkc\n";
         SQL = SQL + "  on fk.object_id = fkc.constraint_object_id\n";
         SQL = SQL + "order by 1\n";

         #endregion

         #region Get check constraints
         
         // Check constraints become result table 3, which places stored procedures and view text
         // at tables 4 and 5.
         SQL = SQL + ";\nselect" + Environment.NewLine;
         SQL = SQL + "   c.name + '.' + b.name as [table]" + Environment.NewLine;
         SQL = SQL + "  ,d.name as [column]" + Environment.NewLine;
         SQL = SQL + "  ,a.name as [constraint]" + Environment.NewLine;
         SQL = SQL + "  ,a.definition as [check]" + Environment.NewLine;
         SQL = SQL + "from sys.check_constraints a" + Environment.NewLine;
         SQL = SQL + "  inner join sys.tables b" + Environment.NewLine;
         SQL = SQL + "  on a.parent_object_id = b.object_id" + Environment.NewLine;
         SQL = SQL + "  inner join sys.schemas c" + Environment.NewLine;
         SQL = SQL + "  on b.schema_id = c.schema_id" + Environment.NewLine;
         SQL = SQL + "  inner join sys.columns d" + Environment.NewLine;
         SQL = SQL + "  on a.parent_object_id = d.object_id" + Environment.NewLine;
         SQL = SQL + "     and a.parent_column_id = d.column_id" + Environment.NewLine;
         SQL = SQL + "order by 1,2,3" + Environment.NewLine;


         #endregion

         #region Get stored procedures

         // syscomments can split a module's text across several rows numbered by colid; ordering
         // by name, id and colid lets the loop append the pieces in sequence. The name filter
         // drops procedures matching dt_%.
         SQL = SQL + ";\nselect\n";
         SQL = SQL + "   a.id\n";
         SQL = SQL + "  ,b.colid\n";
         SQL = SQL + "  ,object_schema_name(a.id) + '.' + a.name as [name]\n";
         SQL = SQL + "  ,b.text\n";
         SQL = SQL + "from sysobjects a\n";
         SQL = SQL + "inner join syscomments b on a.id = b.id\n";
         SQL = SQL + "where a.xtype='P'\n";
         SQL = SQL + "  and a.name not like 'dt_%'\n";
         SQL = SQL + "order by 3,1,2\n"; 

         #endregion

         #region Get View Definitions

         // Same shape as the procedure query, for views.
         SQL = SQL + ";\nselect\n";
         SQL = SQL + "   a.id\n";
         SQL = SQL + "  ,b.colid\n";
         SQL = SQL + "  ,object_schema_name(a.id) + '.' + a.name as [name]\n";
         SQL = SQL + "  ,b.text\n";
         SQL = SQL + "from sysobjects a\n";
         SQL = SQL + "inner join syscomments b on a.id = b.id\n";
         SQL = SQL + "where a.xtype='V'\n";
         SQL = SQL + "order by 3,1,2\n";
       
         #endregion


         // Connections are processed one at a time, and instanceIndex is the slot every result
         // array uses for this database.
         for (int instanceIndex = 0; instanceIndex <= this.Connections.Count - 1; instanceIndex++)
         {                                               
            // Lets the UI process pending events, such as a Cancel, before the next connection
            // starts.
            Application.DoEvents();
            if (this.IsCanceled)
            {
               return;
            }

            // Thread allows opportunity to lock-up during connection and/or execution
            clsDataSetThread thread = new clsDataSetThread(this.DatabaseType, this._connections[instanceIndex], SQL);

            // The batch runs on the worker while this loop polls every 500 ms, copying the
            // worker's status onto the connection and raising UpdateUIStatistics. On cancel it
            // stops the worker and returns at once, so the presence copy at the end does not run.
            thread.SpinUp();
            while (!thread.IsDone)
            { 
               this._connections[instanceIndex].Status = thread.Status;
               this.UpdateUIStatistics();
               if (this.IsCanceled)
               {
                  thread.Cancel();
                  return;
               }
               System.Threading.Thread.Sleep(500);
            }
           
            // Trap problems
            if (this._connections[instanceIndex].IsError)
            {          
               // A failure on any connection ends the whole run: later connections are not
               // queried, and the post-processing is skipped because Status is Error.
               this.Status = CompareStatusEnum.Error;
               this._errorMessage = string.Format("{0}\n\n{1}", this._connections[instanceIndex].Connection, this._connections[instanceIndex].ErrorMessage);   
               this._connections[instanceIndex].Status = "Error";
               break;
            }

            // Retrieve the result sets
            dataSet = thread.DataSet;
            
            // Results      table 0: tables/views and columns
            this._connections[instanceIndex].Status = "Processing Results ...";
            this.UpdateUIStatistics();
            
            // Declared per connection, so the running column ordinal and table tracking restart
            // for each database.
            string previousTableKey = string.Empty;
            string tableKey         = string.Empty;
            clsTable table;
            bool isView;
            string columnKey;
            int columnOrder = 0;

      
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
               // TrimEnd removes trailing padding from the object type code before comparing it
               // with "V".
               isView = (row[0].ToString().TrimEnd().Equals("V"));

               // The key carries the T/V prefix and the lowercased schema and name, so one entry
               // collects the same object from all connections.
               tableKey = clsTable.BuildKey(isView, row[1].ToString(), row[2].ToString());

               // Ordinals restart at 1 when the table changes. A table with column ids 1, 2 and 4
               // gets ordinals 1, 2 and 3, so a dropped column alone does not make later columns
               // look misaligned against a database whose ids are 1, 2 and 3.
               if (!tableKey.Equals(previousTableKey))
               {
                  columnOrder = 0;
               }
               columnOrder++;

               if (!this._tables.ContainsKey(tableKey))
               {
                  this._tables.Add(tableKey, new clsTable(isView, row[1].ToString(), row[2].ToString(), this._connections.Count));
               }
               table = this._tables[tableKey];
               
               // Marks presence for this instance only; a database that returns no rows for the
               // table leaves its flag false.
               table.IsPresent[instanceIndex] = true;

               columnKey = clsColumn.BuildKey(row[4].ToString());

               if (!table.Columns.ContainsKey(columnKey))
               {
                  table.Columns.Add(columnKey, new clsColumn(row[4].ToString(), this._connections.Count));
               }

               table.Columns[columnKey].Definition[instanceIndex] = string.Format("{0}--{1}--{2}", row[5].ToString(), row[6].ToString(), row[7].ToString());
               table.Columns[columnKey].Datatype[instanceIndex]   = row[5].ToString();
               table.Columns[columnKey].Nullable[instanceIndex]   = row[6].ToString();
               table.Columns[columnKey].Default[instanceIndex]    = row[7].ToString().Trim().Length == 0 ? "<none>" : row[7].ToString().Trim();
               table.Columns[columnKey].Order[instanceIndex]      = columnOrder;

               previousTableKey = tableKey;

            } // End foreach table columns

            
            // Results table 1: indexes
            // We can process the indexes from the result set as a flat file
            
            string previousIndexKeyPresent = null;
            // State for a flat scan of the index rows: the object_id.index_id being accumulated,
            // its name, its type and flag text, and its column list.
            string indexKeyPresent         = null;
            string name                    = null;
            string indexKey                = null;

            StringBuilder properties   = null;
            StringBuilder columnString = null;


            foreach (DataRow row in dataSet.Tables[1].Rows)
            {
               // object_id and index_id together identify one index in this database; a change in
               // this value means the previous index's rows are complete.
               indexKeyPresent = string.Format("{0}.{1}", row[0], row[3]);

               if (indexKeyPresent != previousIndexKeyPresent)
               {
                  // Null only at the first row, when there is no earlier index to save.
                  if (previousIndexKeyPresent != null)
                  {
                     // Save the index a key where it doesn't already exist
                     indexKey = clsIndex.BuildKey(tableKey, columnString.ToString());
                     // The key is built from the table and the ordered column list, not the index
                     // name, so the name and properties are stored per instance under that entry.
                     if (!this._indexes.ContainsKey(indexKey))
                     {
                        this._indexes.Add(indexKey, new clsIndex(tableKey, columnString.ToString(), this._connections.Count)); // Also saves columns
                     }
                     
                     // Set presence in database
                     this._indexes[indexKey].Names[instanceIndex]      = name;
                     this._indexes[indexKey].Properties[instanceIndex] = properties.ToString();
                  }

                  previousIndexKeyPresent = indexKeyPresent;

                  properties   = new StringBuilder();
                  columnString = new StringBuilder();
                 
                  // tableKey is reused here as "schema.table" from the index row, e.g.
                  // "dbo.Orders", in its original case and without the T/V prefix used for the
                  // table dictionary.
                  tableKey = string.Format("{0}.{1}", row[1].ToString(), row[2].ToString());
                  name     = row[4].ToString();

                  // A clustered primary key, for example, yields "clustered|unique|primary".
                  properties.Append(row[5].ToString().ToLower());   // Type
                  if ((bool)row[6])  properties.Append("|unique");  // Unique
                  if ((bool)row[7])  properties.Append("|primary"); // Primary key
               }

               // Columns
               if ((bool)row[12])                        
                  columnString.Append("(included)");   // Included in select list but not index
               else if ((bool)row[11]) 
                  columnString.Append("-");            // Descending
               else 
                  columnString.Append("+");            // Ascending

               // Each column adds a marker, its name and a newline: "(included)" for included
               // columns, "-" for descending and "+" otherwise. A key on Id ascending then Date
               // descending gives "+Id\n-Date\n".
               columnString.Append(row[10].ToString());
               columnString.Append("\n");
            } // End for each index

            // The loop saves an index only when the next one starts, so the last one is saved
            // here; the row-count test skips this when there were no index rows and the builders
            // are still null.
            if (dataSet.Tables[1].Rows.Count > 0)
            {
               // Save last index
               indexKey = clsIndex.BuildKey(tableKey, columnString.ToString());
               if (!this._indexes.ContainsKey(indexKey))
               {
                  this._indexes.Add(indexKey, new clsIndex(tableKey, columnString.ToString(), this._connections.Count)); // Also saves columns
               }
                     
               // Set presence in database
               this._indexes[indexKey].Names[instanceIndex]      = name;
               this._indexes[indexKey].Properties[instanceIndex] = properties.ToString();
            }


            // Result set table 2: foreign keys
            foreach (DataRow row in dataSet.Tables[2].Rows)
            {
               // indexKey is reused as the foreign key's dictionary key, built from the lowercased
               // constrained and referenced column paths.
               indexKey = clsForeignKey.BuildKey(row[0].ToString(), row[1].ToString());
               if (!this._foreignKeys.ContainsKey(indexKey))
               {
                  this._foreignKeys.Add(indexKey, new clsForeignKey(row[0].ToString(), row[1].ToString(), this._connections.Count));
               }
               // The constraint name is stored per instance; a multi-column key gives one entry
               // per column pair, each holding the same constraint name.
               this._foreignKeys[indexKey].Name[instanceIndex] = row[2].ToString();
            }


            // Result set table 4: stored procedures
            foreach (DataRow row in dataSet.Tables[4].Rows)
            {
               // Keyed by the lowercased schema.name; each syscomments chunk is appended to this
               // instance's text in colid order, rebuilding the full procedure text.
               indexKey = row[2].ToString().ToLower()
;
               if (!this._storedProcedures.ContainsKey(indexKey))
               {
                  this._storedProcedures.Add(indexKey, new clsStoredProcedure(row[2].ToString(), this._connections.Count));
               }
               this._storedProcedures[indexKey].Text[instanceIndex] += row[3].ToString();
            }

            
            // Result set table 5: View Definitions
            foreach (DataRow row in dataSet.Tables[5].Rows)
            {
               // Same accumulation for view definitions, keyed by the lowercased schema.name.
               indexKey = row[2].ToString().ToLower()
;
               if (!this._viewDefinitions.ContainsKey(indexKey))
               {
                  this._viewDefinitions.Add(indexKey, new clsViewDef(row[2].ToString(), this._connections.Count));
               }
               this._viewDefinitions[indexKey].Text[instanceIndex] += row[3].ToString();
            }
          
            // Marks this connection finished before moving to the next one.
            this._connections[instanceIndex].Status = "Done";
            this.UpdateUIStatistics();

         }  // End foreach Instance Index (Connection)


         // Important step for including "orphan" columns present in tables that are not present in one or more database (inserts a placeholder)
         if (this.Status != CompareStatusEnum.Error)
         {
            // Runs only after all connections are loaded, because a table's presence flags are
            // complete only then; the copy lets IsAnyOrphan tell a missing column from a missing
            // table.
            foreach (clsTable table in this._tables.Values)
            {
               table.SetColumnTablePresent();
            }
         
            // Succeeded is set only when no cancel arrived.
            if (!this.IsCanceled)
            {
               this.Status = CompareStatusEnum.Succeeded;
            }
         }
         
      }  // End ExecuteSQLServer

      /// <summary>
      /// Follows the SQL Server flow with two commands instead of a batch: one query for tables,
      /// views and columns, and a show views command for view text. Only the tables and view
      /// definitions are rebuilt; this path does not assign indexes, foreign keys or stored
      /// procedures.
      /// </summary>
      private void ExecuteSnowflake()
      {
         string SQL;
         string viewSQL;
         DataSet dataSet;

         this.Status = CompareStatusEnum.Executing;

         this._tables               = new SortedDictionary<string, clsTable>();
         this._viewDefinitions      = new SortedDictionary<string, clsViewDef>();

         #region Get tables and views and columns

         SQL = "select" + Environment.NewLine;
         SQL = SQL + "     a.TABLE_TYPE" + Environment.NewLine;
         SQL = SQL + "    ,a.TABLE_SCHEMA" + Environment.NewLine;
         SQL = SQL + "    ,a.TABLE_NAME" + Environment.NewLine;
         SQL = SQL + "    ,b.ORDINAL_POSITION as COLUMN_ORDINAL_POSITION" + Environment.NewLine;
         SQL = SQL + "    ,b.COLUMN_NAME" + Environment.NewLine;
         // Character length, datetime precision and numeric precision are tried in that order, so
         // a type reporting a character length never shows numeric precision.
         SQL = SQL + "    ,case when CHARACTER_MAXIMUM_LENGTH is not null then b.DATA_TYPE || '(' || CHARACTER_MAXIMUM_LENGTH || ')'" + Environment.NewLine;
         SQL = SQL + "          when DATETIME_PRECISION       is not null then b.DATA_TYPE || '(' || DATETIME_PRECISION || ')'" + Environment.NewLine;
         SQL = SQL + "          when NUMERIC_PRECISION        is not null then b.DATA_TYPE || '(' || NUMERIC_PRECISION || ',' || NUMERIC_SCALE || ')'" + Environment.NewLine;
         SQL = SQL + "          else b.DATA_TYPE" + Environment.NewLine;
         SQL = SQL + "     end as COLUMN_DATA_TYPE" + Environment.NewLine;
         // Nullability wording here is NULL / NOT NULL, unlike the SQL Server path; one run
         // compares values from a single engine.
         SQL = SQL + "    ,case when b.IS_NULLABLE = 'YES' then 'NULL' else 'NOT NULL' end as COLUMN_IS_NULLABLE" + Environment.NewLine;
         SQL = SQL + "    ,b.COLUMN_DEFAULT" + Environment.NewLine;
         SQL = SQL + "from INFORMATION_SCHEMA.TABLES a" + Environment.NewLine;
         SQL = SQL + "    inner join INFORMATION_SCHEMA.COLUMNS b" + Environment.NewLine;
         SQL = SQL + "       on a.TABLE_CATALOG = b.TABLE_CATALOG" + Environment.NewLine;
         SQL = SQL + "      and a.TABLE_SCHEMA  = b.TABLE_SCHEMA" + Environment.NewLine;
         SQL = SQL + "      and a.TABLE_NAME    = b.TABLE_NAME" + Environment.NewLine;
         SQL = SQL + "order by 1,2,3,4" + Environment.NewLine;

         #endregion
         
         #region Get View Definitions

         // Sent to the worker as a second command; its output becomes result table 1 and is read
         // by column name below.
         viewSQL = "show views" + Environment.NewLine;

         #endregion
     
         for (int instanceIndex = 0; instanceIndex <= this.Connections.Count - 1; instanceIndex++)
         {                                               
            Application.DoEvents();
            if (this.IsCanceled)
            {
               return;
            }

            // Thread allows opportunity to lock-up during connection and/or execution
            clsDataSetThread thread = new clsDataSetThread(this.DatabaseType, this._connections[instanceIndex], SQL, viewSQL);

            thread.SpinUp();
            while (!thread.IsDone)
            { 
               this._connections[instanceIndex].Status = thread.Status;
               this.UpdateUIStatistics();
               if (this.IsCanceled)
               {
                  thread.Cancel();
                  return;
               }
               System.Threading.Thread.Sleep(500);
            }
           
            // Trap problems
            if (this._connections[instanceIndex].IsError)
            {          
               this.Status = CompareStatusEnum.Error;
               this._errorMessage = string.Format("{0}\n\n{1}", this._connections[instanceIndex].Connection, this._connections[instanceIndex].ErrorMessage);   
               this._connections[instanceIndex].Status = "Error";
               break;
            }

            // Retrieve the result sets
            dataSet = thread.DataSet;
            
            // Results      table 0: tables/views and columns
            this._connections[instanceIndex].Status = "Processing Results ...";
            this.UpdateUIStatistics();
            
            string tableKey         = string.Empty;
            string previousTableKey = string.Empty;
            clsTable table;
            bool isView;
            string columnKey;
            int columnOrder = 0;

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
               // The type is matched against the full word "VIEW", and anything else is treated as
               // a table.
               isView = (row[0].ToString().Equals("VIEW"));

               tableKey = clsTable.BuildKey(isView, row[1].ToString(), row[2].ToString());

               if (!tableKey.Equals(previousTableKey))
               {
                  columnOrder = 0;
               }
               columnOrder++;

               if (!this._tables.ContainsKey(tableKey))
               {
                  this._tables.Add(tableKey, new clsTable(isView, row[1].ToString(), row[2].ToString(), this._connections.Count));
               }
               table = this._tables[tableKey];
               
               table.IsPresent[instanceIndex] = true;

               columnKey = clsColumn.BuildKey(row[4].ToString());

               if (!table.Columns.ContainsKey(columnKey))
               {
                  table.Columns.Add(columnKey, new clsColumn(row[4].ToString(), this._connections.Count));
               }

               table.Columns[columnKey].Definition[instanceIndex] = string.Format("{0}--{1}--{2}", row[5].ToString(), row[6].ToString(), row[7].ToString());
               table.Columns[columnKey].Datatype[instanceIndex]   = row[5].ToString();
               table.Columns[columnKey].Nullable[instanceIndex]   = row[6].ToString();
               table.Columns[columnKey].Default[instanceIndex]    = row[7].ToString().Trim().Length == 0 ? "<none>" : row[7].ToString().Trim();
               table.Columns[columnKey].Order[instanceIndex]      = columnOrder;

               previousTableKey = tableKey;

            } // End foreach table columns
            
            // Result set table 1: View Definitions
            var viewsAndTexts = new SortedDictionary<string, string>();
            // Views are first gathered into a sorted map keyed by schema.name as returned, not
            // lowercased; Add throws if the same name appears twice.
            foreach (DataRow row in dataSet.Tables[1].Rows)
            {
               // Views in the INFORMATION_SCHEMA schema are skipped.
               if (row["schema_name"].ToString() == "INFORMATION_SCHEMA") continue;

               viewsAndTexts.Add
               (
                row["schema_name"].ToString() + "." + row["name"].ToString()
               ,row["text"].ToString()
               );
            }
            // Each view's text is appended to this instance's slot under the same key, creating
            // the entry the first time any connection returns that view.
            foreach (string view in viewsAndTexts.Keys)
            {
               if (!this._viewDefinitions.ContainsKey(view))
               {
                  this._viewDefinitions.Add(view, new clsViewDef(view, this._connections.Count));
               }
               this._viewDefinitions[view].Text[instanceIndex] += viewsAndTexts[view];
            }
   
            this._connections[instanceIndex].Status = "Done";
            this.UpdateUIStatistics();

         }  // End foreach Instance Index (Connection)
      
         // Important step for including "orphan" columns present in tables that are not present in one or more database (inserts a placeholder)
         if (this.Status != CompareStatusEnum.Error)
         {
            foreach (clsTable table in this._tables.Values)
            {
               table.SetColumnTablePresent();
            }
         
            if (!this.IsCanceled)
            {
               this.Status = CompareStatusEnum.Succeeded;
            }
         }
         
      }  // End ExecuteSnowflake

      // Error during execution
      public void Error(string error)
      {
         // Lets outside code record a failure; IsError then reports true and ErrorMessage returns
         // the given text.
         Status        = CompareStatusEnum.Error;
         _errorMessage = error;
      }

      public bool IsError 
      { 
         get { return Status == CompareStatusEnum.Error; }
      }
      
      public string ErrorMessage 
      { 
         get { return _errorMessage; }
      }


      // User canceled comparison
      public void Cancel()
      {
         // Only changes Status; running loops see it at their next check, and the polling loop
         // then cancels the worker.
         Status = CompareStatusEnum.Canceled;
      }

      public bool IsCanceled 
      { 
         get { return Status == CompareStatusEnum.Canceled; }
      }


   } // End of clsStructureComparison
}
