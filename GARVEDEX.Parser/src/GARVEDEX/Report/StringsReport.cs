namespace GARVEDEX.Report
{
    /// <summary>Messages of the report and file code.</summary>
    public static class StringsReport
    {
        public static string FileNotFound()
        {
            return "File not found.";
        }
    }
}
