using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GARVEDEX.RTF
{
    /// <summary>
    /// A RichTextBox that prints its text page by page.
    /// </summary>
    public class RichTextBoxPrint : RichTextBox
    {
        /// <summary>
        /// Draws the text from charFrom up to charTo into the page margins, wrapping long lines,
        /// and returns the index of the first character that did not fit (charTo when all did).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string text = Text.Substring(charFrom, charTo - charFrom);
            int fitted, lines;
            e.Graphics.MeasureString(text, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out fitted, out lines);
            // At least one character a page, so that printing always ends.
            fitted = Math.Min(Math.Max(1, fitted), text.Length);
            e.Graphics.DrawString(text.Substring(0, fitted), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            return charFrom + fitted;
        }
    }
}
