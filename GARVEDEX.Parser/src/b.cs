namespace GARVEDEX.Parser
{
    /// <summary>
    /// The parser's hidden-string table is not in the tree and is not decoded: each number is
    /// returned as its own text (one distinct string per number, never null).
    /// </summary>
    internal static class b
    {
        internal static string ax(int n)
        {
            return n.ToString();
        }
    }
}
