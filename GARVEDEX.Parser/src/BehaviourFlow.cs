/*
 * Builds each visitor's page path from access-log lines and merges all paths into one counted
 * tree. ComputeInner filters a LogLine, turns its request into a page key with StripHeadHost, and
 * extends that visitor's chain in nodes, its '*'-joined string in nodes_path and its tail in LN,
 * keeping all three keyed by UniqueTuple. CommonBehaviour groups visitors with identical path
 * strings. BuildUnified passes every chain through Flatten into a tree under a [START] node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace GARVEDEX.Parser {
    public class BehaviourFlow {
        public Dictionary<string, BehaviourNode> nodes = new Dictionary<string, BehaviourNode>();
        public Dictionary<string, string> nodes_path = new Dictionary<string, string>();
        /// <summary>
        /// Holds the last chained node per visitor; ComputeInner reads it for every key already in
        /// nodes, so it must hold an entry for each of them.
        /// </summary>
        private Dictionary<string, BehaviourNode> LN = new Dictionary<string, BehaviourNode>();
        public BehaviourFlow() {
            ExcludeBots = false;
        }
        public BehaviourFlow(Boolean excludeBots) {
            ExcludeBots = excludeBots;
        }
        private bool excludeBots;
        public bool ExcludeBots {
            get { return excludeBots; }
            set { excludeBots = value; }
        }

        private bool unlocked;
        public bool Unlocked {
            get { return unlocked; }
            set { unlocked = value; }
        }

        private string finalNode = "[END]";
        private static Char[] RCSplit = new Char[] {' ','/' };
        private String StripHeadHost(String request) {
            if (request.StartsWith("file:////"))
                return null;
            if (request.StartsWith("https://") || request.StartsWith("http://")) {
                request = request.Replace("https://", String.Empty).Replace("http://", String.Empty);
            }
            if (request.EndsWith(".com"))
                request = request.Replace(".com", String.Empty);
            else if (request.EndsWith(".net"))
                request = request.Replace(".net", String.Empty);
            else if (request.EndsWith(".org"))
                request = request.Replace(".org", String.Empty);
            request = RequestHelper.RemoveParametersIfAvailable(request);
            request = request.Trim(RCSplit);
            if (request.Length == 0)
                return "[DEFAULT]";
            return request;
        }
        public Dictionary<string, BehaviourNode> Nodes {
            get { return nodes; }
            set { nodes = value; }
        }
        public Dictionary<string, string> NodesPath {
            get { return nodes_path; }
            set { nodes_path = value; }
        }
        public Dictionary<string, BehaviourNode> LastNode {
            get { return LN; }
            set { LN = value; }
        }

        public void Compute(List<LogLine> lst) {
            foreach (LogLine ll in lst) {
                ComputeInner(ll);
            }
        }
        /// <summary>
        /// Only 2xx and 3xx responses count. A page whose name matches the visitor's last node,
        /// ignoring case, is treated as a reload and dropped. So A, A, B gives the path 'A*B',
        /// while A, B, A chains three nodes.
        /// </summary>
        public void ComputeInner(LogLine ll) {
            BehaviourNode cur = null;
            if (ll.code < 200 || ll.code > 399)
                return; // invalid request (response code)
            if (ExcludeBots && Bots.IsABot(ll.useragent))
                return; // Just a normal browsing behavior? Exclude bots...
            string key = StripHeadHost(ll.request);
            if (key == null)
                return; // invalid request
            if (!RequestHelper.IsPageNotResource(key))
                return; // invalid page
            if (nodes.ContainsKey(ll.UniqueTuple)) { // there is a history
                if (!String.Equals(LN[ll.UniqueTuple].Name,key,StringComparison.InvariantCultureIgnoreCase)) {
                    // new node not just a reload
                    cur = new BehaviourNode(key, ll.ipaddr);
                    LN[ll.UniqueTuple].Next.Add(cur);
                    nodes_path[ll.UniqueTuple] += "*" + key;
                }
            } else { 
                // no history for user
                cur = new BehaviourNode(key, ll.ipaddr);
                nodes.Add(ll.UniqueTuple, cur);
                nodes_path.Add(ll.UniqueTuple, key);
            }
            if (cur != null) {
                if (LN.ContainsKey(ll.UniqueTuple))
                    LN[ll.UniqueTuple] = cur;
                else
                    LN.Add(ll.UniqueTuple, cur);
            }
        }
        /// <summary>
        /// Keeps only path strings produced by two or more visitor keys; this match is exact,
        /// unlike the case-insensitive reload check.
        /// </summary>
        public IEnumerable<IGrouping<String,String>> CommonBehaviour() {
            return nodes_path.ToLookup(entry => entry.Value, entry => entry.Key).Where(entry => entry.Count() > 1);
        }
        /// <summary>
        /// A child of root with the same name, ignoring case, has its Count raised; otherwise a new
        /// child starting at Count 1 is added. The chain's Next nodes are then merged below that
        /// child.
        /// </summary>
        private void Flatten(BehaviourNode root, BehaviourNode subnode) {
            BehaviourNode m = null;
            if (String.Equals(root.Name, subnode.Name, StringComparison.InvariantCultureIgnoreCase)) {
                root.Count++;
            } else {
                foreach (BehaviourNode t in root.Next) {
                    if (String.Equals(t.Name, subnode.Name, StringComparison.InvariantCultureIgnoreCase)) {
                        t.Count++;
                        m = t;
                        break;
                    }
                }
                if (m == null) { // no such node yet
                    if (String.IsNullOrWhiteSpace(subnode.Name))
                        subnode.Name = "[NA]";
                    // In locked mode, unlocked_n collects distinct names across all calls. Once it
                    // holds five, no child is created anywhere, so only four distinct names, [END]
                    // included, ever get new branches. Existing branches still count.
                    if (!Unlocked) {
                        if (!unlocked_n.ContainsKey(subnode.Name))
                            unlocked_n.Add(subnode.Name, 1);
                        if (unlocked_n.Count >= 5)
                            return; // no more nodes
                    }
                    m = new BehaviourNode(subnode.Name, String.Empty);
                    root.Next.Add(m);
                }
            }
            if (subnode.Next.Count() >= 1) {
                foreach (BehaviourNode s in subnode.Next) {
                    Flatten(m, s);
                }
            } else if (m != null && m.Name != finalNode) {
                Flatten(m, new BehaviourNode(finalNode,String.Empty));
            }
        }
        private Dictionary<string, int> unlocked_n = new Dictionary<string, int>();
        /// <summary>
        /// The start node's Count begins at 1 from the constructor and rises once per visitor, so
        /// three visitors give 4.
        /// </summary>
        public BehaviourNode BuildUnified() {
            BehaviourNode startbn = new BehaviourNode("[START]",String.Empty);
            foreach (string key in nodes.Keys) {
                startbn.Count++;
                BehaviourNode bn = nodes[key];
                Flatten(startbn, bn);
            }
            return startbn;
        }
        /// <summary>
        /// Any failure, including a missing file, yields an empty flow with ExcludeBots false
        /// instead of throwing.
        /// </summary>
        public static BehaviourFlow Load(string fname) {
            try {
                System.Runtime.Serialization.DataContractSerializer xms = new System.Runtime.Serialization.DataContractSerializer(typeof(BehaviourFlow));
                using (Stream s = File.OpenRead(fname)) {
                    BehaviourFlow p = (BehaviourFlow)xms.ReadObject(s);
                    s.Close();
                    return p;
                }
            }
            catch (FileNotFoundException) {
                return new BehaviourFlow();
            }
            catch (Exception) {
                return new BehaviourFlow();
            }
        }
        /// <summary>
        /// The old file is deleted first with errors ignored, so a false result can leave no file
        /// at all.
        /// </summary>
        public static Boolean Save(string fname, BehaviourFlow f) {
            try { if (File.Exists(fname)) File.Delete(fname);} catch {}
            try {
                System.Runtime.Serialization.DataContractSerializer xms = new System.Runtime.Serialization.DataContractSerializer(typeof(BehaviourFlow));
                using (Stream s = File.Create(fname)) {
                    xms.WriteObject(s, f);
                    s.Close();
                }
            } catch (Exception) {
                return false;
            }
            return true;
        }

    }
}
