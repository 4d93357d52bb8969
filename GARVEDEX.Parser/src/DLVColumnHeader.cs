/*
 * Creates a list-view column header from caption, width and alignment, carrying a SortOrder string
 * the class never reads.
 */
using System.Windows.Forms;

namespace GARVEDEX.Parser
{
    public class DLVColumnHeader : System.Windows.Forms.ColumnHeader
    {
        public string SortOrder;

        public DLVColumnHeader(string text, int width, HorizontalAlignment hAlignment)
        {
            this.Text = text;
            this.TextAlign = hAlignment;
            this.Width = width;
        }
    }
}
