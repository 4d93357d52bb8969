/*
 * Wraps a list of highlight rules so the whole set is saved to and loaded from one XML file.
 * Failures are logged through Common.Debug.Error and reported as null or false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVEDEX.Parser
{
    [Serializable]
    public class HighlightColorCriteriaList
    {
        /// <summary>
        /// Starts with an empty list, so a new object can take rules without a null check.
        /// </summary>
        public HighlightColorCriteriaList()
        {
            HighlightCriteria = new List<HighlightColorCriteria>();
        }

        public List<HighlightColorCriteria> HighlightCriteria { get; set; }

        /// <summary>
        /// Returns null on any failure, after logging the exception message.
        /// </summary>
        public static HighlightColorCriteriaList Load(string fname)
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(HighlightColorCriteriaList));
                using (TextReader reader = new StreamReader(fname))
                {
                    HighlightColorCriteriaList p = (HighlightColorCriteriaList)deserializer.Deserialize(reader);
                    reader.Close();
                    return p;
                }
            }
            catch (Exception e)
            {
                Common.Debug.Error(Library.Exception_loading_hlcriteria + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates or overwrites the file. On any exception it logs the message and returns false.
        /// </summary>
        public static bool Save(string fname, HighlightColorCriteriaList p)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(HighlightColorCriteriaList));
                using (StreamWriter textWriter = new StreamWriter(fname))
                {
                    x.Serialize(textWriter, p);
                    textWriter.Close();
                }
            }
            catch (Exception e)
            {
                Common.Debug.Error(Library.Exception_saving_hlcriteria + e.Message);
                return false;
            }
            return true;
        }
    }
}
