/*
 * Holds the application title and the main form shared across the program.
 */
namespace dbAnalyst
{
    class AppMain
    {
        #region Public Fields

        public const string AppTitle = "dbAnalyst(SQL Server)";
        public static frmMain AppForm;

        #endregion Public Fields
    }
}
