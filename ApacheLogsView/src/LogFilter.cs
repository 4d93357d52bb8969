/*
 * Narrows the form's current report lines to those whose fields match given text, with one static
 * method per field or pair of fields. Each method takes the lines from GetReportLines and shows
 * the AppStarting cursor while scanning, resetting it to Default in a finally block. It reports
 * each failure through ShowError via Invoke: no lines, an exception during the scan, or no match.
 * On success it returns true and hands back the matching lines in their original order through l,
 * and on every failure l stays null. The flag b turns on de-duplication by each line's
 * UniqueTuple.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public static class LogFilter
{
    public static bool FilterByIpAddress(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        // l is cleared first, so every false return, including those inside try and catch, leaves
        // the caller holding null.
        l = null;
        // The list is read once and the loop walks it directly, so it must not change during the
        // scan; if it does, foreach throws and the catch below ends the filter.
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        // A null list is reported before the cursor is changed, so this early return needs no
        // cursor reset.
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        // queryDict acts only as a set of UniqueTuple values already taken; the stored value 1 is
        // never read.
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            // Invoke runs SetCursor on the form's UI thread and waits for it, so the wait cursor
            // is showing before the loop starts.
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in  curLogLines)
            {
                if (b)
                {
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.ipaddr.StartsWith(s))
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    // Without b, every matching line is kept in list order, duplicates included.
                    if (ll.ipaddr.StartsWith(s))
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
            catch (Exception e)
            {
                // The stack trace goes to the debug log, while the user sees the exception message
                // appended to localized text.
                GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
                f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());

                // Returning here still runs the finally block, so the cursor is reset before the
                // caller sees false.
                return false;
            }
            finally
            {
                // Runs after success, exception and early return alike, restoring the Default
                // cursor.
                f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
            }

        // An empty result counts as failure: the user is told through ShowError and l stays null,
        // so callers never receive an empty list.
        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        l = ret;
        return true;
    }

    /// <summary>
    /// Same flow as FilterByIpAddress, but the whole User must equal s, ignoring case under the
    /// invariant culture; "Admin" matches "admin" but not "admin2".
    /// </summary>
    public static bool FilterByUser(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {

                    // With b set, only the first matching line in list order is returned among
                    // lines that share a UniqueTuple.
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.User.Equals(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.User.Equals(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            // Any exception thrown while scanning ends the whole filter here, and the lines
            // already collected in ret are dropped.
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());

            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }

        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        l = ret;
        return true;
    }

    /// <summary>
    /// Both conditions must hold: ipaddr starts with s0 and s1 occurs anywhere in request. IndexOf
    /// without a comparison argument is case-sensitive under the current culture, and an empty s1
    /// is found at index 0, so s1 = "" reduces this to the address test alone.
    /// </summary>
    public static bool FilterByIpAddressAndRequest(MainForm f, bool b, string s0, string s1, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {
                    
                    // The && operators short-circuit from left to right, so request is searched
                    // only for lines whose tuple is new and whose address already matched.
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.ipaddr.StartsWith(s0) && ll.request.IndexOf(s1)>=0)
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.ipaddr.StartsWith(s0) && ll.request.IndexOf(s1) >= 0)
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            // Restores the cursor even when the scan threw, before the empty-result check below
            // can show its message.
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }
        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        l = ret;
        return true;
    }

    /// <summary>
    /// Keeps lines whose request contains s anywhere; the test &gt; -1 here and &gt;= 0 elsewhere
    /// are the same. For s = "/img/", both "GET /img/a.png" and "GET /x/img/b" match.
    /// </summary>
    public static bool FilterByRequest(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {
                    
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.request.IndexOf(s) > -1)
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.request.IndexOf(s) > -1)
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }
        // Reached only after a scan without exceptions; zero matches is reported separately from
        // an error.
        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        l = ret;
        return true;
    }

    /// <summary>
    /// Both substrings must occur, s0 within request and s1 within useragent, each case-sensitive
    /// under the current culture.
    /// </summary>
    public static bool FilterByRequestAndUserAgent(MainForm f, bool b, string s0, string s1, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {

                    // The tuple test runs first, so a line whose tuple is already taken is skipped
                    // without any string search.
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.request.IndexOf(s0) > -1 && ll.useragent.IndexOf(s1) >-1 )
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.request.IndexOf(s0) > -1 && ll.useragent.IndexOf(s1) > -1)
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }

        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        l = ret;
        return true;
    }

    public static bool FilterByReferrer(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {

                    // The null test comes before StartsWith, so lines without a referrer are
                    // skipped rather than compared; they never match, even when s is empty.
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.referrer!=null && ll.referrer.StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.referrer!=null && ll.referrer.StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }

        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }

        l = ret;
        return true;
    }


    /// <summary>
    /// Unlike the other filters, the cursor is set before GetReportLines is called and the null
    /// check sits inside try. The no-lines message therefore appears under the wait cursor, the
    /// finally block resets the cursor, and an exception from GetReportLines itself is caught and
    /// shown like a scan failure.
    /// </summary>
    public static bool FilterByCountry(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
            if (curLogLines == null)
            {
                f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
                // This return passes through finally, which restores the Default cursor.
                return false;
            }

            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {
                    
                    // Country is compared by prefix with case ignored, so s = "ger" matches a
                    // Country of "Germany".
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.Country.StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.Country.StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }

        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        l = ret;
        return true;
    }

    /// <summary>
    /// Country must start with s0 with case ignored, while request must contain s1 with case kept.
    /// So s0 = "us" matches "US", but s1 = "get" does not match a request that only contains "GET".
    /// </summary>
    public static bool FilterByCountryAndRequest(MainForm f, bool b, string s0,string s1, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {
                    
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.Country.StartsWith(s0, StringComparison.InvariantCultureIgnoreCase) && ll.request.IndexOf(s1)>=0)
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.Country.StartsWith(s0,StringComparison.InvariantCultureIgnoreCase) && ll.request.IndexOf(s1) >= 0)
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }
        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        l = ret;
        return true;
    }

    /// <summary>
    /// Keeps lines whose useragent starts with s, case-sensitively under the current culture; lines
    /// with a null useragent are skipped before StartsWith is called.
    /// </summary>
    public static bool FilterByUserAgent(MainForm f, bool b, string s, out List<GARVEDEX.Parser.LogLine> l)
    {
        l = null;
        List<GARVEDEX.Parser.LogLine> curLogLines = f.GetReportLines();
        if (curLogLines == null)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString126(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        Dictionary<string, int> queryDict = new Dictionary<string, int>();
        List<GARVEDEX.Parser.LogLine> ret = new List<GARVEDEX.Parser.LogLine>();
        try
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.AppStarting);
            foreach (GARVEDEX.Parser.LogLine ll in curLogLines)
            {
                if (b)
                {
                    
                    // Without a comparison argument, s = "mozilla" does not match a user agent
                    // that begins with "Mozilla".
                    if (!queryDict.ContainsKey(ll.UniqueTuple) && ll.useragent!=null && ll.useragent.StartsWith(s))
                    {
                        ret.Add(ll);
                        queryDict.Add(ll.UniqueTuple, 1);
                    }
                }
                else
                {
                    if (ll.useragent != null && ll.useragent.StartsWith(s))
                    {
                        ret.Add(ll);
                    }
                }
            }
        }
        catch (Exception e)
        {
            GARVEDEX.Common.Debug.Error("Exception occcurred: " + e.StackTrace);
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString095() + ResourceStrings.ResolveString(-1626725510) + e.Message, LocalizedResources.ResourceString098());
            
            return false;
        }
        finally
        {
            f.Invoke(new MainForm.CursorHandler(f.SetCursor), Cursors.Default);
        }

        if (ret.Count == 0)
        {
            f.Invoke(new MainForm.GraphInvoker(f.ShowError), LocalizedResources.ResourceString129(), ResourceStrings.ResolveString(-1626720142));
            return false;
        }
        
        // ret is a list built by this call, so the caller can add or remove entries without
        // changing the list that GetReportLines returned.
        l = ret;
        return true;
    }
}
