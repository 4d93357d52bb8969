using System;
using GARVEDEX.Parser;
using System.Windows.Forms;

/// <summary>
/// Settings for one filter. Every field is public and has no checks, so consumers must handle null
/// SearchText, SecondaryText and Pattern.
/// </summary>
public sealed class FilterCriteria
{
    public string SearchText;      // request text, used when IsNegated is set
    public string SecondaryText;   // IP address prefix, used when IsInverted is set
    public DateTime Timestamp;     // date, used when IsCaseSensitive is set
    public CompareOperator Mode;   // how the line's date compares with Timestamp
    public string Source;          // referrer, used when IsExact is set
    public string Pattern;
    public bool IsCaseSensitive;
    public bool IsNegated;
    public bool IsInverted;
    public bool IsExact;
    public bool IsRegex;
    public bool IsDescending;
    public bool IsDistinct;
    public bool IsSelected;
    /// <summary>
    /// Active (search downward) by default. Every other flag starts false and Mode starts as Equal.
    /// </summary>
    public bool IsActive = true;
    public FilterCriteria()
    {
        SearchText = null;
        SecondaryText = null;
        Pattern = null;
        IsExact = false;
        IsCaseSensitive = false;
        IsNegated = false;
        IsRegex = false;
        IsDistinct = false;
        IsDescending = false;
        IsInverted = false;
        IsSelected = false;
        Mode = CompareOperator.Equal;
    }
}
