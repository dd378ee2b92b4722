/*
 * Get/set holder for the smoothing parameters and the input column layout. HeadBanging.Smooth
 * reads the neighbour count, the triple cap, the pass count and the angle from it, and stores
 * nothing back.
 */
namespace Headbang
{
	/// <summary>
	/// The smoothing parameters and the layout of the input file.
	/// </summary>
	public class InputOptions
	{
		/// <summary>
		/// Left at 0, Take(0) finds no neighbours, so no point forms a triple and Smooth keeps
		/// every value.
		/// </summary>
		private int iNearestNeighbors;

		/// <summary>
		/// Caps how many triples each point keeps; those with the smallest summed distance are kept
		/// first.
		/// </summary>
		private int iTriples;

		/// <summary>
		/// Number of smoothing passes; 0 returns the input values unchanged.
		/// </summary>
		private int iIterations;

		/// <summary>
		/// Compared in degrees with an Acos angle in 0 to 180.
		/// </summary>
		private int iThetaStar;

		private bool bHasColHeaders;

		private bool bHasRowHeaders;

		// Zero-based field numbers, indexed by ColumnPosition: value, weight, X, Y.
		private int[] aiColumnNumbers = new int[] { 0, 1, 2, 3 };

		public void SetNearestNeighbors(int iVal)
		{
			this.iNearestNeighbors = iVal;
		}

		public int GetNearestNeighbors()
		{
			return this.iNearestNeighbors;
		}

		public void SetTriples(int iVal)
		{
			this.iTriples = iVal;
		}

		public int GetTriples()
		{
			return this.iTriples;
		}

		public void SetIterations(int iVal)
		{
			this.iIterations = iVal;
		}

		public int GetIterations()
		{
			return this.iIterations;
		}

		public void SetThetaStar(int iVal)
		{
			this.iThetaStar = iVal;
		}

		public int GetThetaStar()
		{
			return this.iThetaStar;
		}

		public void SetHasColHeaders(bool bVal)
		{
			this.bHasColHeaders = bVal;
		}

		public bool HasColHeaders()
		{
			return this.bHasColHeaders;
		}

		public void SetHasRowHeaders(bool bVal)
		{
			this.bHasRowHeaders = bVal;
		}

		public bool HasRowHeaders()
		{
			return this.bHasRowHeaders;
		}

		public void SetColumnNumber(ColumnPosition thePosition, int iColumn)
		{
			// A position outside the four ColumnPosition members indexes past the array and
			// throws.
			this.aiColumnNumbers[(int)thePosition] = iColumn;
		}

		public int GetColumnNumber(ColumnPosition thePosition)
		{
			return this.aiColumnNumbers[(int)thePosition];
		}
	}
}
