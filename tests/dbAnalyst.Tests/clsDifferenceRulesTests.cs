/*
 * Checks the mismatch flags of indexes and of stored procedure and view texts, and which flag
 * combinations IsImportantDifference counts, by building the objects in memory with one array slot
 * per database instance.
 */
using System;
using dbAnalyst;
using Xunit;

namespace dbAnalyst.Tests
{
    // The difference rules of indexes (n, p, o) and of stored procedure and view texts (x, c, ~, o)
    public class clsDifferenceRulesTests
    {
        /// <summary>
        /// Arguments come as name, properties pairs, one pair per instance: four arguments make two
        /// instances, and an odd last argument is ignored.
        /// </summary>
        private static clsIndex Index(params string[] namesAndProperties)
        {
            clsIndex index = new clsIndex("dbo.t", "+id\n", namesAndProperties.Length / 2);
            for (int i = 0; i < namesAndProperties.Length / 2; i++)
            {
                index.Names[i] = namesAndProperties[2 * i];
                index.Properties[i] = namesAndProperties[2 * i + 1];
            }
            return index;
        }

        /// <summary>
        /// Flags always appear in the order n, p, o, so "no" means a name mismatch plus an orphan.
        /// </summary>
        private static string Flags(clsIndex index)
        {
            return index.AnyMismatchName + index.AnyMismatchProperties + index.AnyOrphan;
        }

        [Fact]
        public void Index_NameIgnoresCase_PropertiesAndOrphan_AndWhichAreImportant()
        {
            // Names differing only in letter case do not count as a name mismatch.
            Assert.Equal("", Flags(Index("IX_a", "nonclustered", "ix_A", "nonclustered")));
            Assert.Equal("n", Flags(Index("IX_a", "nonclustered", "IX_b", "nonclustered")));
            Assert.Equal("p", Flags(Index("IX_a", "nonclustered", "IX_a", "nonclustered|unique")));
            Assert.Equal("o", Flags(Index("IX_a", "nonclustered", "", "")));
            // Empty values are left out of the mismatch checks, so the empty third instance adds
            // only the orphan flag, and the equal properties give no p.
            Assert.Equal("no", Flags(Index("IX_a", "clustered", "IX_b", "clustered", "", "")));

            clsIndex renamed = Index("IX_a", "nonclustered", "IX_b", "nonclustered|unique");
            // The renamed index has n and p but no orphan, so checking only orphans gives false.
            Assert.False(renamed.IsImportantDifference(false, false, true));
            Assert.True(renamed.IsImportantDifference(true, false, false));
            Assert.True(renamed.IsImportantDifference(false, true, false));
            Assert.True(Index("IX_a", "x", "", "").IsImportantDifference(false, false, true));
            Assert.Equal(clsIndex.BuildKey("DBO.T", "+ID\n"), clsIndex.BuildKey("dbo.t", "+id\n"));
        }

        private static clsStoredProcedure Text(bool isView, params string[] texts)
        {
            // A view definition gets the procedure rules by inheriting them; += appends to the
            // empty string each slot starts with.
            clsStoredProcedure procedure = isView ? new clsViewDef("dbo.p", texts.Length) : new clsStoredProcedure("dbo.p", texts.Length);
            for (int i = 0; i < texts.Length; i++)
                procedure.Text[i] += texts[i];
            return procedure;
        }

        [Fact]
        public void Text_SameCaseFormattingOrDifferent_AndOrphan_ForProceduresAndViews()
        {
            bool isView = true;
            const string SQL = "create procedure dbo.p as\nselect a, b from t where a = 1";

            // The empty third text is ignored by the mismatch check but makes the procedure an
            // orphan.
            Assert.Equal("", Text(isView, SQL, SQL, "").AnyMismatchText);
            Assert.Equal("o", Text(isView, SQL, SQL, "").AnyOrphan);
            Assert.Equal("", Text(isView, SQL, SQL).AnyOrphan);
            Assert.Equal("c", Text(isView, SQL, SQL.ToUpper()).AnyMismatchText);
            // Brackets, a comment, extra whitespace and a semicolon are expected to vanish under
            // ConformString, leaving only a formatting difference.
            Assert.Equal("~", Text(isView, SQL, "create procedure [dbo].[p]\nas -- the p\n  select a,\n         b\n  from t\n  where a = 1;").AnyMismatchText);
            Assert.Equal("x", Text(isView, SQL, SQL.Replace("= 1", "= 2")).AnyMismatchText);
            // Two identical texts and one changed text still make two distinct texts, which gives
            // x.
            Assert.Equal("x", Text(!isView, SQL, SQL, SQL.Replace("= 1", "= 2")).AnyMismatchText);
        }

        [Fact]
        public void Text_IsImportant_AlwaysForX_ElseAsChecked()
        {
            const string SQL = "select a from t";

            // x counts even with every option off.
            Assert.True(Text(false, SQL, "select b from t").IsImportantDifference(false, false, false));
            Assert.False(Text(false, SQL, SQL.ToUpper()).IsImportantDifference(false, true, true));
            Assert.True(Text(false, SQL, SQL.ToUpper()).IsImportantDifference(true, false, false));
            Assert.False(Text(false, SQL, "select  a\nfrom t").IsImportantDifference(true, false, true));
            Assert.True(Text(false, SQL, "select  a\nfrom t").IsImportantDifference(false, true, false));
            // With one non-empty text there is no text mismatch, so only the orphan option makes
            // it count.
            Assert.False(Text(false, SQL, "").IsImportantDifference(true, true, false));
            Assert.True(Text(false, SQL, "").IsImportantDifference(false, false, true));
            Assert.False(Text(false, SQL, SQL).IsImportantDifference(true, true, true));
        }
    }
}
