/*
 * Drives frmMain inside the test process. StartMain installs a new form as the application's main
 * form, Field, Call and Click reach its private controls and handlers by reflection, and
 * RunAnalysis and Grid wrap the analysis steps and read the results back. WithDialogs runs an
 * action while a timer answers each modal form or message box it opens, which is what lets a
 * blocking click return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dbAnalyst;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dbAnalyst.Tests
{
    // Runs frmMain as clsMain.Main joins it, and answers the dialogs and message boxes that it opens
    internal static class clsTestUi
    {
        private const BindingFlags ANY_INSTANCE = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Settings go to a folder of the tests' own
        static clsTestUi()
        {
            // A fresh GUID-named folder keeps the settings the tests write apart from the user's
            // and from earlier runs.
            string settingsFolder = Path.Combine(Path.GetTempPath(), "dbAnalyst.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsFolder);
        }

        public static frmMain StartMain()
        {
            clsMain.frmMain = new frmMain();
            AppMain.AppForm = clsMain.frmMain;
            clsMain.frmMain.Show();
            Pump();
            return clsMain.frmMain;
        }

        public static void Pump()
        {
            // About 100 ms of message processing, so queued events such as Load have run before a
            // test inspects the form.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, ANY_INSTANCE).GetValue(form);
        }

        public static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, ANY_INSTANCE | BindingFlags.Static).Invoke(form, args);
        }

        public static void Click(object form, string button)
        {
            object control = form.GetType().GetField(button, ANY_INSTANCE).GetValue(form);
            // PerformClick on a Button does nothing while the button can't be selected, as on a
            // tab page that isn't shown, so each enclosing tab page is selected first.
            for (Control parent = control as Control; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
            }
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        // Puts the lines in the library of the database type, selects them all and starts the analysis
        public static List<string> RunAnalysis(frmMain form, string databaseType, string library, Action<Form> answer = null)
        {
            ComboBox types = Field<ComboBox>(form, "cboDatabaseType");
            Field<RichTextBox>(form, databaseType == "Snowflake" ? "rtbSnowflakeConnections" : "rtbSQLServerConnections").Text = library;
            // Clearing the selection first makes the assignment a real change even for the current
            // type, so the form rebuilds its available list from the text just written.
            types.SelectedIndex = -1;
            types.SelectedItem = databaseType;
            foreach (ListViewItem item in Field<ListView>(form, "lvwStructureConfigAvailableDatabases").Items)
                item.Selected = true;
            Click(form, "btnStructureConfigSelectDb");
            return WithDialogs(() => Click(form, "btnStart"), answer);
        }

        // Each row of a result grid: the key columns' values, the flag columns' values and the row's colour
        public static string[] Grid(frmMain form, string grid, int[] keyColumns, int[] flagColumns)
        {
            DataGridView dgv = Field<DataGridView>(form, grid);
            return dgv.Rows.Cast<DataGridViewRow>().Select(row =>
                string.Join(" ", keyColumns.Select(i => row.Cells[i].Value.ToString().Replace("\n", " ").Trim())) + " [" +
                string.Concat(flagColumns.Select(i => row.Cells[i].Value.ToString().Trim())) + "] " +
                (row.DefaultCellStyle.ForeColor.IsEmpty ? "black" : row.DefaultCellStyle.ForeColor.Name.ToLower())).ToArray();
        }

        // Runs act; each other form it shows is handed once to answer; message boxes are closed and their texts returned
        public static List<string> WithDialogs(Action act, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, also inside the message loop of a
            // modal dialog or message box, which is how act can return after opening one.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // OpenForms is copied because closing a form changes the collection during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form == clsMain.frmMain || !form.Visible || answered.Contains(form))
                        continue;

                    // A form is handled only once, so a dialog that answer leaves open is not
                    // handed over again.
                    answered.Add(form);
                    // Message boxes are recognised by the platform's form type name, and their
                    // text is read from its private field.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Field<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (answer != null)
                    {
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                act();
                // Pumping after act leaves the timer a couple more ticks to catch boxes shown just
                // as act returns.
                Pump();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }
    }
}
