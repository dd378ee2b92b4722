using System.Collections.Generic;

namespace Headbang
{
	public class StringTokenizer
	{
		/// <summary>
		/// Splits sText at cDelimiter; empty fields are kept only when bKeepEmpty is true.
		/// </summary>
		public List<string> Split(string sText, char cDelimiter, bool bKeepEmpty)
		{
			List<string> lstFields = new List<string>();
			foreach (string sField in sText.Split(cDelimiter))
			{
				if (bKeepEmpty || sField.Length > 0)
				{
					lstFields.Add(sField);
				}
			}
			return lstFields;
		}
	}
}
