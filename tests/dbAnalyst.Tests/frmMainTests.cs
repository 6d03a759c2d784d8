/*
 * Exercises the main form's start-up, connection library, database-type switch, filter, database
 * selection, options, about box and help through clsTestUi. Each test starts a fresh form and
 * closes it at the end. The library text fed to the form mixes a comment line, a blank line and
 * two connection strings whose keys come in different orders.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dbAnalyst;
using Xunit;

namespace dbAnalyst.Tests
{
    // Jobs 1-5 and 15-18: start, connection library, database type, filter, select, options, about, help, exit
    public class frmMainTests
    {
        /// <summary>
        /// The prod line lists Initial Catalog before Data Source, and the expected
        /// "prodhost.sales_prod" shows that the keys are read by name rather than by position.
        /// </summary>
        private const string LIBRARY =
            "-- sample library\n" +
            "dev :: Data Source=devhost,1433;Initial Catalog=sales_dev;User ID=sa;Password=x\n" +
            "\n" +
            "prod :: Initial Catalog=sales_prod;Data Source=prodhost;User ID=sa;Password=x\n";

        private static frmMain StartWithLibrary(string sqlServer, string snowflake)
        {
            frmMain form = clsTestUi.StartMain();
            clsTestUi.Field<RichTextBox>(form, "rtbSQLServerConnections").Text = sqlServer;
            clsTestUi.Field<RichTextBox>(form, "rtbSnowflakeConnections").Text = snowflake;
            // Switching to index 1 and back to 0 makes sure a change fires, so the list is rebuilt
            // from the texts just set.
            clsTestUi.Field<ComboBox>(form, "cboDatabaseType").SelectedIndex = 1;
            clsTestUi.Field<ComboBox>(form, "cboDatabaseType").SelectedIndex = 0;
            return form;
        }

        private static string[] Items(frmMain form, string listView)
        {
            return clsTestUi.Field<ListView>(form, listView).Items.Cast<ListViewItem>()
                            .Select(item => item.Text + " " + item.SubItems[1].Text + " " + item.Group.Header).ToArray();
        }

        [Fact]
        public void Start_OpensOnSelectDatabasesForSQLServer()
        {
            frmMain form = clsTestUi.StartMain();

            Assert.Equal("select databases", clsTestUi.Field<TabControl>(form, "tabMain").SelectedTab.Text);
            Assert.Equal("SQL Server", clsTestUi.Field<ComboBox>(form, "cboDatabaseType").Text);
            form.Close();
        }

        [Fact]
        public void Start_UnhandledExceptionShowsErrorBox()
        {
            frmMain form = clsTestUi.StartMain();

            // The handler is private and static, so it is reached by reflection and called with
            // the form as sender. The message box is expected to show only the exception's
            // message.
            var handler = typeof(clsMain).GetMethod("HandleAppThreadException", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var messages = clsTestUi.WithDialogs(() => handler.Invoke(null, new object[] { form, new ThreadExceptionEventArgs(new Exception("it broke")) }));

            Assert.Equal(new[] { "it broke" }, messages);
            form.Close();
        }

        [Fact]
        public void ConnectionLibrary_IsSavedOnClosingAndBackAtNextStart()
        {
            frmMain form = StartWithLibrary(LIBRARY, "wh :: Warehouse=wh1;Database=db1");
            // Exit only hides the form here. Both library texts are expected back exactly at the
            // next start, trailing newline included.
            clsTestUi.Click(form, "tsmiFileExit");
            Assert.False(form.Visible);

            form = clsTestUi.StartMain();

            Assert.Equal(LIBRARY, clsTestUi.Field<RichTextBox>(form, "rtbSQLServerConnections").Text);
            Assert.Equal("wh :: Warehouse=wh1;Database=db1", clsTestUi.Field<RichTextBox>(form, "rtbSnowflakeConnections").Text);
            form.Close();
        }

        [Fact]
        public void DatabaseType_ListsTheLibrarysConnectionsAsServerDotDatabase()
        {
            frmMain form = StartWithLibrary(LIBRARY, "wh :: Driver={PostgreSQL Unicode};Warehouse=wh1;Database=db1");

            Assert.Equal(new[] { "00 devhost,1433.sales_dev dev", "01 prodhost.sales_prod prod" }, Items(form, "lvwStructureConfigAvailableDatabases"));

            // For Snowflake the Warehouse value takes the server's place, and the braces in the
            // Driver value don't disturb the parse.
            clsTestUi.Field<ComboBox>(form, "cboDatabaseType").SelectedIndex = 1;

            Assert.Equal(new[] { "00 wh1.db1 wh" }, Items(form, "lvwStructureConfigAvailableDatabases"));

            // A line without the name separator is no connection line, and the others still load
            clsTestUi.Field<RichTextBox>(form, "rtbSQLServerConnections").Text = "Data Source=otherhost;Initial Catalog=other\n" + LIBRARY;
            clsTestUi.Field<ComboBox>(form, "cboDatabaseType").SelectedIndex = 0;
            Assert.Equal(new[] { "00 devhost,1433.sales_dev dev", "01 prodhost.sales_prod prod" }, Items(form, "lvwStructureConfigAvailableDatabases"));
            form.Close();
        }

        [Fact]
        public void Filter_MatchesNameDatabaseOrServer_AndRejectsAnInvalidPattern()
        {
            frmMain form = StartWithLibrary(LIBRARY, string.Empty);
            TextBox filter = clsTestUi.Field<TextBox>(form, "txtStructureConfigAvailableDatabasesFilter");

            // Anchored at both ends, the pattern can match only the server field on its own, not
            // the combined "prodhost.sales_prod" text.
            filter.Text = "^prodhost$";
            clsTestUi.Click(form, "btnStructureConfigAvailableDatabasesFilterApply");
            Assert.Equal(new[] { "01 prodhost.sales_prod prod" }, Items(form, "lvwStructureConfigAvailableDatabases"));

            filter.Text = "(";
            var messages = clsTestUi.WithDialogs(() => clsTestUi.Click(form, "btnStructureConfigAvailableDatabasesFilterApply"));
            Assert.StartsWith("Invalid Regular Expression", messages.Single());

            clsTestUi.Click(form, "btnStructureConfigAvailableDatabasesFilterClear");
            Assert.Equal(2, Items(form, "lvwStructureConfigAvailableDatabases").Length);
            form.Close();
        }

        [Fact]
        public void Select_MovesItemsBetweenTheLists()
        {
            frmMain form = StartWithLibrary(LIBRARY, string.Empty);
            ListView available = clsTestUi.Field<ListView>(form, "lvwStructureConfigAvailableDatabases");
            ListView selected = clsTestUi.Field<ListView>(form, "lvwStructureConfigSelectedDatabases");

            available.Items[1].Selected = true;
            clsTestUi.Click(form, "btnStructureConfigSelectDb");
            Assert.Equal(new[] { "01 prodhost.sales_prod prod" }, Items(form, "lvwStructureConfigSelectedDatabases"));

            System.Drawing.Rectangle bounds = available.Items[0].Bounds;
            // The handler is called directly with a point just inside the item's bounds, so the
            // form's hit test finds that item. After the first move the available list holds one
            // item, and this moves it too.
            clsTestUi.Call(form, "lvwStructureConfigAvailableDatabases_MouseDoubleClick", available, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 2, bounds.Y + 2, 0));
            Assert.Equal(2, selected.Items.Count);
            Assert.Empty(available.Items);

            selected.Items[0].Selected = true;
            clsTestUi.Click(form, "btnStructureConfigUnselectDb");
            Assert.Single(available.Items);

            bounds = selected.Items[0].Bounds;
            clsTestUi.Call(form, "lvwStructureConfigSelectedDatabases_MouseDoubleClick", selected, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 2, bounds.Y + 2, 0));
            Assert.Empty(selected.Items);

            // Each click moves the one selected item, so two rounds put both items in the selected
            // list before Unselect All empties it.
            available.Items[0].Selected = true;
            clsTestUi.Click(form, "btnStructureConfigSelectDb");
            available.Items[0].Selected = true;
            clsTestUi.Click(form, "btnStructureConfigSelectDb");
            clsTestUi.Click(form, "btnStructureConfigUnselectAllDb");
            Assert.Empty(selected.Items);
            Assert.Equal(2, available.Items.Count);

            // With nothing selected, Start shows only this message.
            Assert.Equal(new[] { "At least one database must be selected" }, clsTestUi.WithDialogs(() => clsTestUi.Click(form, "btnStart")));
            form.Close();
        }

        [Fact]
        public void ToolsOptions_KeepsTheCompareUtility()
        {
            frmMain form = clsTestUi.StartMain();

            // The options dialog is filled in and confirmed from the timer. The value is then
            // checked both in the settings file under the tests' config folder and in AppSettings.
            clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsmiToolsOptions"), dialog =>
            {
                clsTestUi.Field<TextBox>(dialog, "txtCompareUtility").Text = "/usr/bin/diff";
                clsTestUi.Click(dialog, "btnOK");
            });
            form.Close();

            Assert.Contains("/usr/bin/diff", File.ReadAllText(AppSettings.SettingsFileName));
            Assert.Equal("/usr/bin/diff", AppSettings.Application_CompareUtility);
        }

        [Fact]
        public void HelpAbout_ShowsTitleAndVersion()
        {
            frmMain form = clsTestUi.StartMain();
            string title = null;

            clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsmiHelpAbout"), dialog =>
            {
                // The labels are read inside the answer callback, while the dialog is still open.
                title = clsTestUi.Field<Label>(dialog, "lblTitle").Text + " " + clsTestUi.Field<Label>(dialog, "lblVersion").Text;
                clsTestUi.Click(dialog, "btnOK");
            });
            form.Close();

            Assert.Equal("dbAnalyst(SQL Server) Version 1.0.0.0", title);
        }

        [Fact]
        public void HelpHelp_OpensThePdfBesideTheExe_OrSaysItIsMissing()
        {
            string pdf = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dbAnalyst.pdf");
            // A fake xdg-open placed first on PATH writes the argument it receives into the opened
            // file, which shows the path the form asked to open.
            string bin = Path.Combine(Path.GetTempPath(), "dbAnalyst.Tests.bin." + Guid.NewGuid().ToString("N"));
            string opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            frmMain form = clsTestUi.StartMain();

            var messages = clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsmiHelpHelp"));
            // On this first click no PDF sits beside the executable yet, so the message names the
            // expected path.
            Assert.Equal("dbAnalyst Help File Does Not Exist.\n\n" + pdf, messages.Single());

            // The PDF is copied from the working directory, and the finally block deletes it so a
            // later run again starts with it missing.
            File.Copy("dbAnalyst.pdf", pdf);
            try
            {
                messages = clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsmiHelpHelp"));
                // The script runs as a separate process, so its output is polled for up to 5 s, 50
                // waits of 100 ms each.
                for (int i = 0; i < 50 && !File.Exists(opened); i++)
                    Thread.Sleep(100);
            }
            finally
            {
                File.Delete(pdf);
            }
            form.Close();

            Assert.Empty(messages);
            Assert.Equal(pdf, File.ReadAllText(opened).Trim());
        }
    }
}
