/*
 * Process-wide list of timestamped messages. A single instance, created by the static constructor,
 * appends each line under a lock on its list and empties the list once it holds more than 200
 * entries.
 */
using System;
using System.Collections.Generic;

public sealed class Logger {
    private static Logger instance;
    private List<string> entries;

    static Logger() {
        Logger.instance = new Logger();
    }

    private Logger() {
        this.entries = new List<string>();
    }

    public static Logger GetInstance() {
        return Logger.instance;
    }

    public void Log(string e) {
        lock (this.entries) {
            // The count is checked before adding, so the list reaches 201 entries before the next
            // call clears it.
            if (this.entries.Count > 200) {
                this.entries.Clear();
            }
            this.entries.Add(DateTime.Now.ToString(ResourceStrings.ResolveString(-1626699174)) + ResourceStrings.ResolveString(-1626728604) + e);
        }
    }

    public List<string> GetEntries() {
        // Returns the live list, so readers must lock it the way Log does.
        return this.entries;
    }
}
