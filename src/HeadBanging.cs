using System;
using System.Collections.Generic;
using System.Linq;

namespace Headbang
{
	/// <summary>
	/// Weighted head-banging (Hansen, 1991): each pass takes every point's new value from the
	/// previous pass's values of the triples it is the middle of.
	/// </summary>
	public class HeadBanging
	{
		private const int W = (int)ColumnPosition.ColPos_Columns;

		private const int X = (int)ColumnPosition.ColPos_X;

		private const int Y = (int)ColumnPosition.ColPos_Y;

		/// <summary>
		/// Each point holds its fields in ColumnPosition order: value, weight, X, Y. Returns the
		/// smoothed values in the same order.
		/// </summary>
		public double[] Smooth(List<double[]> lstPoints, InputOptions theInputOptions)
		{
			double[] adValue = lstPoints.Select(adPoint => adPoint[(int)ColumnPosition.ColPos_Rows]).ToArray();
			// The triples depend on the places alone, so they are found once for all passes.
			List<int[]>[] alstTriples = new List<int[]>[lstPoints.Count];
			for (int i = 0; i < lstPoints.Count; i++)
			{
				alstTriples[i] = this.GetTriples(lstPoints, i, theInputOptions);
			}
			for (int iPass = 0; iPass < theInputOptions.GetIterations(); iPass++)
			{
				double[] adNew = (double[])adValue.Clone();
				for (int i = 0; i < lstPoints.Count; i++)
				{
					if (alstTriples[i].Count > 0)
					{
						List<double[]> lstLows = new List<double[]>();
						List<double[]> lstHighs = new List<double[]>();
						foreach (int[] aiTriple in alstTriples[i])
						{
							int iLow = adValue[aiTriple[0]] <= adValue[aiTriple[1]] ? aiTriple[0] : aiTriple[1];
							int iHigh = iLow == aiTriple[0] ? aiTriple[1] : aiTriple[0];
							lstLows.Add(new double[] { adValue[iLow], lstPoints[iLow][W] });
							lstHighs.Add(new double[] { adValue[iHigh], lstPoints[iHigh][W] });
						}
						adNew[i] = this.WeightedMedian(new List<double[]>
						{
							new double[] { this.WeightedMedian(lstLows), lstLows.Sum(adPair => adPair[1]) },
							new double[] { adValue[i], lstPoints[i][W] },
							new double[] { this.WeightedMedian(lstHighs), lstHighs.Sum(adPair => adPair[1]) }
						});
					}
				}
				adValue = adNew;
			}
			return adValue;
		}

		/// <summary>
		/// The pairs j, k of the point's NN nearest others whose angle j-i-k is at least ThetaStar,
		/// the Ntrip with the smallest d(i,j) + d(i,k). A neighbour at the point's own place forms none.
		/// </summary>
		private List<int[]> GetTriples(List<double[]> lstPoints, int iPoint, InputOptions theInputOptions)
		{
			double[] adI = lstPoints[iPoint];
			// OrderBy is a stable sort, so ties keep their record order.
			List<int> lstNeighbors = Enumerable.Range(0, lstPoints.Count).Where(j => j != iPoint)
				.OrderBy(j => this.Distance(adI, lstPoints[j])).Take(theInputOptions.GetNearestNeighbors()).ToList();
			List<int[]> lstTriples = new List<int[]>();
			for (int a = 0; a < lstNeighbors.Count; a++)
			{
				for (int b = a + 1; b < lstNeighbors.Count; b++)
				{
					double[] adJ = lstPoints[lstNeighbors[a]];
					double[] adK = lstPoints[lstNeighbors[b]];
					double dJ = this.Distance(adI, adJ);
					double dK = this.Distance(adI, adK);
					if (dJ > 0.0 && dK > 0.0)
					{
						double dCos = ((adJ[X] - adI[X]) * (adK[X] - adI[X]) + (adJ[Y] - adI[Y]) * (adK[Y] - adI[Y])) / (dJ * dK);
						if (Math.Acos(Math.Max(-1.0, Math.Min(1.0, dCos))) * 180.0 / Math.PI >= theInputOptions.GetThetaStar())
						{
							lstTriples.Add(new int[] { lstNeighbors[a], lstNeighbors[b] });
						}
					}
				}
			}
			return lstTriples.OrderBy(aiTriple => this.Distance(adI, lstPoints[aiTriple[0]]) + this.Distance(adI, lstPoints[aiTriple[1]]))
				.Take(theInputOptions.GetTriples()).ToList();
		}

		/// <summary>
		/// The values in ascending order; the first at which the running sum of the weights
		/// reaches half the total. Each pair holds a value and its weight.
		/// </summary>
		private double WeightedMedian(List<double[]> lstPairs)
		{
			List<double[]> lstSorted = lstPairs.OrderBy(adPair => adPair[0]).ToList();
			double dHalf = lstSorted.Sum(adPair => adPair[1]) / 2.0;
			double dRunning = 0.0;
			foreach (double[] adPair in lstSorted)
			{
				dRunning += adPair[1];
				if (dRunning >= dHalf)
				{
					return adPair[0];
				}
			}
			return lstSorted[lstSorted.Count - 1][0];
		}

		private double Distance(double[] adFrom, double[] adTo)
		{
			return Math.Sqrt((adTo[X] - adFrom[X]) * (adTo[X] - adFrom[X]) + (adTo[Y] - adFrom[Y]) * (adTo[Y] - adFrom[Y]));
		}
	}
}
