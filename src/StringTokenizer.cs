using System.Collections.Generic;

namespace Headbang
{
	public class StringTokenizer
	{
		/// <summary>
		/// Splits sText at the character with code iDelimiter; empty fields are kept only when
		/// bKeepEmpty is true.
		/// </summary>
		public List<string> Split(string sText, int iDelimiter, bool bKeepEmpty)
		{
			List<string> lstFields = new List<string>();
			foreach (string sField in sText.Split((char)iDelimiter))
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
