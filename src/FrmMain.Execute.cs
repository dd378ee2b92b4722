/*
 * Runs one smoothing job from the main form. Go asks for an output path, disables the form and
 * shows either the summary from Execute or the exception message. Execute reads the form's
 * options, parses each non-blank comma-separated line into four numbers, and either skips rows
 * with missing values or keeps them. It then passes the points to HeadBanging.Smooth and writes
 * each point with its smoothed value. Skipped rows are kept in gIgnoredRows, which is cleared at
 * the start of each run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Headbang
{
	public partial class FrmMain
	{
		/// <summary>
		/// The typed character for a digit or backspace, '\0' for any other key.
		/// </summary>
		private char ValidDigit(char cKey)
		{
			return (char.IsDigit(cKey) || cKey == '\b') ? cKey : '\0';
		}

		private void Go()
		{
			if (this.dlgSaveFile.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The form stays disabled for the whole run, and finally re-enables it even when
			// Execute throws.
			this.EnableMainForm(false);
			try
			{
				MessageBox.Show(this.Execute(this.txtInputFile.Text, this.dlgSaveFile.FileName), "Head-Bang", MessageBoxButtons.OK);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK);
			}
			finally
			{
				this.EnableMainForm(true);
			}
		}

		/// <summary>
		/// Reads sInputFile with the form's options, smooths its values and writes them to
		/// sOutputFile. Returns the summary of the run; a fault in the file throws.
		/// </summary>
		internal string Execute(string sInputFile, string sOutputFile)
		{
			InputOptions theInputOptions = new InputOptions();
			this.GetInputOptions(theInputOptions);
			int iVal = 0;
			MissingValRule theMissingRule = this.GetMissingRule(ref iVal);
			string sMissingValues = "";
			this.GetMissingValueOptions(ref sMissingValues);
			string sMarker = null;
			// A MissingValue outside these cases leaves sMarker null, so no trimmed field matches
			// it and every field must parse as a number.
			switch (this.GetMissingValue())
			{
				case MissingValue.BLANK:
					sMarker = "";
					break;
				case MissingValue.NA:
					sMarker = "NA";
					break;
				case MissingValue.PERIOD:
					sMarker = ".";
					break;
				case MissingValue.OTHER:
					sMarker = this.txtSpecifiedMissingValue.Text;
					break;
			}
			this.gIgnoredRows.Clear();
			List<string> lstLabels = new List<string>();
			List<double[]> lstPoints = new List<double[]>();
			StringTokenizer stringTokenizer = new StringTokenizer();
			int iLine = 0;
			int iRead = 0;
			using (StreamReader streamReader = new StreamReader(sInputFile))
			{
				string sLine;
				if (theInputOptions.HasColHeaders())
				{
					// The header line is discarded but still counted, so iLine keeps matching file
					// line numbers in error messages and labels.
					streamReader.ReadLine();
					iLine++;
				}
				while ((sLine = streamReader.ReadLine()) != null)
				{
					iLine++;
					if (sLine.Trim().Length == 0)
					{
						continue;
					}
					// iRead counts every non-blank data line, including those later skipped.
					iRead++;
					List<string> lstFields = stringTokenizer.Split(sLine, ',', true);
					// Four values per record, in ColumnPosition order, which the output writes
					// under Value, Weight, X and Y.
					double[] adPoint = new double[4];
					bool bMissing = false;
					for (int i = 0; i < adPoint.Length; i++)
					{
						int iColumn = theInputOptions.GetColumnNumber((ColumnPosition)i);
						if (iColumn >= lstFields.Count)
						{
							throw new Exception("Line " + iLine + " has too few fields.");
						}
						string sField = lstFields[iColumn].Trim();
						// With BLANK the marker is the empty string, so an empty field counts as
						// missing.
						if (sField == sMarker)
						{
							bMissing = true;
							adPoint[i] = iVal;
						}
						else if (!double.TryParse(sField, NumberStyles.Float, CultureInfo.InvariantCulture, out adPoint[i]))
						{
							throw new Exception("Line " + iLine + ": '" + sField + "' is not a number.");
						}
					}
					if (bMissing && theMissingRule == MissingValRule.SKIP)
					{
						this.gIgnoredRows.Add(new IgnoredRow(iLine, sLine));
						// iVal caps the skipped rows: with iVal 2, the third skipped row throws
						// before any output is written.
						if (this.gIgnoredRows.Count > iVal)
						{
							throw new Exception("More records have missing values than the maximum of " + iVal + " to skip.");
						}
						continue;
					}
					// Without row headers the label is the file line number, e.g. 5 for the file's
					// fifth line.
					lstLabels.Add(theInputOptions.HasRowHeaders() ? lstFields[0].Trim() : iLine.ToString());
					lstPoints.Add(adPoint);
				}
			}
			// The output pairs adSmoothed with lstPoints by index.
			double[] adSmoothed = new HeadBanging().Smooth(lstPoints, theInputOptions);
			using (StreamWriter streamWriter = new StreamWriter(sOutputFile))
			{
				streamWriter.WriteLine("Label,Value,Weight,X,Y,Smoothed");
				for (int i = 0; i < lstPoints.Count; i++)
				{
					// Invariant culture keeps decimal commas from clashing with the field
					// separator.
					streamWriter.WriteLine(lstLabels[i] + "," + string.Join(",", lstPoints[i].Concat(new double[] { adSmoothed[i] }).Select(dVal => dVal.ToString(CultureInfo.InvariantCulture))));
				}
			}
			List<int> lstSkipped = this.gIgnoredRows.ConvertAll(theRow => theRow.GetLineNumber());
			StringBuilder sbSummary = new StringBuilder();
			sbSummary.AppendLine("Input file: " + sInputFile);
			sbSummary.AppendLine("Output file: " + sOutputFile);
			sbSummary.AppendLine("Records read: " + iRead + ", used: " + lstPoints.Count + ", skipped: " + lstSkipped.Count
				+ (lstSkipped.Count > 0 ? " (lines " + string.Join(", ", lstSkipped) + ")" : ""));
			sbSummary.Append(sMissingValues);
			sbSummary.Append("NN: " + theInputOptions.GetNearestNeighbors() + ", Ntrip: " + theInputOptions.GetTriples()
				+ ", Niter: " + theInputOptions.GetIterations() + ", ThetaStar: " + theInputOptions.GetThetaStar());
			return sbSummary.ToString();
		}
	}
}
