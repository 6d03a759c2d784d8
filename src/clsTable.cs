/*
 * Groups one table's or view's columns with its per-database presence and rolls the column checks
 * up to table level. The comparison creates one instance per key and sets IsPresent for each
 * database that returns rows for it. It adds columns as it goes, then calls SetColumnTablePresent
 * so each column knows where its table exists. The difference methods and MatchAny properties stop
 * at the first column showing the condition. The orphan-table check reads only the presence array.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace dbAnalyst
{
   // A collection of columns for a particular table
   public class clsTable
   {

      private string _key;     //An index into a lookup table
      private string _schema;  // Table schema
      private string _name;    // Table name
      private bool   _isView;  // Indicates if this obejct is really is view -- for better visibility in the user interface
      /// <summary>
      /// One flag per connection, false until a row for this object arrives from that database.
      /// </summary>
      private bool[] _isPresent; // Indicates presence in 1..N databases

      // List of columns in this table
      private SortedList<string, clsColumn> _columns;


      // Constructor
      public clsTable(bool isView, string schema, string name, int dbInstanceCount) 
      {
         _isView = isView;
         // A view Sales.Orders gets the key "V.sales.orders", so a table and a view with the same
         // name stay separate entries.
         _key    = BuildKey(isView, schema, name);

         _schema = schema; 
         _name   = name;

         _isPresent = new bool[dbInstanceCount];
         // Columns are kept sorted by lowercased key, not by column position.
         _columns   = new SortedList<string, clsColumn>();

         for (int idx = 0; idx < dbInstanceCount; idx++)  _isPresent[idx] = false;
      
      }


      // Generate a unique key for this table
      // Add a table type discriminator (T = table; V = view) to make it stand out better in the display
      public static string BuildKey(bool isView, string schema, string name) { return string.Format("{0}.{1}.{2}", isView ? "V" : "T", schema.ToLower(), name.ToLower()); }


      // Get the key for this object
      public string Key 
      { 
         get { return _key; }
      }
     
      public string Schema
      {
         get { return _schema; }
      }

      public string Name
      {
         get { return _name; }
      }

      public string FullName
      {
         // Built from the original schema and name, unlike the lowercased key.
         get { return _schema + "." + _name; }
      }

      public bool[] IsPresent 
      { 
         get { return _isPresent; }
      }


      // Indicates if this object is really a view
      public bool IsView 
      { 
         get { return _isView; }
      }

      public SortedList<string, clsColumn> Columns
      {
         get { return _columns; }
      }


      // Copy _presence[] to columns
      public void SetColumnTablePresent()
      {
         // Copies flags element by element, so each column keeps its own array; it must run after
         // all connections are loaded or presence set later would be missed.
         foreach (clsColumn col in _columns.Values)
         {
            for (int idx = 0; idx <= _isPresent.GetUpperBound(0); idx++)
            {
               col.IsTablePresent[idx] = _isPresent[idx];
            }
         }
      }
   
      // Is this table sufficiently different to be included in the grid?
      public bool IsImportantDifference(bool isTableOrphanImportant, bool isDatatypeImportant, bool isNullableImportant,
                                        bool isDefaultImportant, bool isOrphanImportant, bool isOrderImportant)
      {
         // The loop stops at the first column whose enabled categories show a mismatch. The table
         // counts as different if that happens or if it is missing from some database while table
         // orphans are enabled. A table without columns is judged on presence alone.
         bool isDifferent      = false;
         // & does not short-circuit, so IsAnyOrphanTable is evaluated even when the switch is off;
         // the result matches &&.
         bool isOrphanTable    = isTableOrphanImportant & IsAnyOrphanTable;
         
         bool isDifferentColumn = false;
         foreach (clsColumn col in Columns.Values)
         {
            isDifferentColumn = col.IsImportantDifference(isDatatypeImportant, isNullableImportant, isDefaultImportant, isOrphanImportant, isOrderImportant);
            if (isDifferentColumn) break;
         }

         isDifferent = isDifferentColumn || isOrphanTable;

         return isDifferent;
      }
         
      public bool IsUnimportantDifference(bool isTableOrphanImportant, bool isDatatypeImportant, 
                                          bool isNullableImportant, bool isDefaultImportant, 
                                          bool isOrphanImportant, bool isOrderImportant)
      {
         bool isDifferent      = false;
         // Mirror with every switch negated: reports differences only in categories the caller
         // disabled.
         bool isOrphanTable    = (!isTableOrphanImportant) & IsAnyOrphanTable;
         
         bool isDifferentColumn = false;
         foreach (clsColumn col in Columns.Values)
         {
            isDifferentColumn = col.IsUnimportantDifference(isDatatypeImportant, isNullableImportant, isDefaultImportant, isOrphanImportant, isOrderImportant);
            if (isDifferentColumn) break;
         }

         isDifferent = isDifferentColumn || isOrphanTable;

         return isDifferent;
      }

      public bool IsAnyOrphanTable
      {
         get
         {
            // True as soon as any database lacks the object; all flags true, or no connections,
            // give false.
            foreach (bool diff in _isPresent)
            {
               if (!diff) return true;
            }
            return false;
         }
      }

      public string AnyOrphanTable 
      {
         get
         {
            if (this.IsAnyOrphanTable) 
               return "p";
   
            return string.Empty;
         }
      }

      public string MatchAnyMismatchDatatype
      {
         get
         {            
            // Each MatchAny property returns the same flag character clsColumn uses if any column
            // has that condition, otherwise an empty string.
            foreach (clsColumn col in Columns.Values)
            {
               if (col.IsAnyMismatchDataType)
               {
                  return "t";
               }
            }

            return string.Empty;
         }
      }

      
      public string MatchAnyMismatchNullable
      {
         get
         {
            foreach (clsColumn col in Columns.Values)
            {
               if (col.IsAnyMismatchNullable)
               {
                  return "n";
               }
            }

            return string.Empty;
         }
      }

      
      public string MatchAnyMismatchDefault
      {
         get
         {
            foreach (clsColumn col in Columns.Values)
            {
               if (col.IsAnyMismatchDefault)
               {
                  return "d";
               }
            }

            return string.Empty;
         }
      }

      
      public string MatchAnyOrphan
      {
         get
         {
            foreach (clsColumn col in Columns.Values)
            {
               if (col.IsAnyOrphan)
               {
                  return "o";
               }
            }

            return string.Empty;
         }
      }


      public string MatchAnyMisalign
      {
         get
         {
            foreach (clsColumn col in Columns.Values)
            {
               if (col.IsAnyMisalign)
               {
                  return "#";
               }
            }

            return string.Empty;
         }
      }
   }
}
