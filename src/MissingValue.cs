namespace Headbang
{
	/// <summary>
	/// The marker that stands for a missing field in the input file.
	/// </summary>
	public enum MissingValue
	{
		NOMISSING,
		BLANK,
		NA,
		PERIOD,
		OTHER
	}
}
