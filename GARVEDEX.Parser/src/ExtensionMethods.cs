/*
 * Tests for a case-sensitive substring by measuring how much text removing every occurrence
 * deletes.
 */
using System;

namespace GARVEDEX.Parser
{
	public static class ExtensionMethods
	{
		public static bool ExistsInString(this string strToSearch,string strKeyToLookFor)
		{
			if ((strToSearch.Length - strToSearch.Replace(strKeyToLookFor,String.Empty).Length)/strKeyToLookFor.Length > 0)
				return true;
			return false;
		}
	}
}
