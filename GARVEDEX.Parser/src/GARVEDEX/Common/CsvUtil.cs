using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GARVEDEX.Common
{
    /// <summary>
    /// Turns the data behind a report window into CSV text (RFC 4180), one record a line.
    /// </summary>
    public class CsvUtil
    {
        /// <summary>
        /// One record per entry: the key, then the value's cells. A value that is itself a
        /// dictionary gives one record per inner entry, each led by the outer key.
        /// </summary>
        public string ConvertTo<TKey, TValue>(Dictionary<TKey, TValue> data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<TKey, TValue> pair in data)
            {
                AddRecords(sb, new List<string> { Field(pair.Key) }, pair.Value);
            }
            return sb.ToString();
        }

        /// <summary>One record per item.</summary>
        public string ConvertTo<T>(IEnumerable<T> data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (T item in data)
            {
                AddRecords(sb, new List<string>(), item);
            }
            return sb.ToString();
        }

        /// <summary>The given column titles as one record; empty when none is given.</summary>
        public string ConvertTo_Header(object data, string header1, string header2, string header3)
        {
            List<string> cells = new List<string>();
            foreach (string header in new string[] { header1, header2, header3 })
            {
                if (header != null)
                    cells.Add(Escape(header));
            }
            return cells.Count == 0 ? string.Empty : string.Join(",", cells) + "\r\n";
        }

        void AddRecords(StringBuilder sb, List<string> lead, object value)
        {
            IDictionary inner = value as IDictionary;
            if (inner != null)
            {
                foreach (DictionaryEntry entry in inner)
                {
                    AddRecords(sb, new List<string>(lead) { Field(entry.Key) }, entry.Value);
                }
                return;
            }
            List<string> cells = new List<string>(lead);
            Type type = value == null ? null : value.GetType();
            if (value is IEnumerable && !(value is string))
            {
                foreach (object item in (IEnumerable)value)
                    cells.Add(Field(item));
            }
            else if (type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Tuple<,,>))
            {
                foreach (string name in new string[] { "Value1", "Value2", "Value3" })
                    cells.Add(Field(type.GetProperty(name).GetValue(value, null)));
            }
            else
            {
                cells.Add(Field(value));
            }
            sb.Append(string.Join(",", cells)).Append("\r\n");
        }

        static string Field(object value)
        {
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                return dt.ToString(dt.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Escape(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A value holding a comma, a double quote or a line break is enclosed in double quotes,
        /// with its double quotes doubled.
        /// </summary>
        public static string Escape(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
