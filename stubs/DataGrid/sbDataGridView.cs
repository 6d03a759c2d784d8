// Stand-in for sbDataGridView of DaldaTra.DotNet.ApplicationBase.DataGrid, the maker's own
// control library, which can't be had: a DataGridView whose AutoSizeCols sizes the columns
// to their contents.
using System;
using System.Windows.Forms;

namespace DaldaTra.DotNet.ApplicationBase.DataGrid
{
    public class sbDataGridView : DataGridView
    {
        // Size each column to its contents, no wider than maxCharacters characters
        public void AutoSizeCols(int maxCharacters)
        {
            this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            int maxWidth = maxCharacters * TextRenderer.MeasureText("0", this.Font).Width;
            foreach (DataGridViewColumn column in this.Columns)
            {
                column.Width = Math.Min(column.Width, maxWidth);
            }
        }
    }
}
