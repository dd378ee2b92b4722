namespace Headbang
{
	/// <summary>
	/// The fields of a record: the value to smooth, its weight, and its X and Y coordinates.
	/// </summary>
	public enum ColumnPosition
	{
		ColPos_Rows,
		ColPos_Columns,
		ColPos_X,
		ColPos_Y
	}
}
