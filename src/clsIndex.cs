using System;
using System.Collections.Generic;

// An index CAN EITHER MATCH or HAVE A MISMATCH NAME and/or PROPERTIES
// It CAN EITHER BE PRESENT in each database or NOT PRESENT

namespace dbAnalyst
{
   // An index is identified by its table (schema.table) and its indexed columns in the format
   // +column\n-column\n(included)column\n ...
   // Index also contains the name and properties of the index as found in each database instance
   public class clsIndex
   {
      private string _table;                        // Table of the index
      private string _columns;                      // Indexed columns
      private string[] _names;                      // Name of index in database instances 0..N
      private string[] _properties;                 // Properties of index in database instances 0..N


      // Constructor
      public clsIndex(string Table, string Columns, int dbInstanceCount)
      {
         _table      = Table;
         _columns    = Columns;
         _names      = new string[dbInstanceCount];
         _properties = new string[dbInstanceCount];
         for (int idx = 0; idx < dbInstanceCount; idx++)
         {
            _names[idx]      = string.Empty;
            _properties[idx] = string.Empty;
         }
      }

      // Get the table
      public string Table
      {
         get { return _table; }
      }

      // Get the indexed columns
      public string Columns
      {
         get { return _columns; }
      }

      public string[] Names
      {
         get { return _names; }
      }

      public string[] Properties
      {
         get { return _properties; }
      }

      // Generate a key from the table and indexed columns
      public static string BuildKey(string Table, string Columns) { return string.Format("{0}--{1}", Table.ToLower(), Columns.ToLower()); }

      // Values present in more than one form (case insensitive)
      private static bool IsAnyMismatch(string[] values)
      {
         List<string> distinct = new List<string>();
         foreach (string value in values)
         {
            if (!value.Equals("") && !distinct.Contains(value.ToLower()))
            {
               distinct.Add(value.ToLower());
            }
         }

         return distinct.Count > 1;
      }

      public string AnyMismatchName
      {
         get { return IsAnyMismatch(this.Names) ? "n" : string.Empty; }
      }

      public string AnyMismatchProperties
      {
         get { return IsAnyMismatch(this.Properties) ? "p" : string.Empty; }
      }

      public string AnyOrphan
      {
         get
         {
            foreach (string nm in this.Names)
            {
               if (nm.Equals(""))
               {
                  return "o";
               }
            }

            return string.Empty;
         }
      }

      // Is this difference sufficiently importantant to be included in the grid?
      public bool IsImportantDifference(bool isNameImportant, bool isPropertiesImportant, bool isOrphanImportant)
      {
         if (isNameImportant && this.AnyMismatchName.Length > 0)
            return true;

         if (isPropertiesImportant && this.AnyMismatchProperties.Length > 0)
            return true;

         if (isOrphanImportant && this.AnyOrphan.Length > 0)
            return true;

         return false;
      }

   } // End of clsIndex
}
