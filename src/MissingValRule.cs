namespace Headbang
{
	/// <summary>
	/// What is done with a record that has a missing field.
	/// </summary>
	public enum MissingValRule
	{
		SKIP,
		USEVALUE
	}
}
