/*
 * Builds, at construction, a fixed string-to-string table in the public countryRegion dictionary,
 * with 102 entries whose keys and values all come from b.ax calls. Many keys share one of a small
 * set of value arguments, so the table groups keys under a few values. A few entries use the same
 * argument for key and value. Nothing is looked up in this class; it only fills the dictionary.
 */
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
    /// <summary>
    /// Each instance builds its own dictionary, so constructing it again repeats every Add call.
    /// The field is public and mutable, so code holding an instance can change the table after
    /// construction.
    /// </summary>
    public class RegionList
    {
        /// <summary>
        /// Created without a comparer, so keys use the default case-sensitive ordinal string
        /// comparison and a key in a different case misses. The indexer throws KeyNotFoundException
        /// for an absent key, while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> countryRegion;

        public RegionList()
        {
            // Adding a pair means one more Add line. Reuse an existing value argument to put the
            // key into an existing group, and check that the key is not already in the table.
            this.countryRegion = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a repeated key, so every key string must
            // be distinct or the constructor fails; values may repeat freely. This entry uses one
            // b.ax argument for both key and value.
            countryRegion.Add(b.ax(1156458291), b.ax(1156458291));
            // Lookups do not depend on the order of these lines, and Dictionary does not promise
            // to enumerate entries in insertion order.
            countryRegion.Add(b.ax(1156457511), b.ax(1156451696));
            // Key and value share one argument, and that same argument is the value for many keys
            // below, so this value is also reachable through its own key.
            countryRegion.Add(b.ax(1156457497), b.ax(1156457497));
            countryRegion.Add(b.ax(1156454387), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457486), b.ax(1156451696));
            countryRegion.Add(b.ax(1156454369), b.ax(1156451696));
            countryRegion.Add(b.ax(1156454355), b.ax(1156451683));
            countryRegion.Add(b.ax(1156453429), b.ax(1156451683));
            countryRegion.Add(b.ax(1156457569), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457543), b.ax(1156457497));
            countryRegion.Add(b.ax(1156453412), b.ax(1156457497));
            countryRegion.Add(b.ax(1156453407), b.ax(1156451679));
            countryRegion.Add(b.ax(1156457559), b.ax(1156451683));
            countryRegion.Add(b.ax(1156453501), b.ax(1156451683));
            countryRegion.Add(b.ax(1156457653), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457659), b.ax(1156451696));
            countryRegion.Add(b.ax(1156453482), b.ax(1156451683));
            countryRegion.Add(b.ax(1156453470), b.ax(1156457497));
            countryRegion.Add(b.ax(1156453455), b.ax(1156457497));
            countryRegion.Add(b.ax(1156451660), b.ax(1156451683));
            countryRegion.Add(b.ax(1156453523), b.ax(1156451696));
            countryRegion.Add(b.ax(1156457643), b.ax(1156457497));
            countryRegion.Add(b.ax(1156453516), b.ax(1156451679));
            countryRegion.Add(b.ax(1156457625), b.ax(1156457497));
            countryRegion.Add(b.ax(1156453631), b.ax(1156451696));
            countryRegion.Add(b.ax(1156453613), b.ax(1156451679));
            countryRegion.Add(b.ax(1156453587), b.ax(1156451679));
            countryRegion.Add(b.ax(1156453575), b.ax(1156451683));
            countryRegion.Add(b.ax(1156457608), b.ax(1156451683));
            // Only this entry and one later entry use this value argument.
            countryRegion.Add(b.ax(1156457725), b.ax(1156451772));
            countryRegion.Add(b.ax(1156457698), b.ax(1156451683));
            countryRegion.Add(b.ax(1156457686), b.ax(1156451696));
            countryRegion.Add(b.ax(1156454921), b.ax(1156451683));
            countryRegion.Add(b.ax(1156455032), b.ax(1156451683));
            countryRegion.Add(b.ax(1156455017), b.ax(1156451683));
            countryRegion.Add(b.ax(1156457690), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457679), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457764), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457770), b.ax(1156457497));
            countryRegion.Add(b.ax(1156455083), b.ax(1156451683));
            countryRegion.Add(b.ax(1156455066), b.ax(1156451683));
            countryRegion.Add(b.ax(1156455155), b.ax(1156451679));
            countryRegion.Add(b.ax(1156455127), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457752), b.ax(1156451679));
            countryRegion.Add(b.ax(1156457740), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457840), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457830), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457835), b.ax(1156457497));
            countryRegion.Add(b.ax(1156455399), b.ax(1156451679));
            countryRegion.Add(b.ax(1156457792), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457910), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457915), b.ax(1156451696));
            countryRegion.Add(b.ax(1156457899), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457881), b.ax(1156451696));
            countryRegion.Add(b.ax(1156457865), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457983), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457964), b.ax(1156451696));
            countryRegion.Add(b.ax(1156457936), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457926), b.ax(1156457497));
            countryRegion.Add(b.ax(1156457930), b.ax(1156451696));
            countryRegion.Add(b.ax(1156454886), b.ax(1156451696));
            countryRegion.Add(b.ax(1156454859), b.ax(1156451696));
            countryRegion.Add(b.ax(1156455980), b.ax(1156451696));
            countryRegion.Add(b.ax(1156459070), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459054), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459039), b.ax(1156457497));
            countryRegion.Add(b.ax(1156456166), b.ax(1156451679));
            countryRegion.Add(b.ax(1156459020), b.ax(1156451679));
            countryRegion.Add(b.ax(1156456260), b.ax(1156451679));
            countryRegion.Add(b.ax(1156455446), b.ax(1156451683));
            countryRegion.Add(b.ax(1156459122), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459106), b.ax(1156457497));
            countryRegion.Add(b.ax(1156456155), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459094), b.ax(1156451679));
            countryRegion.Add(b.ax(1156455493), b.ax(1156451679));
            countryRegion.Add(b.ax(1156459076), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459190), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459195), b.ax(1156451696));
            countryRegion.Add(b.ax(1156455714), b.ax(1156451683));
            countryRegion.Add(b.ax(1156455657), b.ax(1156451683));
            countryRegion.Add(b.ax(1156459157), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459162), b.ax(1156457497));
            countryRegion.Add(b.ax(1156455708), b.ax(1156451696));
            countryRegion.Add(b.ax(1156455821), b.ax(1156451696));
            countryRegion.Add(b.ax(1156459145), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459263), b.ax(1156457497));
            countryRegion.Add(b.ax(1156455911), b.ax(1156451679));
            countryRegion.Add(b.ax(1156459244), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459217), b.ax(1156451696));
            countryRegion.Add(b.ax(1156448781), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459201), b.ax(1156451696));
            countryRegion.Add(b.ax(1156449095), b.ax(1156451696));
            countryRegion.Add(b.ax(1156459319), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459300), b.ax(1156451696));
            countryRegion.Add(b.ax(1156459305), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459295), b.ax(1156451772));
            countryRegion.Add(b.ax(1156459275), b.ax(1156451683));
            countryRegion.Add(b.ax(1156459387), b.ax(1156457497));
            countryRegion.Add(b.ax(1156459359), b.ax(1156451679));
            countryRegion.Add(b.ax(1156448584), b.ax(1156451679));
            // The last two entries each map a key to itself, and neither value argument is shared
            // with any other entry.
            countryRegion.Add(b.ax(1156459338), b.ax(1156459338));
            countryRegion.Add(b.ax(1156459424), b.ax(1156459424));
        }
    }
}
