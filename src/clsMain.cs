/*
 * Starts the program: registers a handler that shows UI-thread exceptions in a message box,
 * creates the main form, publishes it through two static fields, and runs the message loop on it.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace dbAnalyst
{
    public static class clsMain
    {
        #region Private Methods
        // The main entry point for the application.
        [STAThread]
        static void Main()
        {
            #region Set Error Handler
            // The handler and exception mode are set before any form exists, since
            // SetUnhandledExceptionMode throws once a window has been created.
            Application.ThreadException += new ThreadExceptionEventHandler(HandleAppThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.Automatic);
            #endregion Set Error Handler
            Application.EnableVisualStyles();
            frmMain = new frmMain();
            AppMain.AppForm = frmMain;

            Application.Run(frmMain);
        }
        #endregion Private Methods

        #region Public Fields
        public static frmMain frmMain;
        #endregion Public Fields

        #region Private Methods
        private static void HandleAppThreadException(object sender, ThreadExceptionEventArgs eargs)
        {
            // Before the form exists there is no owner window, so a plain box captioned "<title>
            // Error" is shown instead.
            if (frmMain != null)
            {
                AppUtility.AppMessageBoxError(eargs.Exception.Message);
            }
            else
            {
                string msg = eargs.Exception.Message;
                string caption = String.Format("{0} Error", AppMain.AppTitle);
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Private Methods
    }
}
