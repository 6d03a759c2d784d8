using System;
using System.Collections.Generic;

// A stored procedure CAN EITHER MATCH or HAVE A MISMATCH TEXT (x), TEXT CASE (c) or TEXT FORMATTING (~)
// It CAN EITHER BE PRESENT in each database or NOT PRESENT

namespace dbAnalyst
{
   // A stored procedure contains its name and its text as found in each database instance
   public class clsStoredProcedure
   {
      private string _name;                         // Name of the stored procedure (schema.name)
      private string[] _text;                       // Text in database instances 0..N


      // Constructor
      public clsStoredProcedure(string Name, int dbInstanceCount)
      {
         _name = Name;
         _text = new string[dbInstanceCount];
         for (int idx = 0; idx < _text.Length; idx++)
            _text[idx] = string.Empty;
      }

      public string Name
      {
         get { return _name; }
      }

      public string[] Text
      {
         get { return _text; }
      }

      // "" same text; "c" differs only in letter case; "~" differs only in formatting; "x" differs
      public string AnyMismatchText
      {
         get
         {
            List<string> texts = new List<string>();
            foreach (string text in this.Text)
            {
               if (!text.Equals("") && !texts.Contains(text))
               {
                  texts.Add(text);
               }
            }

            if (texts.Count < 2)
               return string.Empty;

            if (texts.TrueForAll(text => string.Equals(text, texts[0], StringComparison.OrdinalIgnoreCase)))
               return "c";

            string conformed = AppUtility.ConformString(texts[0]);
            if (texts.TrueForAll(text => AppUtility.ConformString(text).Equals(conformed)))
               return "~";

            return "x";
         }
      }

      public string AnyOrphan
      {
         get
         {
            foreach (string text in this.Text)
            {
               if (text.Equals(""))
               {
                  return "o";
               }
            }

            return string.Empty;
         }
      }

      // Is this difference sufficiently importantant to be included in the grid?
      public bool IsImportantDifference(bool isTextCaseImportant, bool isTextFormattingImportant, bool isOrphanImportant)
      {
         string mismatchText = this.AnyMismatchText;

         if (mismatchText.Equals("x"))
            return true;

         if (isTextCaseImportant && mismatchText.Equals("c"))
            return true;

         if (isTextFormattingImportant && mismatchText.Equals("~"))
            return true;

         if (isOrphanImportant && this.AnyOrphan.Length > 0)
            return true;

         return false;
      }

   } // End of clsStoredProcedure
}
