using System.Globalization;
using System.Text;

namespace GARVEDEX.RTF
{
    /// <summary>
    /// Collects the body of an RTF document: plain text lines and table rows.
    /// </summary>
    public abstract class RTFBuilderbase
    {
        protected readonly StringBuilder body = new StringBuilder();

        /// <summary>Adds text as one paragraph.</summary>
        public void AppendLine(string text)
        {
            body.Append(Escape(text)).Append(@"\par").AppendLine();
        }

        /// <summary>Adds RTF control words as they are.</summary>
        public void AppendRtf(string rtf)
        {
            body.Append(rtf);
        }

        /// <summary>
        /// Escapes \, { and }; characters above 127 become \uN? (N a signed 16-bit number).
        /// </summary>
        public static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c > 127)
                    sb.Append(@"\u").Append(((short)c).ToString(CultureInfo.InvariantCulture)).Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public class RTFBuilder : RTFBuilderbase
    {
        /// <summary>The whole document: header, font table and body.</summary>
        public override string ToString()
        {
            return @"{\rtf1\ansi\deff0{\fonttbl{\f0\fswiss Arial;}}\f0\fs18" + "\r\n" + body + "}";
        }
    }

    public static class RTFUtility
    {
        /// <summary>Width of a cell, in twips, for each unit of the callers' column widths.</summary>
        const int TwipsPerUnit = 60;

        /// <summary>Width of each cell when the caller gives none.</summary>
        const int DefaultCellWidth = 2000;

        /// <summary>
        /// Adds one table row: the cells separated by tabs, each tab stop at the right edge of its
        /// cell, so the columns line up and the row's text keeps its cells tab-separated. The first
        /// row (the column titles) is bold. A cell without a width of its own takes the default.
        /// </summary>
        public static void AddRow1(RTFBuilderbase rtfb, bool firstRow, int[] colWidths, string[] cells)
        {
            StringBuilder row = new StringBuilder(@"\pard");
            int right = 0;
            for (int i = 0; i < cells.Length - 1; i++)
            {
                right += (colWidths != null && i < colWidths.Length) ? colWidths[i] * TwipsPerUnit : DefaultCellWidth;
                row.Append(@"\tx").Append(right);
            }
            row.Append(firstRow ? @"\b " : " ");
            for (int i = 0; i < cells.Length; i++)
            {
                row.Append(i == 0 ? "" : @"\tab ").Append(RTFBuilderbase.Escape(cells[i]));
            }
            row.AppendLine(firstRow ? @"\b0\par" : @"\par");
            rtfb.AppendRtf(row.ToString());
        }

        public static void AddRow1(RTFBuilderbase rtfb, bool firstRow, string[] cells)
        {
            AddRow1(rtfb, firstRow, null, cells);
        }
    }
}
