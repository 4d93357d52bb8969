using System;
using GARVEDEX.Parser;
using System.Windows.Forms;

/// <summary>
/// Settings for one filter. Every field is public and has no checks, so consumers must handle null
/// SearchText, SecondaryText and Pattern.
/// </summary>
public sealed class FilterCriteria
{
    public string SearchText;
    public string SecondaryText;
    public DateTime Timestamp;
    public CompareOperator Mode;
    public string Source;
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
    /// Active by default. Every other flag starts false and Mode starts as Equal.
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
