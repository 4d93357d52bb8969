/*
 * Classifies a user-agent string in two ways. IsABot says whether any of a fixed list of keys
 * passes an ExistsInString test against it, and GetBot returns the value paired with the first key
 * that passes. Every key and every returned value comes from a call to b.ax with an integer, made
 * on demand at each check, and nothing is cached between calls. Both methods apply the same two
 * input guards, then test the same 116 keys in the same order, so they agree only while both
 * chains are edited together. Order matters only to GetBot, where the first passing key decides
 * the result.
 */
namespace GARVEDEX.Parser
{
    /// <summary>
    /// Static class with no fields, so the two methods share no state. Neither method depends on
    /// the other having been called first, and they can be called in any order.
    /// </summary>
    public static class Bots
    {

        /// <summary>
        /// Returns true at the first ExistsInString test on ua that succeeds, and false when all of
        /// them fail after the length guards. The result is an OR over every check, so reordering
        /// them changes only how many tests run before a hit, never the answer. A ua that matches
        /// nothing costs 116 b.ax calls and 116 ExistsInString calls, because each key is fetched
        /// anew at its own check.
        /// </summary>
        public static bool IsABot(string ua)
        {
            // Null and empty input return false before any key is fetched, so ExistsInString is
            // never reached with a null ua from this method.
            if (string.IsNullOrEmpty(ua))
                return false;

            // Strings of one to three characters also count as no match, and no key is tested. For
            // example, "abc" (length 3) returns false, while "abcd" (length 4) goes on to the full
            // chain. Every character counts toward the length, including spaces, so four spaces
            // still reach the checks below.
            if (ua.Length <= 3)
                return false;
            
            // First of 116 checks, each of the same shape: fetch a key with b.ax, test ua with
            // ExistsInString and return true on success. Later checks run only when every earlier
            // one has failed. This list must hold the same integers as GetBot's chain, or the two
            // methods can disagree about the same ua, with IsABot true while GetBot returns
            // string.Empty, or the reverse.
            if (ua.ExistsInString(b.ax(1156461373)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461332)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461314)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461412)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461407)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461384)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461475)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461440)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461541)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461509)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460580)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460572)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460659)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460638)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460728)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460690)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460788)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460776)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460747)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460835)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460912)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460909)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460891)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460966)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156460934)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461055)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461016)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461001)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462113)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462082)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462187)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462159)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462241)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462212)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462335)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462273)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462384)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462360)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462344)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462419)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462517)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462484)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462473)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462559)))
                return true;
            
            // The integers passed to b.ax do not rise steadily down the chain; here the sequence
            // drops back to a lower range. The chain order therefore cannot be rebuilt by sorting
            // the numbers. Keep GetBot's copy aligned by matching each integer one by one.
            if (ua.ExistsInString(b.ax(1156461618)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461609)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461577)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461679)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461639)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461754)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461708)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461782)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461763)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461885)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461868)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461832)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461922)))
                return true;
            
            // This integer is also the value GetBot returns when this check succeeds. Changing it
            // here without changing GetBot alters both what matches and what GetBot hands back.
            if (ua.ExistsInString(b.ax(1156462000)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461990)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156461972)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462072)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462042)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462025)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463142)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463127)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463111)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463209)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463283)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463253)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463350)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463316)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463298)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463395)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463365)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463479)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463454)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463510)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463502)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463585)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463556)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462643)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462625)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462609)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462606)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462698)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462664)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462753)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462749)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462843)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462810)))
                return true;
            
            // The checks from here to the end mostly use integers that GetBot returns unchanged on
            // a match. Editing any of them changes GetBot's output as well as the set of strings
            // IsABot accepts.
            if (ua.ExistsInString(b.ax(1156462900)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462905)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462888)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462872)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462856)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462968)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462959)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462941)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156462920)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463014)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463018)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463006)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463093)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463086)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463065)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156463053)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464179)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464162)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464158)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464138)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464250)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464209)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464196)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464200)))
                return true;
            
            if (ua.ExistsInString(b.ax(1156464314)))
                return true;
            
            // Last check. A ua that fails it falls through to the false result below.
            if (ua.ExistsInString(b.ax(1156464277)))
                return true;

            // Reached only when ua has at least four characters and every one of the 116 tests
            // failed.
            return false;
        }


        /// <summary>
        /// Walks the same keys as IsABot in the same order. It returns the b.ax value paired with
        /// the first key whose test succeeds, or string.Empty when the guards reject ua or no key
        /// matches. Checks stop at the first hit, so a ua that would pass two tests gets the value
        /// of the earlier one. Moving a check up or down can therefore change the result even
        /// though IsABot's answer stays the same. A match costs one b.ax call more than the number
        /// of tests run, to fetch the returned value.
        /// </summary>
        public static string GetBot(string ua)
        {
            // Same guard as IsABot, but the rejection value is string.Empty rather than false.
            // Callers can check the result with string.IsNullOrEmpty without a separate null test.
            if (string.IsNullOrEmpty(ua))
                return string.Empty;

            // Example: GetBot("abc") returns string.Empty without calling b.ax, in step with
            // IsABot("abc") returning false.
            if (ua.Length <= 3)
                return string.Empty;
            
            // Most checks here pass one integer to b.ax to fetch the key tested against ua and
            // another to fetch the value returned. The returned text is fetched separately from
            // the text that matched, so each pair of integers must be moved or edited as a unit.
            if (ua.ExistsInString(b.ax(1156461373)))
                return b.ax(1156464260);
            
            if (ua.ExistsInString(b.ax(1156461332)))
                return b.ax(1156464267);
            
            if (ua.ExistsInString(b.ax(1156461314)))
                return b.ax(1156464376);
            
            if (ua.ExistsInString(b.ax(1156461412)))
                return b.ax(1156464360);
            
            // The returned integer equals the tested one here, so the result is the matched key
            // itself. This shape recurs at several later checks and becomes the common case toward
            // the end of the chain.
            if (ua.ExistsInString(b.ax(1156461407)))
                return b.ax(1156461407);
            
            if (ua.ExistsInString(b.ax(1156461384)))
                return b.ax(1156464350);
            
            if (ua.ExistsInString(b.ax(1156461475)))
                return b.ax(1156464323);
            
            if (ua.ExistsInString(b.ax(1156461440)))
                return b.ax(1156464444);
            
            if (ua.ExistsInString(b.ax(1156461541)))
                return b.ax(1156464418);
            
            if (ua.ExistsInString(b.ax(1156461509)))
                return b.ax(1156464407);
            
            if (ua.ExistsInString(b.ax(1156460580)))
                return b.ax(1156464389);
            
            if (ua.ExistsInString(b.ax(1156460572)))
                return b.ax(1156464393);
            
            if (ua.ExistsInString(b.ax(1156460659)))
                return b.ax(1156464506);
            
            if (ua.ExistsInString(b.ax(1156460638)))
                return b.ax(1156464494);
            
            if (ua.ExistsInString(b.ax(1156460728)))
                return b.ax(1156464478);
            
            if (ua.ExistsInString(b.ax(1156460690)))
                return b.ax(1156464460);
            
            if (ua.ExistsInString(b.ax(1156460788)))
                return b.ax(1156464574);
            
            if (ua.ExistsInString(b.ax(1156460776)))
                return b.ax(1156464546);
            
            if (ua.ExistsInString(b.ax(1156460747)))
                return b.ax(1156464529);
            
            if (ua.ExistsInString(b.ax(1156460835)))
                return b.ax(1156464512);
            
            if (ua.ExistsInString(b.ax(1156460912)))
                return b.ax(1156464636);
            
            if (ua.ExistsInString(b.ax(1156460909)))
                return b.ax(1156464609);
            
            if (ua.ExistsInString(b.ax(1156460891)))
                return b.ax(1156464598);
            
            if (ua.ExistsInString(b.ax(1156460966)))
                return b.ax(1156464588);
            
            if (ua.ExistsInString(b.ax(1156460934)))
                return b.ax(1156463665);
            
            if (ua.ExistsInString(b.ax(1156461055)))
                return b.ax(1156463650);
            
            if (ua.ExistsInString(b.ax(1156461016)))
                return b.ax(1156463639);
            
            if (ua.ExistsInString(b.ax(1156461001)))
                return b.ax(1156463642);
            
            if (ua.ExistsInString(b.ax(1156462113)))
                return b.ax(1156463624);
            
            if (ua.ExistsInString(b.ax(1156462082)))
                return b.ax(1156463743);
            
            if (ua.ExistsInString(b.ax(1156462187)))
                return b.ax(1156463715);
            
            if (ua.ExistsInString(b.ax(1156462159)))
                return b.ax(1156463710);
            
            if (ua.ExistsInString(b.ax(1156462241)))
                return b.ax(1156463683);
            
            if (ua.ExistsInString(b.ax(1156462212)))
                return b.ax(1156463805);
            
            if (ua.ExistsInString(b.ax(1156462335)))
                return b.ax(1156463783);
            
            if (ua.ExistsInString(b.ax(1156462273)))
                return b.ax(1156462273);
            
            if (ua.ExistsInString(b.ax(1156462384)))
                return b.ax(1156463761);
            
            if (ua.ExistsInString(b.ax(1156462360)))
                return b.ax(1156463751);
            
            if (ua.ExistsInString(b.ax(1156462344)))
                return b.ax(1156463755);
            
            if (ua.ExistsInString(b.ax(1156462419)))
                return b.ax(1156463871);
            
            if (ua.ExistsInString(b.ax(1156462517)))
                return b.ax(1156463853);
            
            if (ua.ExistsInString(b.ax(1156462484)))
                return b.ax(1156463825);
            
            if (ua.ExistsInString(b.ax(1156462473)))
                return b.ax(1156463809);
            
            if (ua.ExistsInString(b.ax(1156462559)))
                return b.ax(1156463920);
            
            if (ua.ExistsInString(b.ax(1156461618)))
                return b.ax(1156463910);
            
            if (ua.ExistsInString(b.ax(1156461609)))
                return b.ax(1156463889);
            
            if (ua.ExistsInString(b.ax(1156461577)))
                return b.ax(1156463885);
            
            if (ua.ExistsInString(b.ax(1156461679)))
                return b.ax(1156463987);
            
            if (ua.ExistsInString(b.ax(1156461639)))
                return b.ax(1156463983);
            
            if (ua.ExistsInString(b.ax(1156461754)))
                return b.ax(1156463965);
            
            if (ua.ExistsInString(b.ax(1156461708)))
                return b.ax(1156463948);
            
            if (ua.ExistsInString(b.ax(1156461782)))
                return b.ax(1156464051);
            
            if (ua.ExistsInString(b.ax(1156461763)))
                return b.ax(1156464032);
            
            if (ua.ExistsInString(b.ax(1156461885)))
                return b.ax(1156464022);
            
            if (ua.ExistsInString(b.ax(1156461868)))
                return b.ax(1156464026);
            
            if (ua.ExistsInString(b.ax(1156461832)))
                return b.ax(1156464009);
            
            if (ua.ExistsInString(b.ax(1156461922)))
                return b.ax(1156464120);
            
            // Two checks in a row that return their own keys. When ua passes both, the one earlier
            // in the chain decides the result, since the later check is never reached.
            if (ua.ExistsInString(b.ax(1156462000)))
                return b.ax(1156462000);
            
            if (ua.ExistsInString(b.ax(1156461990)))
                return b.ax(1156461990);
            
            if (ua.ExistsInString(b.ax(1156461972)))
                return b.ax(1156464111);
            
            if (ua.ExistsInString(b.ax(1156462072)))
                return b.ax(1156464078);
            
            if (ua.ExistsInString(b.ax(1156462042)))
                return b.ax(1156462042);
            
            if (ua.ExistsInString(b.ax(1156462025)))
                return b.ax(1156462025);
            
            // The returned integers from here on fall in a lower range than the keys they pair
            // with. This is another sign that each returned value comes from its own b.ax call,
            // independent of the key tested.
            if (ua.ExistsInString(b.ax(1156463142)))
                return b.ax(1156457022);
            
            if (ua.ExistsInString(b.ax(1156463127)))
                return b.ax(1156457004);
            
            if (ua.ExistsInString(b.ax(1156463111)))
                return b.ax(1156456976);
            
            if (ua.ExistsInString(b.ax(1156463209)))
                return b.ax(1156456962);
            
            if (ua.ExistsInString(b.ax(1156463283)))
                return b.ax(1156457058);
            
            if (ua.ExistsInString(b.ax(1156463253)))
                return b.ax(1156457040);
            
            if (ua.ExistsInString(b.ax(1156463350)))
                return b.ax(1156457029);
            
            if (ua.ExistsInString(b.ax(1156463316)))
                return b.ax(1156457143);
            
            if (ua.ExistsInString(b.ax(1156463298)))
                return b.ax(1156457125);
            
            if (ua.ExistsInString(b.ax(1156463395)))
                return b.ax(1156457109);
            
            if (ua.ExistsInString(b.ax(1156463365)))
                return b.ax(1156463365);
            
            if (ua.ExistsInString(b.ax(1156463479)))
                return b.ax(1156457114);
            
            if (ua.ExistsInString(b.ax(1156463454)))
                return b.ax(1156457098);
            
            if (ua.ExistsInString(b.ax(1156463510)))
                return b.ax(1156457199);
            
            if (ua.ExistsInString(b.ax(1156463502)))
                return b.ax(1156457182);
            
            if (ua.ExistsInString(b.ax(1156463585)))
                return b.ax(1156457161);
            
            if (ua.ExistsInString(b.ax(1156463556)))
                return b.ax(1156457272);
            
            if (ua.ExistsInString(b.ax(1156462643)))
                return b.ax(1156462643);
            
            if (ua.ExistsInString(b.ax(1156462625)))
                return b.ax(1156457260);
            
            if (ua.ExistsInString(b.ax(1156462609)))
                return b.ax(1156457232);
            
            if (ua.ExistsInString(b.ax(1156462606)))
                return b.ax(1156457217);
            
            if (ua.ExistsInString(b.ax(1156462698)))
                return b.ax(1156457340);
            
            if (ua.ExistsInString(b.ax(1156462664)))
                return b.ax(1156457325);
            
            if (ua.ExistsInString(b.ax(1156462753)))
                return b.ax(1156457311);
            
            if (ua.ExistsInString(b.ax(1156462749)))
                return b.ax(1156457295);
            
            if (ua.ExistsInString(b.ax(1156462843)))
                return b.ax(1156457401);
            
            // From this check through the end of the chain, all but two pairs return their own
            // key. A new entry placed here should follow whichever shape the result needs, not the
            // surrounding pattern.
            if (ua.ExistsInString(b.ax(1156462810)))
                return b.ax(1156462810);
            
            if (ua.ExistsInString(b.ax(1156462900)))
                return b.ax(1156462900);
            
            if (ua.ExistsInString(b.ax(1156462905)))
                return b.ax(1156462905);
            
            if (ua.ExistsInString(b.ax(1156462888)))
                return b.ax(1156462888);
            
            if (ua.ExistsInString(b.ax(1156462872)))
                return b.ax(1156462872);
            
            if (ua.ExistsInString(b.ax(1156462856)))
                return b.ax(1156462856);
            
            if (ua.ExistsInString(b.ax(1156462968)))
                return b.ax(1156462968);
            
            if (ua.ExistsInString(b.ax(1156462959)))
                return b.ax(1156462959);
            
            if (ua.ExistsInString(b.ax(1156462941)))
                return b.ax(1156462941);
            
            if (ua.ExistsInString(b.ax(1156462920)))
                return b.ax(1156462920);
            
            if (ua.ExistsInString(b.ax(1156463014)))
                return b.ax(1156463014);
            
            if (ua.ExistsInString(b.ax(1156463018)))
                return b.ax(1156463018);
            
            if (ua.ExistsInString(b.ax(1156463006)))
                return b.ax(1156463006);
            
            if (ua.ExistsInString(b.ax(1156463093)))
                return b.ax(1156463093);
            
            if (ua.ExistsInString(b.ax(1156463086)))
                return b.ax(1156463086);
            
            if (ua.ExistsInString(b.ax(1156463065)))
                return b.ax(1156463065);
            
            if (ua.ExistsInString(b.ax(1156463053)))
                return b.ax(1156463053);
            
            if (ua.ExistsInString(b.ax(1156464179)))
                return b.ax(1156464179);
            
            // One of the two pairs in the closing run whose returned integer differs from the
            // tested one. Keep both integers together when moving it.
            if (ua.ExistsInString(b.ax(1156464162)))
                return b.ax(1156457387);
            
            if (ua.ExistsInString(b.ax(1156464158)))
                return b.ax(1156457348);
            
            if (ua.ExistsInString(b.ax(1156464138)))
                return b.ax(1156464138);
            
            if (ua.ExistsInString(b.ax(1156464250)))
                return b.ax(1156464250);
            
            if (ua.ExistsInString(b.ax(1156464209)))
                return b.ax(1156464209);
            
            if (ua.ExistsInString(b.ax(1156464196)))
                return b.ax(1156464196);
            
            if (ua.ExistsInString(b.ax(1156464200)))
                return b.ax(1156464200);
            
            if (ua.ExistsInString(b.ax(1156464314)))
                return b.ax(1156464314);
            
            // Last pair, mirroring IsABot's final check. A ua that fails it falls through to
            // string.Empty below.
            if (ua.ExistsInString(b.ax(1156464277)))
                return b.ax(1156464277);

            // Reached only after all 116 tests fail. Callers get the same empty value as for null,
            // empty or too-short input, so the result alone cannot tell these cases apart.
            return string.Empty;
        }
    }
}
