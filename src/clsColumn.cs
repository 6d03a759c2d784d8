/*
 * Holds one column's metadata for every compared database in parallel arrays indexed by connection
 * position, and derives mismatch tests from them. The comparison fills Definition, Datatype,
 * Nullable, Default and Order for each instance where the column appears. It leaves empty strings
 * and zero orders where the column is absent. The owning table later copies its per-instance
 * presence into IsTablePresent. The IsAnyXxx properties compare the filled entries, the
 * MatchAnyXxx properties turn those results into one-character flags, and the two difference
 * methods use caller switches to sort mismatches into enabled and disabled categories.
 */
using System;

namespace dbAnalyst
{
	// A column contains arrays of definitions, names, types, nullability, defaults, and orders as they are found in each database instance
	public class clsColumn
	{
      /// <summary>
      /// Lowercased column name from BuildKey, so names that differ only in case across databases
      /// share one entry.
      /// </summary>
      private string _key;     // Key for a lookup table
      private string _name;    // Column name

      // Array of Name, Type, Nullable, Default and Ordinal Position in the column for databases 0..N.  
      // Definition is a concatenation of these values.
      // The difference is the definition includes cases where the column is not present in a database
      private string[] _definition;
      private string[] _datatype;
      private string[] _nullable;  
      private string[] _default;
      private int[]    _order;

      /// <summary>
      /// Stays false for every instance until the owning table copies its presence flags in;
      /// IsAnyOrphan reads it, so orphan results mean nothing before that copy.
      /// </summary>
      private bool[]   _isTablePresent;


      // Constructor
      public clsColumn(string name, int dbInstanceCount) 
      {
         _key    = BuildKey(name); 
         _name   = name;

         _definition = new string[dbInstanceCount]; 
         _datatype   = new string[dbInstanceCount];
         _nullable   = new string[dbInstanceCount]; 
         _default    = new string[dbInstanceCount];
         _order      = new  int[dbInstanceCount];

         // Presence is denoted by column metadata
         _isTablePresent = new bool[dbInstanceCount];

         // Empty strings and zero orders mark an instance where the column was not found, and
         // every mismatch test skips such entries.
         for (int idx = 0; idx < dbInstanceCount; idx++) 
         {
            _definition[idx] = string.Empty;
            _datatype[idx]   = string.Empty;
            _nullable[idx]   = string.Empty; 
            _default[idx]    = string.Empty;
            _order[idx]      = 0;

            _order = new int[dbInstanceCount];

            _isTablePresent[idx] = false;
         }
      }

      // Generate a unique key for this object based on the it's name
      public static string BuildKey(string name) { return name.ToLower(); }

      // Get the key for this object
      public string Key 
      { 
         get { return this._key; }
      }

      public string Name
      {
         get { return this._name; }
      }

      public bool[] IsTablePresent
      {
         get { return this._isTablePresent; }
      }

      /// <summary>
      /// Returns the live array, so the comparison writes each instance's slot in place; entries
      /// are set as "datatype--nullable--default", which is never empty once written.
      /// </summary>
      public string[] Definition 
      { 
         get { return this._definition; }
      }

      public string[] Datatype
      {
         get { return this._datatype; }
      }

      public string[] Nullable 
      { 
         get { return this._nullable; }
      }

      public string[] Default 
      { 
         get { return this._default; }
      }

      public int[] Order
      {
         get { return this._order; }
      }

      
      // Is this difference sufficiently importantant to be included in the grid?
      public bool IsImportantDifference(bool isDatatypeImportant, bool isNullableImportant, bool isDefaultImportant,
                                        bool isOrphanImportant,   bool isOrderImportant)
      
      {
         // Each category counts only when its switch is on, and the first hit returns true.
         if (isDatatypeImportant && this.IsAnyMismatchDataType) 
            return true;

         if (isNullableImportant && this.IsAnyMismatchNullable) 
            return true;
         
         if (isDefaultImportant && this.IsAnyMismatchDefault)
            return true;

         if (isOrphanImportant && this.IsAnyOrphan)
            return true;

         if (isOrderImportant && this.IsAnyMisalign)
            return true;

         return false;
      }


      /// <summary>
      /// Mirror of IsImportantDifference: true when a mismatch exists in a category whose switch is
      /// off. A column with mismatches in both an enabled and a disabled category is reported by
      /// both methods.
      /// </summary>
      public bool IsUnimportantDifference(bool isDatatypeImportant, bool isNullableImportant, bool isDefaultImportant,
                                          bool isOrphanImportant,   bool isOrderImportant)
      {
         if ((!isDatatypeImportant) && this.IsAnyMismatchDataType) 
            return true;

         if ((!isNullableImportant) && this.IsAnyMismatchNullable) 
            return true;
         
         if ((!isDefaultImportant) && this.IsAnyMismatchDefault)
            return true;

         if ((!isOrphanImportant) && this.IsAnyOrphan)
            return true;
         
         if ((!isOrderImportant) && this.IsAnyMisalign)
            return true;

         return false;
      }
     

