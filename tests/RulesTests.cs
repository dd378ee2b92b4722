using System.Collections.Generic;
using Xunit;

namespace Headbang.Tests
{
	/// <summary>
	/// The rules that Execute rests on: field splitting, number boxes and the weighted smoothing.
	/// </summary>
	public class RulesTests
	{
		[Fact]
		public void AtoiReadsLikeC()
		{
			Assert.Equal(-12, Module1.atoi(Module1.StringToChars("  -12x3")));
			Assert.Equal(7, Module1.atoi(Module1.StringToChars("+7")));
			Assert.Equal(0, Module1.atoi(Module1.StringToChars("")));
			Assert.Equal(0, Module1.atoi(Module1.StringToChars("x1")));
		}

		[Fact]
		public void SplitKeepsEmptyFieldsOnlyWhenAsked()
		{
			Assert.Equal(new string[] { "a", "", "b" }, new StringTokenizer().Split("a,,b", ',', true));
			Assert.Equal(new string[] { "a", "b" }, new StringTokenizer().Split("a,,b", ',', false));
		}

		[Fact]
		public void SmoothingWeighsEachValue()
		{
			InputOptions theInputOptions = new InputOptions();
			theInputOptions.SetNearestNeighbors(2);
			theInputOptions.SetTriples(1);
			theInputOptions.SetIterations(1);
			theInputOptions.SetThetaStar(135);
			// Value, weight, X, Y: the middle point's triple brackets it with 0 and 4.
			List<double[]> lstPoints = new List<double[]>
			{
				new double[] { 0, 1, 0, 0 },
				new double[] { 10, 1, 1, 0 },
				new double[] { 4, 1, 2, 0 }
			};
			Assert.Equal(4, new HeadBanging().Smooth(lstPoints, theInputOptions)[1]);
			lstPoints[1][1] = 5;
			Assert.Equal(10, new HeadBanging().Smooth(lstPoints, theInputOptions)[1]);
		}
	}
}
