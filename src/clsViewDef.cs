namespace dbAnalyst
{
   // A view definition is compared as a stored procedure is: by its name and its text in each database instance
   public class clsViewDef : clsStoredProcedure
   {
      // Constructor
      public clsViewDef(string Name, int dbInstanceCount) : base(Name, dbInstanceCount)
      {
      }

   } // End of clsViewDef
}
