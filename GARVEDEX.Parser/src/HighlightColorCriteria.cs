/*
 * Describes one highlight rule for log lines: a column, a match mode, a criteria text and the
 * colour used to paint matches. The class is XML-serializable, with the colour persisted as an
 * ARGB integer because Color itself is excluded from XML.
 */
using System.Xml.Serialization;
using System.Drawing;
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
    [System.Serializable]
    public class HighlightColorCriteria
    {
        /// <summary>
        /// Cached Color for ColorCode; Color.Empty means it must be rebuilt from colorCode.
        /// </summary>
        private Color color = Color.Empty;

        public HighlightColorCriteria()
        {
            this.Criteria = null;
            ColorCode = Color.Empty;
            IncludeType = IncludeExcludeIgnore.Ignore;

            ipAddresses = new Dictionary<string, int>();
        }

        /// <summary>
        /// The ARGB integer that actually goes into the XML; ColorCode reads and writes through it.
        /// </summary>
        public int colorCode { get; set; }

        [XmlIgnore()]
        public Color ColorCode
        {
            get
            {
                // The colour is rebuilt lazily while the cache is Color.Empty, so a freshly
                // deserialized object shows its saved colour on the first read.
                if (color == Color.Empty)
                {
                    color = Color.FromArgb(colorCode);
                }
                return color;
            }
            set
            {
                // Assigning Color.Empty keeps the old colorCode, so the next read rebuilds the
                // previous colour.
                if (value != Color.Empty)
                    colorCode = value.ToArgb();
                color = value;
            }
        }

        public string Criteria { get; set; }
        public IncludeExcludeIgnore IncludeType { get; set; }
        public LogLineCriteria Column { get; set; }

        /// <summary>
        /// Kept out of XML; the constructor creates it empty, and no method here reads it.
        /// </summary>
        [XmlIgnore()]
        public Dictionary<string, int> ipAddresses { get; set; }

        /// <summary>
        /// Returns three display strings in the order mode, column, criteria text. Library.Size is
        /// shown for the Size column and for any unlisted column. Every mode other than Include and
        /// IncludeRegex also falls back to the Library.Size text.
        /// </summary>
        public string[] Describe()
        {
            string column = null;
            string include = null;

            switch (Column)
            {
                case LogLineCriteria.IP: column = Library.IP; break;
                case LogLineCriteria.Request: column = Library.Request; break;
                case LogLineCriteria.Referer: column = Library.Referer; break;
                case LogLineCriteria.UserAgent: column = Library.UserAgent; break;
                case LogLineCriteria.Size:
                default: column = Library.Size; break;
            }

            switch(IncludeType)
            {
                case IncludeExcludeIgnore.Include: include = Library.Contains; break;
                case IncludeExcludeIgnore.IncludeRegex: include = Library.Matches; break;
                default:
                case IncludeExcludeIgnore.Ignore: include = Library.Size; break;
            }

            return new string[]{include, column, Criteria};
       }
    }
}
