/*
 * Drives FrmMain end to end, reaching its private controls and handlers through reflection. Each
 * test instance saves the user's Hide Splash setting, forces it to true before building the form,
 * and restores it in Dispose. Each instance also gets its own temporary folder for input and
 * output files. Parallel runs are disabled at assembly level, so no two tests change the shared
 * registry value, the current directory or the environment variable at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Headbang.Tests
{
	/// <summary>
	/// The form's jobs, run through FrmMain's own handlers and option reading.
	/// </summary>
	public class FrmMainTests : IDisposable
	{
		/// <summary>
		/// The user's value before the test, written back in Dispose.
		/// </summary>
		private bool bHideSplash;

		private FrmMain theForm;

		private string sDir;

		public FrmMainTests()
		{
			this.bHideSplash = new RegistryTools().GetKeyBool("Hide Splash");
			new RegistryTools().SetKeyBool("Hide Splash", true);
			this.theForm = new FrmMain();
			// xUnit builds a new instance for each test, so every test gets a fresh folder;
			// Dispose deletes it recursively.
			this.sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(this.sDir);
		}

		public void Dispose()
		{
			this.theForm.Dispose();
			new RegistryTools().SetKeyBool("Hide Splash", this.bHideSplash);
			Directory.Delete(this.sDir, true);
		}

		private T Get<T>(string sName)
		{
			// A wrong field name makes GetField return null, and the call then throws a
			// NullReferenceException.
			return (T)typeof(FrmMain).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.theForm);
		}

		private void Call(string sName, params object[] aoArgs)
		{
			// Exceptions thrown inside the handler arrive wrapped in a TargetInvocationException.
			typeof(FrmMain).GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.theForm, aoArgs);
		}

		/// <summary>
		/// Writes the lines to an input file, runs Execute into an output file and returns its lines.
		/// </summary>
		private string[] Run(params string[] asLines)
		{
			File.WriteAllLines(Path.Combine(this.sDir, "in.csv"), asLines);
			this.theForm.Execute(Path.Combine(this.sDir, "in.csv"), Path.Combine(this.sDir, "out.csv"));
			return File.ReadAllLines(Path.Combine(this.sDir, "out.csv"));
		}

		private static string[] Grid(string sCentre)
		{
			List<string> lstLines = new List<string>();
			for (int i = 0; i < 9; i++)
			{
				// A 3×3 grid with weight 1 and value 1 everywhere but the centre record p4. For
				// example, i = 5 gives X = 2 and Y = 1.
				lstLines.Add("p" + i + "," + (i == 4 ? sCentre : "1") + ",1," + (i % 3) + "," + (i / 3));
			}
			return lstLines.ToArray();
		}

		[Fact]
		public void Execute_SmoothsSpikeInGrid()
		{
			this.Get<CheckBox>("chkFirstRow").Checked = true;
			this.Get<CheckBox>("chkFirstColumn").Checked = true;
			string[] asOut = this.Run(new string[] { "Label,Value,Weight,X,Y" }.Concat(Grid("100")).ToArray());
			Assert.Equal("Label,Value,Weight,X,Y,Smoothed", asOut[0]);
			Assert.Equal(10, asOut.Length);
			// Index 5 is p4 because the header takes index 0; its input value 100 is echoed, and
			// the smoothed value is 1.
			Assert.Equal("p4,100,1,1,1,1", asOut[5]);
			Assert.Equal("p0,1,1,0,0,1", asOut[1]);
		}

		[Fact]
		public void Execute_AppliesMissingValueRules()
		{
			this.Get<CheckBox>("chkFirstColumn").Checked = true;
			this.Get<RadioButton>("rdoNA").Checked = true;
			this.Get<RadioButton>("rdoSkip").Checked = true;
			this.Get<TextBox>("txtMaxRecSkipped").Text = "1";
			string[] asGrid = Grid("NA");
			string[] asOut = this.Run(asGrid);
			Assert.Equal(9, asOut.Length);
			Assert.DoesNotContain(asOut, sLine => sLine.StartsWith("p4"));
			// A second NA, in p0's weight, makes two skipped records, above the limit of 1.
			asGrid[0] = "p0,1,NA,0,0";
			Exception ex = Assert.Throws<Exception>(() => this.Run(asGrid));
			Assert.Contains("maximum of 1", ex.Message);
			// The NA fields now take the value 5, so p4's record is kept instead of skipped.
			this.Get<RadioButton>("rdoUseSpecifiedValue").Checked = true;
			this.Get<TextBox>("txtUseValue").Text = "5";
			Assert.StartsWith("p4,5,1,1,1,", this.Run(asGrid)[5]);
			// A field that is neither numeric nor the missing marker fails the run, and the
			// message names the one-based line.
			asGrid[1] = "p1,x,1,1,0";
			Assert.Contains("Line 2", Assert.Throws<Exception>(() => this.Run(asGrid)).Message);
		}

		[Fact]
		public void NumberBoxes_TakeDigitsOnlyAndThetaStarStaysAtMost180()
		{
			TextBox txtAngle = this.Get<TextBox>("txtAngle");
			string sCaption = null;
			// Polls for any other open form, records its caption and closes it, so a message box
			// from the handler cannot stall the test.
			Timer theTimer = new Timer { Interval = 200 };
			theTimer.Tick += delegate
			{
				foreach (Form theOther in Application.OpenForms.Cast<Form>().Where(theOpen => theOpen != this.theForm).ToList())
				{
					sCaption = theOther.Text;
					theOther.Close();
				}
			};
			theTimer.Start();
			foreach (string sTyped in new string[] { "180", "45", "4a5", "190", "1000" })
			{
				txtAngle.Text = "";
				sCaption = null;
				foreach (char cKey in sTyped)
				{
					KeyPressEventArgs e = new KeyPressEventArgs(cKey);
					this.Call("txtAngle_KeyPress", txtAngle, e);
					// Mirrors the box's own handling: the key goes in only if it was not handled,
					// not zeroed, and MaxLength is not reached.
					if (!e.Handled && e.KeyChar != '\0' && txtAngle.TextLength < txtAngle.MaxLength)
					{
						txtAngle.SelectedText = e.KeyChar.ToString();
					}
				}
				// 190 must end as 135 with an "Invalid Input!" box. Other entries keep their
				// digits, without letters, up to MaxLength.
				Assert.Equal(sTyped == "190" ? "135" : new string(sTyped.Replace("a", "").Take(txtAngle.MaxLength).ToArray()), txtAngle.Text);
				Assert.Equal(sTyped == "190" ? "Invalid Input!" : null, sCaption);
			}
			theTimer.Dispose();
		}

		[Fact]
		public void HelpOpensCompiledHelpFile()
		{
			string sViewer = Path.Combine(this.sDir, "viewer.sh");
			// The script, named in MONO_HELP_VIEWER, copies its first argument to opened.chm in
			// the test folder.
			File.WriteAllText(sViewer, "#!/bin/sh\ncp \"$1\" \"" + this.sDir + "/opened.chm\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + sViewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", sViewer);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			foreach (string sHandler in new string[] { "mnuHelpContents_Click", "tbtnHelp_Click" })
			{
				string sOpened = Path.Combine(this.sDir, "opened.chm");
				File.Delete(sOpened);
				this.Call(sHandler, null, EventArgs.Empty);
				// Waits up to about ten seconds, 100 tries of 100 ms, then 100 ms more before
				// reading.
				for (int i = 0; i < 100 && !File.Exists(sOpened); i++)
				{
					System.Threading.Thread.Sleep(100);
				}
				System.Threading.Thread.Sleep(100);
				// A compiled help file starts with the signature ITSF.
				Assert.Equal("ITSF", new string(File.ReadAllText(sOpened).Take(4).ToArray()));
			}
		}

		[Fact]
		public void SplashCheckBoxHidesItAtNextStart()
		{
			// Starting from false shows that closing the splash wrote true.
			new RegistryTools().SetKeyBool("Hide Splash", false);
			dlgSplash theSplash = new dlgSplash();
			((CheckBox)theSplash.Controls["chkHideSplash"]).Checked = true;
			theSplash.Show();
			theSplash.Close();
			Assert.True(new RegistryTools().GetKeyBool("Hide Splash"));
		}
	}
}
