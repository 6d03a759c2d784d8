/*
 * Drives one Snowflake analysis through the form the way a user would, with two connection lines
 * aimed at the relay, then reads the table and view-definition grids back as text rows and checks
 * which result tabs exist. A second Snowflake run and a SQL Server run follow on the same form, so
 * the test depends on tab state carried between analyses.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dbAnalyst;
using Xunit;

namespace dbAnalyst.Tests
{
    // Job 7: Snowflake analysis over ODBC, against PostgreSQL through the relay
    public class clsSnowflakeAnalysisTests
    {
        [Fact]
        public void Analysis_FlagsTablesAndViewDefinitions_AndRemovesTheOtherTabsUntilTheNextSQLServerAnalysis()
        {
            frmMain form = clsTestUi.StartMain();
            TabControl tabs = clsTestUi.Field<TabControl>(form, "tabMain");

            var messages = clsTestUi.RunAnalysis(form, "Snowflake", clsStandIns.SnowflakeLine("dev", "sales_dev") + "\n" + clsStandIns.SnowflakeLine("prod", "sales_prod"));

            Assert.Empty(messages);
            // Column 2 holds the table name and columns 3 to 8 the flags, giving rows like
            // "public.orders [o#] red". Only the public schema is compared exactly, and the
            // pg_catalog rows are just checked to be present.
            string[] tables = clsTestUi.Grid(form, "_dgvStructureResultsTables", new[] { 2 }, new[] { 3, 4, 5, 6, 7, 8 });
            Assert.Equal(new[] {
                "public.audit_log [p] blue",
                "public.customer [tnd] red",
                "public.orders [o#] red" }, tables.Where(row => row.StartsWith("public.")));
            Assert.Contains(tables, row => row.StartsWith("pg_catalog."));
            Assert.Equal(new[] { "public.v_customer_orders [x] red" }, clsTestUi.Grid(form, "_dgvStructureResultsViewDef", new[] { 0 }, new[] { 1, 2 }));
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), page => page.Text == "indexes" || page.Text == "foreign keys" || page.Text == "check constraints" || page.Text == "stored proc definitions");

            // The library now holds only this line, and exactly one message box is expected,
            // naming its database.
            messages = clsTestUi.RunAnalysis(form, "Snowflake", clsStandIns.SnowflakeLine("test", "sales_test"));
            Assert.Contains("sales_test", messages.Single());

            clsTestUi.Click(form, "btnStructureConfigUnselectAllDb");
            Assert.Empty(clsTestUi.RunAnalysis(form, "SQL Server", clsStandIns.SQLServerLine("dev", "sales_dev")));
            // Each of the four tab titles is expected once, so the SQL Server run brings all of
            // them back.
            Assert.Equal(4, tabs.TabPages.Cast<TabPage>().Count(page => page.Text == "indexes" || page.Text == "foreign keys" || page.Text == "check constraints" || page.Text == "stored proc definitions"));
            form.Close();
        }
    }
}
