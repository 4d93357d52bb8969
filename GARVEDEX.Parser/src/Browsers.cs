/*
 * Turns raw HTTP user-agent strings into short display labels and sorts them into desktop or
 * mobile. Every test is a case-sensitive substring check through ExistsInString. The tests run as
 * an ordered if/else chain where the first match wins, so the order of the branches decides the
 * label. DetermineUserAgent and DetermineDesktopBrowser rewrite the caller's string in place
 * through the ref parameter and report success as a bool. MobileBrowser does the same for mobile
 * markers only, while DesktopVsMobile leaves the string untouched and returns a numeric class.
 */
using System;

namespace GARVEDEX.Parser
{
	public static class Browsers
	{
		public static string _desktop;
		public static string _mobile;

        /// <summary>
        /// Replaces useragent with a label and returns true for any non-empty input, falling back
        /// to "Unknown" when no marker is found, so a true result does not mean the agent was
        /// recognised. Null or empty input returns false and leaves the variable unchanged.
        /// </summary>
        public static bool DetermineUserAgent(ref string useragent)
        {
            if (String.IsNullOrEmpty(useragent))
                return false;

            // Googlebot-News is tested before Googlebot because every string holding the first
            // also holds the second; swapping them would label news crawlers as plain Googlebot.
            if (useragent.ExistsInString("Twitterbot"))
                useragent = "Twitter bot";
            else if (useragent.ExistsInString("Googlebot-News"))
                useragent = "Google News Bot";
            else if (useragent.ExistsInString("Googlebot"))
            {
                // Inside the Googlebot branch the device markers refine the label, e.g. a string
                // with "Googlebot" and "Mobile" but neither "iPhone" nor "Android" becomes "Google
                // Mobile Web Crawler".
                if (useragent.ExistsInString("iPhone"))
                    useragent = "Google Web Crawler (iPhone)";
                else if (useragent.ExistsInString("Android"))
                    useragent = "Google Web Crawler (Android)";
                else if (useragent.ExistsInString("Mobile"))
                    useragent = "Google Mobile Web Crawler";
                else
                    useragent = "Googlebot";
            }
            else if (useragent.ExistsInString("Trident"))
                useragent = "IE";
            else if (useragent.ExistsInString("Edge"))
                useragent = "IE";
            else if (useragent.ExistsInString("MSIE"))
            {
                // Windows Phone outranks every version marker; otherwise a version token picks
                // IE9, IE10 or IE11, e.g. "MSIE 10.0; Windows NT 6.1" with no Trident text yields
                // "IE10", and anything else is plain "IE".
                if (useragent.ExistsInString("Windows Phone"))
                    useragent = "IE Mobile";
                else if (useragent.ExistsInString("Trident/5"))
                    useragent = "IE9";
                else if (useragent.ExistsInString("Trident/6"))
                    useragent = "IE10";
                else if (useragent.ExistsInString("Trident/7"))
                    useragent = "IE11";
                else if (useragent.ExistsInString("MSIE 9"))
                    useragent = "IE9";
                else if (useragent.ExistsInString("MSIE 10"))
                    useragent = "IE10";
                else if (useragent.ExistsInString("MSIE 11"))
                    useragent = "IE11";
                else
                    useragent = "IE";
            }
            else if (useragent.ExistsInString("Safari"))
            {
                // Any string containing "Safari" lands here even if it also names Chrome or
                // Firefox, because those branches come later; iPhone or Android text inside it
                // wins over the plain Safari label.
                if (useragent.ExistsInString("iPhone"))
                    useragent = "iOS/iPhone";
                else if (useragent.ExistsInString("Android"))
                    useragent = "Android";
                else
                    useragent = "Safari";
            }
            else if (useragent.ExistsInString("Googlebot-Mobile"))
                useragent = "Googlebot-Mobile";
            else if (useragent.ExistsInString("Android"))
                useragent = "Android";
            else if (useragent.ExistsInString("Kindle"))
                useragent = "Kindle";
            else if (useragent.ExistsInString("UCWEB"))
                useragent = "UCWEB";
            else if (useragent.ExistsInString("nettv"))
                useragent = "nettv";
            else if (useragent.ExistsInString("Firefox"))
                useragent = "Firefox";
            else if (useragent.ExistsInString("Chrome"))
                useragent = "Chrome";
            else if (useragent.ExistsInString("Nook Browser"))
                useragent = "Nook Browser";
            else if (useragent.ExistsInString("Nook"))
                useragent = "Nook Browser";
            else if (useragent.ExistsInString("Latte"))
            {
                // Latte agents are split by the first vendor name found in this order, e.g. a
                // string with "Latte", "Alcatel" and "Samsung" gives "Alcatel Latte".
                if (useragent.ExistsInString("Sagem"))
                    useragent = "Sagem Latte";
                else if (useragent.ExistsInString("Alcatel"))
                    useragent = "Alcatel Latte";
                else if (useragent.ExistsInString("Sharp"))
                    useragent = "Sharp Latte";
                else if (useragent.ExistsInString("Philips"))
                    useragent = "Philips Latte";
                else if (useragent.ExistsInString("Samsung"))
                    useragent = "Samsung Latte";
                else
                    useragent = "Latte";
            }
            else
                useragent = "Unknown";

            return true;
        }
        /// <summary>
        /// Runs the same chain as DetermineUserAgent without the mobile-device and Latte branches.
        /// Unlike it, an unmatched non-empty string is cleared to empty and false is returned, so
        /// true here means a known label was assigned. Safari strings can still come back as
        /// "iOS/iPhone" or "Android".
        /// </summary>
        public static bool DetermineDesktopBrowser(ref string useragent)
        {
            if (String.IsNullOrEmpty(useragent))
                return false;

            if (useragent.ExistsInString("Twitterbot"))
                useragent = "Twitter bot";
            else if (useragent.ExistsInString("Googlebot-News"))
                useragent = "Google News Bot";
            else if (useragent.ExistsInString("Googlebot"))
            {
                if (useragent.ExistsInString("iPhone"))
                    useragent = "Google Web Crawler (iPhone)";
                else if (useragent.ExistsInString("Android"))
                    useragent = "Google Web Crawler (Android)";
                else if (useragent.ExistsInString("Mobile"))
                    useragent = "Google Mobile Web Crawler";
                else
                    useragent = "Googlebot";
            }
            else if (useragent.ExistsInString("Trident"))
                useragent = "IE";
            else if (useragent.ExistsInString("Edge"))
                useragent = "IE";
            else if (useragent.ExistsInString("MSIE"))
            {
                if (useragent.ExistsInString("Windows Phone"))
                    useragent = "IE Mobile";
                else if (useragent.ExistsInString("Trident/5"))
                    useragent = "IE9";
                else if (useragent.ExistsInString("Trident/6"))
                    useragent = "IE10";
                else if (useragent.ExistsInString("Trident/7"))
                    useragent = "IE11";
                else if (useragent.ExistsInString("MSIE 9"))
                    useragent = "IE9";
                else if (useragent.ExistsInString("MSIE 10"))
                    useragent = "IE10";
                else if (useragent.ExistsInString("MSIE 11"))
                    useragent = "IE11";
                else
                    useragent = "IE";
            }
            else if (useragent.ExistsInString("Safari"))
            {
                if (useragent.ExistsInString("iPhone"))
                    useragent = "iOS/iPhone";
                else if (useragent.ExistsInString("Android"))
                    useragent = "Android";
                else
                    useragent = "Safari";
            }
            else if (useragent.ExistsInString("Firefox"))
                useragent = "Firefox";
            else if (useragent.ExistsInString("Chrome"))
                useragent = "Chrome";
            else if (useragent.ExistsInString("Nook Browser"))
                useragent = "Nook Browser";
            else if (useragent.ExistsInString("Nook"))
                useragent = "Nook Browser";
            else
            {
                // Because the string is cleared on failure, the caller cannot fall back to the raw
                // agent text after a false result.
                useragent = string.Empty;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Classifies without modifying the argument: 2 for null, 1 when a mobile marker is
        /// present, 0 when only a desktop marker is present, and 4 when nothing matches. The empty
        /// string also gives 4, since it contains no key.
        /// </summary>
        public static byte DesktopVsMobile(ref string useragent)
        {
            if (useragent == null)
                return 2;

            // All mobile markers are tested before any desktop marker, so a string containing
            // "Android" as well as "Linux" or "Safari" returns 1, not 0.
            if (useragent.ExistsInString("Googlebot-Mobile"))
                return 1;
            if (useragent.ExistsInString("Android"))
                return 1;
            if (useragent.ExistsInString("nettv"))
                return 1;
            if (useragent.ExistsInString("Opera Mini"))
                return 1;
            if (useragent.ExistsInString("Opera/9.80"))
                return 1;
            if (useragent.ExistsInString("Object Browser"))
                return 1;
            if (useragent.ExistsInString("Obigo"))
                return 1;
            if (useragent.ExistsInString("Kindle"))
                return 1;
            if (useragent.ExistsInString("Browser 645x"))
                return 1;
            if (useragent.ExistsInString("UCWEB"))
                return 1;
            if (useragent.ExistsInString("Maxthon"))
                return 1;
            if (useragent.ExistsInString("J2ME/MIDP"))
                return 1;
            if (useragent.ExistsInString("Silk"))
                return 1;
            // The desktop markers are reached only when none of the mobile markers above appeared.
            if (useragent.ExistsInString("MSIE"))
                return 0;
            if (useragent.ExistsInString("Linux"))
                return 0;
            if (useragent.ExistsInString("Googlebot"))
                return 0;
            if (useragent.ExistsInString("Safari"))
                return 0;
            if (useragent.ExistsInString("Firefox"))
                return 0;
            if (useragent.ExistsInString("Chrome"))
                return 0;
            if (useragent.ExistsInString("Nook Browser"))
                return 0;
            if (useragent.ExistsInString("Nook"))
                return 0;
            return 4;
        }
        /// <summary>
        /// Returns true and replaces useragent with a mobile label only when one of the listed
        /// markers is found. On no match, or on null input, it returns false and the caller's
        /// string keeps its original text.
        /// </summary>
        public static bool MobileBrowser(ref string useragent)
        {
            if (useragent == null)
                return false;
            // nettv is checked first, so a TV agent that also carries Android text is labelled
            // nettv.
            if (useragent.ExistsInString("nettv"))
                useragent = "nettv";
            else if (useragent.ExistsInString("Googlebot-Mobile")) // must go before android
                useragent = "Googlebot-Mobile";
            else if (useragent.ExistsInString("Android"))
                useragent = "Android";
            else if (useragent.ExistsInString("BlackBerry"))
                useragent = "BlackBerry";
            else if (useragent.ExistsInString("Opera Mini"))
                useragent = "Opera Mini";
            else if (useragent.ExistsInString("Object Browser"))
                useragent = "Object browser";
            else if (useragent.ExistsInString("Obigo"))
                useragent = "Obigo";
            else if (useragent.ExistsInString("Maxthon"))
                useragent = "Maxthon (probably mobile)";
            else if (useragent.ExistsInString("J2ME/MIDP"))
                useragent = "J2ME/MIDP browser";
            else if (useragent.ExistsInString("Silk"))
                useragent = "Silk Browser";
            else if (useragent.ExistsInString("Kindle"))
                useragent = "Kindle";
            else if (useragent.ExistsInString("Browser 645x"))
                useragent = "Browser 645x";
            else if (useragent.ExistsInString("UCWEB"))
                useragent = "UC Web";
            else if (useragent.ExistsInString("Opera/9.80"))
                useragent = "Opera Mini";
            else
                return false;
            return true;
        }
    }
}
