/*
 * A named page step with a visit count and its following steps, forming the chains and trees
 * BehaviourFlow builds, plus XML load and save through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GARVEDEX.Parser {
    [Serializable]
    public class BehaviourNode {
        public BehaviourNode(string n, string ip) {
            Name = n;
            IP = ip;
            Next = new List<BehaviourNode>();
            Count = 1;
        }
        /// <summary>
        /// Used by XmlSerializer; unlike the other constructor it leaves Next null and Count 0.
        /// </summary>
        public BehaviourNode() {
        }
        public string Name { get; set; }
        public string IP { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Each child is written as a repeated BN element directly inside its parent, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("BN")]
        public List<BehaviourNode> Next { get; set; }
        
        /// <summary>
        /// A missing file returns an empty node silently; other failures are logged through
        /// Debug.Error and also return an empty node.
        /// </summary>
        public static BehaviourNode Load(string fname) {
            try {
                XmlSerializer xms = new XmlSerializer(typeof(BehaviourNode));
                using (StreamReader s = new StreamReader(fname)) {
                    BehaviourNode p = (BehaviourNode)xms.Deserialize(s);
                    s.Close();
                    return p;
                }
            } catch(FileNotFoundException) {
                return new BehaviourNode();
            }
            catch (Exception ex) {
                Common.Debug.Error("BehaviourNode.Load: " + ex.Message);
                return new BehaviourNode();
            }
        }

        /// <summary>
        /// Any existing file is deleted first with errors ignored, so a false result may leave no
        /// file.
        /// </summary>
        public static Boolean Save(string fname, BehaviourNode bn) {
            try { if (File.Exists(fname)) File.Delete(fname); } catch { }
            try {
                XmlSerializer xms = new XmlSerializer(typeof(BehaviourNode));
                using (StreamWriter s = new StreamWriter(fname)) {
                    xms.Serialize(s, bn);
                    s.Close();
                }
            } catch (Exception ex) {
                Common.Debug.Error("BehaviourNode.Save: " + ex.Message);
                return false;
            }
            return true;
        }

    }
}
