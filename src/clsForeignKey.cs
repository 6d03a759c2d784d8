using System;
using System.Collections.Generic;    

// A foreign key CAN EITHER MATCH or HAVE A MISMATCH NAME
// It CAN EITHER BE PRESENT in each database or NOT PRESENT

namespace dbAnalyst
{
	// A foreign key contains an list of constrained and referenced columns in the format
   // schema.table.column; schema.table.column; ...
   // Foreign key also contains name of foreign key constraint as found in each database instance
	public class clsForeignKey
	{
      /// <summary>
      /// Both strings have the form schema.table.column. A multi-column foreign key is read as one
      /// row per column pair, so it becomes several objects sharing one name.
      /// </summary>
      private string _constrainedKeys;              // Source of FK
      private string _referencedKeys;               // Reference of FK
      private string[] _name;                       // Name of FK in database instances 0..N


      // Constructor
      public clsForeignKey(string ConstrainedKeys, string ReferencedKeys, int dbInstanceCount)
      {
         _constrainedKeys = ConstrainedKeys;
         _referencedKeys  = ReferencedKeys;
         _name = new string[dbInstanceCount];
         for (int idx = 0; idx < _name.Length; idx++) 
            _name [idx] = string.Empty;
      }

      // Get the source
      public string ConstrainedKeys
      {
         get { return _constrainedKeys; }
      }

      // Get the target
      public string ReferencedKeys
      {
         get { return _referencedKeys; }
      }

      public string[] Name
      {
         get { return _name; }
      }

      // Generate a key from the source and target
      public static string BuildKey(string ConstrainedKeys, string ReferencedKeys) { return string.Format("{0}--{1}",  ConstrainedKeys.ToLower(), ReferencedKeys.ToLower()); }

      /// <summary>
      /// Names compare case-insensitively and empty slots are ignored, so "FK_A" and "fk_a" match.
      /// The second distinct name returns "n".
      /// </summary>
      public string AnyMismatchName
      {
         get
         {
            List<string> names = new List<string>();
            foreach (string nm in this.Name) 
            {
               if (!nm.Equals(""))
               {
                  if (!names.Contains(nm.ToLower()))
                  {
                     names.Add(nm.ToLower());
                  }

                  if (names.Count > 1)
                  {
                     return "n";
                  }
               }
            }

            return string.Empty;
         }
      }
      
      /// <summary>
      /// An empty name means the key was not found in that instance.
      /// </summary>
      public string AnyOrphan
      {
         get
         {
            foreach (string nm in this.Name) 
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
      public bool IsImportantDifference(bool isNameImportant, bool isOrphanImportant)
      {
         if (isNameImportant && this.AnyMismatchName.Length > 0)
            return true;

         if (isOrphanImportant && this.AnyOrphan.Length > 0)
            return true;

         return false;
      }
   
   } // End of clsForeignKey
}
