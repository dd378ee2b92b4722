namespace Headbang
{
	/// <summary>
	/// A record left out because of a missing value: its line number and text.
	/// </summary>
	public class IgnoredRow
	{
		private int iLineNumber;

		private string sText;

		public IgnoredRow(int iLineNumber, string sText)
		{
			this.iLineNumber = iLineNumber;
			this.sText = sText;
		}

		public int GetLineNumber()
		{
			return this.iLineNumber;
		}
	}
}