      // Determine if there is a data type conflict
      public bool IsAnyMismatchDataType
      {
         get
         {            
            // The outer index runs 0..n-2 and the inner 1..n-1, which reaches every pair i<j (plus
            // self or repeated pairs that cannot differ); empty entries from absent instances are
            // skipped. With types {"int", "", "bigint"} the pair 0,2 differs and the result is
            // true; with one instance neither loop runs and the result is false.
            for (int idx0 = 0; idx0 <= (_datatype.GetUpperBound(0) - 1); idx0++)
            {
               for (int idx1 = 1; idx1 <= _datatype.GetUpperBound(0); idx1++)
               {
                  if (   (_datatype[idx0] != string.Empty) && (_datatype[idx1] != string.Empty)
                      && (_datatype[idx0] != _datatype[idx1]))
                  {
                     return true;
                  }
               }
            }

            return false;
         }
      }


      // Determine if there is a null conflict
      public bool IsAnyMismatchNullable
      {
         get
         {
            // Same pairwise scan over the nullability text.
            for (int idx0 = 0; idx0 <= (_nullable.GetUpperBound(0) - 1); idx0++)
            {
               for (int idx1 = 1; idx1 <= _nullable.GetUpperBound(0); idx1++)
               {
                  if (    (_nullable[idx0] != string.Empty) && (_nullable[idx1] != string.Empty)
                     &&   (_nullable[idx0] != _nullable[idx1]))
                  {
                     return true;
                  }
               }
            }
            return false;
         }
      }


      // Determine if there is a default conflict
      public bool IsAnyMismatchDefault
      {
         get
         {
            for (int idx0 = 0; idx0 <= (_default.GetUpperBound(0) - 1); idx0++)
            {
               for (int idx1 = 1; idx1 <= _default.GetUpperBound(0); idx1++)
               {
                  if (    (_default[idx0] != string.Empty) && (_default[idx1] != string.Empty)
                     &&   (_default[idx0] != _default[idx1]))
                  {
                     return true;
                  }
               }
            }

            return false;
         }
      }


      // Determine if there is a mismatch orphan column
      public bool IsAnyOrphan
      {
         get
         {
            for (int idx0 = 0; idx0 <= _definition.GetUpperBound(0); idx0++)
            {            
               // A column is an orphan where its table exists but the column has no definition;
               // where the table itself is missing, the column is not flagged here.
               if (this._isTablePresent[idx0] && _definition[idx0].Equals(string.Empty)) 
               {
                  return true;
               }
            }

            return false;
         }
      }


      // Determine if there is a column misalignment
      public bool IsAnyMisalign
      {
         get
         {
            for (int idx0 = 0; idx0 <= (_definition.GetUpperBound(0) - 1); idx0++)
            {
               for (int idx1 = 1; idx1 <= _definition.GetUpperBound(0); idx1++)
               {
                  // Order holds the 1-based position among the table's columns in that instance,
                  // zero where absent. Orders {2, 0, 3} compare 2 with 3 and report misalignment;
                  // {2, 0, 2} does not.
                  if (   (_order[idx0] != 0) && (_order[idx1] != 0)
                     && (_order[idx0] != _order[idx1]))
                  {
                     return true;
                  }
               }
            }

            return false;
         }
      }
      

      /// <summary>
      /// Returns a one-character flag, or an empty string when there is no mismatch, so callers can
      /// test Length or concatenate flags; the other MatchAny properties follow this pattern with
      /// their own character.
      /// </summary>
      public string MatchAnyMismatchDatatype
      {
         get
         {
            if (this.IsAnyMismatchDataType)
            {
               return "t";
            }
            else
            {
               return string.Empty;
            }
         }
      }

      public string MatchAnyMismatchNullable
      {
         get
         {
            if (this.IsAnyMismatchNullable)
            {
               return "n";
            }
            else
            {
               return string.Empty;
            }
         }
      }

      public string MatchAnyMismatchDefault
      {
         get
         {
            if (this.IsAnyMismatchDefault)
            {
               return "d";
            }
            else
            {
               return string.Empty;
            }
         }
      }

      public string MatchAnyOrphan
      {
         get
         {
            if (this.IsAnyOrphan)
            {
               return "o";
            }
            else
            {
               return string.Empty;
            }
         }
      }

      public string MatchAnyMisalign
      {
         get
         {
            if (this.IsAnyMisalign)
            {
               return "#";
            }
            else
            {
               return string.Empty;
            }
         } 
      }
   } // End of class clsColumn
}
