namespace Headbang
{
	public static class Module1
	{
		public static char[] StringToChars(string sText)
		{
			return sText.ToCharArray();
		}

		/// <summary>
		/// As C's atoi: leading blanks are skipped, then an optional sign and the digits up to the
		/// first non-digit are read; no digits gives 0.
		/// </summary>
		public static int atoi(char[] acText)
		{
			int iPos = 0;
			while (iPos < acText.Length && char.IsWhiteSpace(acText[iPos]))
			{
				iPos++;
			}
			int iSign = 1;
			if (iPos < acText.Length && (acText[iPos] == '-' || acText[iPos] == '+'))
			{
				if (acText[iPos] == '-')
				{
					iSign = -1;
				}
				iPos++;
			}
			int iVal = 0;
			while (iPos < acText.Length && acText[iPos] >= '0' && acText[iPos] <= '9')
			{
				iVal = iVal * 10 + (acText[iPos] - '0');
				iPos++;
			}
			return iSign * iVal;
		}
	}
}
