/*
 * Static helpers for dialogs, launching programs and normalizing SQL text. Every message box is
 * owned by clsMain.frmMain. When no caption is passed, the box is titled with AppMain.AppTitle.
 * CompareTextFiles reads the compare-utility path from AppSettings and may call the main form's
 * usrShowToolsOptionsDialog before launching that utility through StartProcess. ConformString
 * hands text to clsSQLStatement, while xConformString reshapes it with plain string replacements
 * instead.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace dbAnalyst
{
    class AppUtility
    {
        /// <summary>
        /// Yes/No question with Yes as the default button (Button1), titled with the application
        /// name.
        /// </summary>
        public static DialogResult AppMessageBoxQuestion_YES_No(string text)
        {
            return AppMessageBoxQuestion_YES_No(text, AppMain.AppTitle);
        }

        public static DialogResult AppMessageBoxQuestion_YES_No(string text, string caption)
        {
            return MessageBox.Show(clsMain.frmMain, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Same question box, but Button2 makes No the default, so pressing Enter answers No.
        /// </summary>
        public static DialogResult AppMessageBoxQuestion_yes_NO(string text)
        {
            return AppMessageBoxQuestion_yes_NO(text, AppMain.AppTitle);
        }

        public static DialogResult AppMessageBoxQuestion_yes_NO(string text, string caption)
        {
            return MessageBox.Show(clsMain.frmMain, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static void AppMessageBoxInfo(string text)
        {
            AppMessageBoxInfo(text, AppMain.AppTitle);
        }

        public static void AppMessageBoxInfo(string text, string caption)
        {
            MessageBox.Show(clsMain.frmMain, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void AppMessageBoxWarning(string text)
        {
            AppMessageBoxWarning(text, AppMain.AppTitle);
        }

        public static void AppMessageBoxWarning(string text, string caption)
        {
            MessageBox.Show(clsMain.frmMain, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void AppMessageBoxError(string text)
        {
            AppMessageBoxError(text, AppMain.AppTitle);
        }

        public static void AppMessageBoxError(string text, string caption)
        {
            MessageBox.Show(clsMain.frmMain, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// With UseShellExecute on, the shell opens FileName with the program associated with it,
        /// so a document path works as well as an executable.
        /// </summary>
        public static void ShellExecute(string FileName)
        {
            Process p = new Process {
                 StartInfo = { UseShellExecute = true, WindowStyle = ProcessWindowStyle.Normal,  FileName = FileName }
            };

            p.Start();
        }

        /// <summary>
        /// Starts the executable directly, without the shell, with its standard output redirected
        /// to this process; the Process object is not kept or returned.
        /// </summary>
        public static void StartProcess(string ExeFileName)
        {
            Process p = new Process { 
                StartInfo = { 
                    UseShellExecute = false, 
                    RedirectStandardOutput = true, 
                    WindowStyle = ProcessWindowStyle.Normal,
                    FileName = ExeFileName } 
            };
            p.Start();
        }

        /// <summary>
        /// Same as the one-argument form, with Arguments passed on the command line exactly as
        /// given.
        /// </summary>
        public static void StartProcess(string ExeFileName, string Arguments)
        {
            Process p = new Process { 
                StartInfo = { 
                    UseShellExecute = false, 
                    RedirectStandardOutput = true, 
                    WindowStyle = ProcessWindowStyle.Normal,
                    FileName = ExeFileName,
                    Arguments = Arguments
                } 
            };
            p.Start();
        }

        public static void CompareTextFiles(string leftFileName, string rightFileName)
        {
            // When the configured utility path does not exist, the user is told and
            // usrShowToolsOptionsDialog is called on the main form.
            if (System.IO.File.Exists(AppSettings.Application_CompareUtility) == false)
            {
                AppMessageBoxInfo("External text compare utility has not been defined.\n\n Please identify an external text compare utility such as Beyond Compare.");
                AppMain.AppForm.usrShowToolsOptionsDialog();
            }

            // Checked a second time because the dialog may have changed
            // AppSettings.Application_CompareUtility; if it still names no existing file, nothing
            // is launched.
            if (System.IO.File.Exists(AppSettings.Application_CompareUtility) == false)
                return;
 
            // Each path is wrapped in double quotes so names containing spaces reach the utility
            // as single arguments, e.g. "C:\a b.sql" "C:\c.sql".
            string arguments = string.Format("\"{0}\" \"{1}\"", leftFileName, rightFileName);
            AppUtility.StartProcess(AppSettings.Application_CompareUtility, arguments);
        }

        public static string ConformString(string s)
        {
            clsSQLStatement sqlStatement = new clsSQLStatement(s);
            return sqlStatement.ConformedSQL;
        }

        /// <summary>
        /// Normalizes SQL by string replacement alone: it cuts each line at its first "--", trims
        /// and lowercases the line, skips it if empty, and joins the lines with single spaces.
        /// </summary>
        public static string xConformString(string s)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            using (System.IO.StringReader sr = new System.IO.StringReader(s))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    int pos = line.IndexOf("--");
                    if (pos >= 0)
                    {
                        line = line.Substring(0, pos);
                    }
                    line = line.Trim();
                    if (line.Length > 0)
                    { 
                        sb.Append(line.ToLower());
                        sb.Append(' ');
                    }
                }
            }

            // Tabs become spaces and square brackets are removed; the loop then halves runs of
            // spaces until no two adjacent spaces remain.
            sb = sb.Replace('\t', ' ').Replace("[", string.Empty).Replace("]", string.Empty);
            while(sb.ToString().Contains("  ")) {
                sb = sb.Replace("  ", " ");
            }

            // Commas lose the spaces around them and then start a new line, e.g. "a , b" becomes
            // "a, b", then "a,b", then "a\n,b".
            sb = sb.Replace(" ,", ",");
            sb = sb.Replace(", ", ",");
            sb = sb.Replace(",", "\n,");

            // Each clause keyword gets its own line: "select a from t " becomes "select\na from t
            // ", then "select\na from\nt ", then "select\na\nfrom\nt ".
            sb = sb.Replace("select ", "select\n");
            sb = sb.Replace(" select", "\nselect");

            sb = sb.Replace("from ", "from\n");
            sb = sb.Replace(" from", "\nfrom");

            sb = sb.Replace("where ", "where\n");
            sb = sb.Replace(" where", "\nwhere");

            sb = sb.Replace("having ", "having\n");
            sb = sb.Replace(" having", "\nhaving");

            sb = sb.Replace("group by ", "group by\n");
            sb = sb.Replace(" group by", "\ngroup by");

            sb = sb.Replace("order by ", "order by\n");
            sb = sb.Replace(" order by", "\norder by");

            return sb.ToString();
        }
    }
}
