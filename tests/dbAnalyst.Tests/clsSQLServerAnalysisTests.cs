/*
 * Drives the main form end to end against the server whose connection lines clsStandIns builds:
 * each test starts the form, runs an analysis through clsTestUi, then reads the result grids as
 * strings, toggles filters and importance boxes, and checks the rows, flags and colours that
 * follow. Dialog messages raised along the way come back as texts, so an empty list means none
 * appeared. The last tests cover the external text compare, a database the server refuses, and
 * canceling while a connection hangs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using dbAnalyst;
using Xunit;

namespace dbAnalyst.Tests
{
    // Jobs 6 and 8-14: SQL Server analysis against the stand-in, cancel, every result tab, compare text
    public class clsSQLServerAnalysisTests
    {
        /// <summary>
        /// Two connection lines separated by a newline, comparing sales_dev with sales_prod.
        /// </summary>
        private static readonly string LIBRARY = clsStandIns.SQLServerLine("dev", "sales_dev") + "\n" + clsStandIns.SQLServerLine("prod", "sales_prod");

        /// <summary>
        /// Cell indexes of the key and flag cells of each tab; expected rows read as key, flags in
        /// brackets, then colour, where red is a difference that counts, blue one the options make
        /// unimportant and black none.
        /// </summary>
        private static readonly int[] TB_KEY = { 2 }, TB_FLAGS = { 3, 4, 5, 6, 7, 8 };
        private static readonly int[] IX_KEY = { 0, 1 }, IX_FLAGS = { 2, 3, 4 };
        private static readonly int[] FK_KEY = { 0 }, FK_FLAGS = { 2, 3 };
        private static readonly int[] SP_KEY = { 0 }, SP_FLAGS = { 1, 2 };

        /// <summary>
        /// Asserts that the analysis raised no message.
        /// </summary>
        private static frmMain StartAnalysis()
        {
            frmMain form = clsTestUi.StartMain();
            Assert.Empty(clsTestUi.RunAnalysis(form, "SQL Server", LIBRARY));
            return form;
        }

        /// <summary>
        /// Setting Checked fires the box's CheckedChanged handlers only when the value actually
        /// changes; the asserts after each call read the grid as it stands after those handlers.
        /// </summary>
        private static void Check(frmMain form, string checkBox, bool isChecked)
        {
            clsTestUi.Field<CheckBox>(form, checkBox).Checked = isChecked;
        }

        [Fact]
        public void Analysis_ShowsEachConnectionsStatus_ThenFlagsEveryDifferenceOnEveryTab()
        {
            frmMain form = clsTestUi.StartMain();
            List<string> shown = new List<string>();

            // The callback receives the running dialog and copies the names in its connection
            // list.
            var messages = clsTestUi.RunAnalysis(form, "SQL Server", LIBRARY, dialog =>
                shown.AddRange(clsTestUi.Field<ListView>(dialog, "lvwConnections").Items.Cast<ListViewItem>().Select(item => item.Text)));

            Assert.Empty(messages);
            // The port varies between runs, so it is replaced before comparing; the line break in
            // each connection name shows as a dot.
            Assert.Equal(new[] { "localhost,PORT.sales_dev", "localhost,PORT.sales_prod" }, shown.Select(name => name.Replace(clsStandIns.SQLServerPort.ToString(), "PORT")));
            // dbo.audit_log is blue because its difference counts only once the table orphan
            // option is checked further down.
            Assert.Equal(new[] {
                "dbo.audit_log [p] blue",
                "dbo.customer [tnd] red",
                "dbo.order_line [o] red",
                "dbo.orders [#] red" }, clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));
            Assert.Equal(new[] {
                "dbo.customer +email [p] red",
                "dbo.customer +id [] black",
                "dbo.order_line +id [] black",
                "dbo.order_line +product (included)qty [o] red",
                "dbo.orders +customer_id -amount [n] red",
                "dbo.orders +id [] black" }, clsTestUi.Grid(form, "_dgvStructureResultsIndexes", IX_KEY, IX_FLAGS));
            Assert.Equal(new[] {
                "dbo.order_line.order_id [o] red",
                "dbo.orders.customer_id [n] red" }, clsTestUi.Grid(form, "_dgvStructureResultsForeignKeys", FK_KEY, FK_FLAGS));
            // Each text flag appears here: x changed text, c letter case only, ~ formatting only,
            // o a procedure in one database, blue until the orphan option is checked.
            Assert.Equal(new[] {
                "dbo.get_customer [] black",
                "dbo.get_orders [x] red",
                "dbo.list_customers [c] red",
                "dbo.list_orders [~] red",
                "dbo.purge_audit [o] blue" }, clsTestUi.Grid(form, "_dgvStructureResultsStoredProcedures", SP_KEY, SP_FLAGS));
            Assert.Equal(new[] { "dbo.v_customer_orders [x] red" }, clsTestUi.Grid(form, "_dgvStructureResultsViewDef", SP_KEY, SP_FLAGS));

            // Same text, same version
            DataGridView procedures = clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsStoredProcedures");
            // Cells 3 and 4 of get_customer and get_orders begin with a version: identical text
            // shares version 1, while get_orders' changed text in the second database is version
            // 2; Substring(0, 10) keeps exactly "version: N".
            Assert.Equal(new[] { "version: 1", "version: 1", "version: 1", "version: 2" },
                         new[] { procedures.Rows[0], procedures.Rows[1] }.SelectMany(row => new[] { 3, 4 }.Select(i => row.Cells[i].Value.ToString().Substring(0, 10))));
            form.Close();
        }

        [Fact]
        public void TablesAndViews_FilterIncludeAndImportantDifferences_AndTheDetailGrid()
        {
            frmMain form = StartAnalysis();

            Check(form, "chkColumnsIncludeViews", true);
            Check(form, "chkColumnsIncludeTables", false);
            // With tables off and views on, only the view remains.
            Assert.Equal(new[] { "dbo.v_customer_orders [] black" }, clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));

            Check(form, "chkColumnsIncludeTables", true);
            clsTestUi.Field<TextBox>(form, "txtFilterColumn").Text = "^dbo\\.c";
            clsTestUi.Click(form, "btnFilterColumn");
            Assert.Equal(new[] { "dbo.customer [tnd] red" }, clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));

            clsTestUi.Field<TextBox>(form, "txtFilterColumn").Text = "(";
            // An unbalanced ( is refused with one message by the filter button and again when a
            // box change reapplies the filter.
            Assert.StartsWith("Invalid Reqular Expression Pattern", clsTestUi.WithDialogs(() => clsTestUi.Click(form, "btnFilterColumn")).Single());
            Assert.StartsWith("Invalid Regular Expression", clsTestUi.WithDialogs(() => Check(form, "chkColumnsIncludeViews", false)).Single());
            clsTestUi.Click(form, "btnFilterColumnClear");
            Check(form, "chkColumnsIncludeViews", true);
            // Once cleared, the four tables plus the view give five rows.
            Assert.Equal(5, clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsTables").Rows.Count);

            // Only important differences: the table in one database only is not important; order (#) made unimportant turns blue
            Check(form, "chkImportantDiffColumn", true);
            // With column order unimportant, the # of dbo.orders no longer counts.
            Check(form, "chkImptDiffColumnColOrder", false);
            Assert.Equal(new[] { "dbo.customer [tnd] red", "dbo.order_line [o] red" }, clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));
            Check(form, "chkImportantDiffColumn", false);
            // Turning only-important off brings dbo.orders back, blue because its order flag is
            // not counted.
            Assert.Contains("dbo.orders [#] blue", clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));
            Check(form, "chkImptDiffTableOrphan", true);
            // Checking the table orphan option makes audit_log's difference count, turning it red.
            Assert.Contains("dbo.audit_log [p] red", clsTestUi.Grid(form, "_dgvStructureResultsTables", TB_KEY, TB_FLAGS));

            // Picking a table shows its columns
            DataGridView tables = clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsTables");
            // After choosing a cell the test waits 400 ms and pumps window messages before reading
            // the detail.
            tables.CurrentCell = tables.Rows[1].Cells[2];
            Thread.Sleep(400);
            clsTestUi.Pump();
            Assert.Equal("TABLE: dbo.customer", clsTestUi.Field<Label>(form, "lblColumnsDetailHeader").Text);
            // The column flags t, n and d, spread over created, email and name, match the table's
            // [tnd].
            Assert.Equal(new[] { "created [d] red", "email [t] red", "id [] black", "name [n] red" },
                         clsTestUi.Grid(form, "_dgvStructureResultsTableColumns", new[] { 0 }, new[] { 1, 2, 3, 4, 5 }));
            Check(form, "chkImportantDiffColumn2", true);
            // Only important column differences drop the unflagged id row, leaving three.
            Assert.Equal(3, clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsTableColumns").Rows.Count);
            form.Close();
        }

        [Fact]
        public void IndexesForeignKeysAndDefinitions_FilterAndOnlyImportantDifferences()
        {
            frmMain form = StartAnalysis();

            clsTestUi.Field<TextBox>(form, "txtFilterIndex").Text = "order_line";
            clsTestUi.Click(form, "btnFilterIndex");
            Assert.Equal(2, clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsIndexes").Rows.Count);
            clsTestUi.Click(form, "btnFilterIndexClear");
            Check(form, "chkImportantDiffIndex", true);
            // With name mismatches unimportant, the renamed index on dbo.orders (n) drops out.
            Check(form, "chkImptDiffIndexName", false);
            Assert.Equal(new[] { "dbo.customer +email [p] red", "dbo.order_line +product (included)qty [o] red" },
                         clsTestUi.Grid(form, "_dgvStructureResultsIndexes", IX_KEY, IX_FLAGS));

            clsTestUi.Field<TextBox>(form, "txtFilterForeignKey").Text = "^dbo\\.orders\\.";
            clsTestUi.Click(form, "btnFilterForeignKey");
            // Dots are escaped so only keys under dbo.orders match.
            Assert.Equal(new[] { "dbo.orders.customer_id [n] red" }, clsTestUi.Grid(form, "_dgvStructureResultsForeignKeys", FK_KEY, FK_FLAGS));
            clsTestUi.Click(form, "btnFilterForeignKeyClear");
            Check(form, "chkImportantDiffForeignKey", true);
            Check(form, "chkImptDiffForeignKeyOrphan", false);
            // With orphans unimportant, the missing order_line.order_id drops out.
            Assert.Equal(new[] { "dbo.orders.customer_id [n] red" }, clsTestUi.Grid(form, "_dgvStructureResultsForeignKeys", FK_KEY, FK_FLAGS));

            // Text (x) always counts; case (c) and formatting (~) only where checked
            Check(form, "chkImportantDiffStoredProc", true);
            Check(form, "chkImptDiffStoredProcTextCase", false);
            Check(form, "chkImptDiffStoredProcTextFormatting", false);
            Assert.Equal(new[] { "dbo.get_orders [x] red" }, clsTestUi.Grid(form, "_dgvStructureResultsStoredProcedures", SP_KEY, SP_FLAGS));
            Check(form, "chkImptDiffStoredProcOrphan", true);
            Check(form, "chkImportantDiffStoredProc", false);
            // With only-important off every procedure shows again, and the colours follow the
            // boxes: c and ~ blue, o red now that orphans count.
            Assert.Equal(new[] { "dbo.get_customer [] black", "dbo.get_orders [x] red", "dbo.list_customers [c] blue", "dbo.list_orders [~] blue", "dbo.purge_audit [o] red" },
                         clsTestUi.Grid(form, "_dgvStructureResultsStoredProcedures", SP_KEY, SP_FLAGS));
            clsTestUi.Field<TextBox>(form, "txtFilterStoredProc").Text = "list_";
            clsTestUi.Click(form, "btnFilterStoredProc");
            Assert.Equal(2, clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsStoredProcedures").Rows.Count);

            clsTestUi.Field<TextBox>(form, "txtFilterViewDef").Text = "nothing";
            clsTestUi.Click(form, "btnFilterViewDef");
            Assert.Empty(clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsViewDef").Rows);
            clsTestUi.Click(form, "btnFilterViewDefClear");
            Assert.Single(clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsViewDef").Rows);

            // An invalid pattern left in a filter box is refused when the next comparison loads its tab; the other tabs load
            foreach (string filter in new[] { "txtFilterIndex", "txtFilterForeignKey", "txtFilterStoredProc", "txtFilterViewDef" })
                clsTestUi.Field<TextBox>(form, filter).Text = "(";
            // btnStart runs a new comparison with the bad patterns still in the four boxes.
            var messages = clsTestUi.WithDialogs(() => clsTestUi.Click(form, "btnStart"));
            // One message for each tab whose filter holds the bad pattern, four in all.
            Assert.Equal(4, messages.Count(message => message.StartsWith("Invalid Regular Expression: (")));
            // The tables tab, whose filter box was cleared earlier, still loads its four tables.
            Assert.Equal(4, clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsTables").Rows.Count);
            form.Close();
        }

        [Fact]
        public void CompareText_WritesBothFilesAndStartsTheUtility_OrSaysWhatIsMissing()
        {
            frmMain form = StartAnalysis();
            DataGridView procedures = clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsStoredProcedures");
            // Both cells come from the list_orders row, whose texts differ only in formatting.
            DataGridViewRow listOrders = procedures.Rows.Cast<DataGridViewRow>().Single(row => row.Cells[0].Value.ToString() == "dbo.list_orders");
            procedures.ClearSelection();
            listOrders.Cells[3].Selected = true;

            Assert.Equal(new[] { "You need to select exactly 2 cells for comparision" }, clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsbStoredProcCompare2")));

            listOrders.Cells[4].Selected = true;
            // An empty utility path brings a message and the options dialog, which the callback
            // cancels so the path stays empty.
            AppSettings.Application_CompareUtility = string.Empty;
            bool isOptionsShown = false;
            var messages = clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsbStoredProcCompare2"), dialog =>
            {
                isOptionsShown = dialog is frmOptions;
                clsTestUi.Click(dialog, "btnCancel");
            });
            Assert.StartsWith("External text compare utility has not been defined.", messages.Single());
            Assert.True(isOptionsShown);

            // A fresh temporary folder per run holds a shell script used as the compare utility;
            // the script writes its two arguments, joined by |, to the file args.
            string folder = Path.Combine(Path.GetTempPath(), "dbAnalyst.Tests.compare." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string utility = Path.Combine(folder, "compare");
            File.WriteAllText(utility, "#!/bin/sh\necho \"$1|$2\" > " + folder + "/args\n");
            // The script needs execute permission before it can be started.
            System.Diagnostics.Process.Start("chmod", "+x " + utility).WaitForExit();
            AppSettings.Application_CompareUtility = utility;

            Assert.Empty(clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsbStoredProcCompare2")));
            // The utility runs as a separate process, so the test polls for its output up to 50
            // times 100 ms, five seconds.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "args")); i++)
                Thread.Sleep(100);
            // Both files are read now because the view compare below writes to the same file
            // names.
            string left = File.ReadAllText(AppSettings.Application_CompareLeftFileName);
            string right = File.ReadAllText(AppSettings.Application_CompareRightFileName);

            // Raw text of the view definitions
            DataGridView views = clsTestUi.Field<DataGridView>(form, "_dgvStructureResultsViewDef");
            views.ClearSelection();
            views.Rows[0].Cells[4].Selected = true;
            // Cells are selected right to left, yet the asserts below expect the text with the
            // where clause in the right file and the one without it in the left.
            views.Rows[0].Cells[3].Selected = true;
            Assert.Empty(clsTestUi.WithDialogs(() => clsTestUi.Click(form, "tsbViewDefCompare")));
            form.Close();
            Assert.Contains("where o.amount > 0", File.ReadAllText(AppSettings.Application_CompareRightFileName));
            Assert.DoesNotContain("where", File.ReadAllText(AppSettings.Application_CompareLeftFileName));
            Assert.Contains("inner join dbo.orders o on o.customer_id = c.id", File.ReadAllText(AppSettings.Application_CompareLeftFileName));

            // The script's output shows the utility received the left file name first, then the
            // right.
            Assert.Equal(AppSettings.Application_CompareLeftFileName + "|" + AppSettings.Application_CompareRightFileName, File.ReadAllText(Path.Combine(folder, "args")).Trim());
            Assert.Contains("sales_dev", left);
            Assert.Contains("sales_prod", right);
            // The procedure files, unlike the raw view files, start with a header saying the text
            // was reformatted and conformed, and end with the conformed text.
            Assert.Contains("-- This SQL has been reformatted and conformed", left);
            string conformed = "create procedure dbo.list_orders as\nselect id\n, amount\nfrom dbo.orders\norder by id";
            // Carriage returns are removed so the check holds whatever line endings the files were
            // written with.
            Assert.EndsWith(conformed, left.TrimEnd().Replace("\r", ""));
            Assert.EndsWith(conformed, right.TrimEnd().Replace("\r", ""));
        }

        [Fact]
        public void Analysis_OfAnUnknownDatabase_ShowsTheConnectionAndTheError()
        {
            frmMain form = clsTestUi.StartMain();

            // The second line asks for sales_test, which the server refuses.
            var messages = clsTestUi.RunAnalysis(form, "SQL Server", clsStandIns.SQLServerLine("dev", "sales_dev") + "\n" + clsStandIns.SQLServerLine("test", "sales_test"));
            form.Close();

            // The single message starts with the connection line minus its first eight characters,
            // then a blank line, then the server's error.
            Assert.StartsWith(clsStandIns.SQLServerLine("test", "sales_test").Substring(8) + "\n\n", messages.Single());
            Assert.Contains("Cannot open database \"sales_test\"", messages.Single());
        }

        [Fact]
        public void Cancel_WhileAConnectionIsOpening_SaysTheComparisonWasCanceled()
        {
            // A listener on a free port that accepts connections but never answers, so opening the
            // connection hangs until the five-second Connect Timeout.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            List<TcpClient> held = new List<TcpClient>();
            // Accepted clients are kept referenced in held for the rest of the test.
            silent.BeginAcceptTcpClient(result => held.Add(silent.EndAcceptTcpClient(result)), null);
            string line = string.Format("slow :: Data Source=localhost,{0};Initial Catalog=sales_dev;User ID=sa;Password=x;Encrypt=false;Connect Timeout=5", ((IPEndPoint)silent.LocalEndpoint).Port);
            frmMain form = clsTestUi.StartMain();

            // The dialog callback clicks Cancel while the connection is still opening.
            var messages = clsTestUi.RunAnalysis(form, "SQL Server", line, dialog => clsTestUi.Click(dialog, "btnCancel"));
            form.Close();
            silent.Stop();

            // The only message is the cancel notice, not a connection error.
            Assert.Equal(new[] { "Comparison was canceled" }, messages);
        }
    }
}
