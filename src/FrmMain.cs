/*
 * A Windows Forms dialog gathers the settings for a run: the CSV input path, the marker that
 * denotes a missing value, what to do when one is met, and four whole-number parameters. Every
 * radio button's CheckedChanged event goes to ResetRadioButtons, which enables or clears the text
 * boxes that depend on the current choice. Key presses in the numeric boxes pass through
 * ValidDigit, and the angle box also refuses values above 180. The Get methods turn control state
 * into enums, an InputOptions object and a summary text. Execute from the menu and from the
 * toolbar both call Go.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Headbang
{
	public partial class FrmMain : Form
	{
		private MenuStrip menuStrip1;

		private ToolStripMenuItem mnuFile;

		private ToolStripMenuItem mnuFileExecute;

		private ToolStripMenuItem mnuFileExit;

		private ToolStripMenuItem mnuHelp;

		private ToolStripMenuItem mnuHelpContents;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem mnuHelpHOTW;

		private ToolStripMenuItem mnuHelpHOTWHomePage;

		private ToolStripMenuItem mnuHelpHOTWFAQ;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem mnuHelpCitation;

		private ToolStripMenuItem mnuHelpAbout;

		private ToolStrip toolStrip1;

		private ToolStripButton tbtnExecute;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripButton tbtnHelp;

		private GroupBox grpInputFile;

		private CheckBox chkFirstColumn;

		private CheckBox chkFirstRow;

		private Button btnBrowse;

		private TextBox txtInputFile;

		private GroupBox grpMissingValues;

		private GroupBox grpMissingValuesEncountered;

		private Label label1;

		private TextBox txtUseValue;

		private TextBox txtMaxRecSkipped;

		private RadioButton rdoUseSpecifiedValue;

		private RadioButton rdoSkip;

		private TextBox txtSpecifiedMissingValue;

		private RadioButton rdoOther;

		private RadioButton rdoPeriod;

		private RadioButton rdoNA;

		private RadioButton rdoBlank;

		private RadioButton rdoNoMissing;

		private GroupBox grpParameters;

		private TextBox txtAngle;

		private TextBox txtIterations;

		private TextBox txtTriples;

		private TextBox txtNearestNeighbor;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label2;

		private OpenFileDialog dlgOpenFile;

		private SaveFileDialog dlgSaveFile;

		public string HELPFILE;

		/// <summary>
		/// Created empty in Init, before the form is shown.
		/// </summary>
		private List<IgnoredRow> gIgnoredRows;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// InitializeComponent must run before Init, because Init reads the radio buttons it
		/// creates. If either step throws, the finally block disposes the form before the exception
		/// leaves the constructor.
		/// </summary>
		public FrmMain()
		{
			this.HELPFILE = "Headbang.chm";
			bool bInitialized = false;
			try
			{
				this.InitializeComponent();
				this.Init();
				bInitialized = true;
			}
			finally
			{
				if (!bInitialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// When disposing, the components container is released first. Base disposal sits in the
		/// finally block so that it still runs if releasing the container throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// ResetRadioButtons runs here so the dependent boxes match the designer default of
		/// rdoNoMissing checked. The splash dialog is modal, so construction waits until it closes
		/// unless the "Hide Splash" flag is set.
		/// </summary>
		private void Init()
		{
			this.gIgnoredRows = new List<IgnoredRow>();
			this.ResetRadioButtons();
			if (!new RegistryTools().GetKeyBool("Hide Splash"))
			{
				new dlgSplash().ShowDialog();
			}
		}

		/// <summary>
		/// Three passes run in order and later ones override earlier ones. Example: with NA and
		/// Skip checked, pass one enables everything, pass two disables and clears the
		/// custom-marker box, and pass three leaves txtMaxRecSkipped enabled and clears
		/// txtUseValue. Unchecking rdoSkip or rdoUseSpecifiedValue raises CheckedChanged, which
		/// re-enters this method. Each nested run applies the same rules, so the final state is the
		/// same.
		/// </summary>
		private void ResetRadioButtons()
		{
			if (this.rdoNoMissing.Checked)
			{
				this.txtMaxRecSkipped.Text = "";
				this.txtMaxRecSkipped.Enabled = false;
				this.rdoSkip.Enabled = false;
				this.rdoSkip.Checked = false;
				this.txtSpecifiedMissingValue.Text = "";
				this.txtSpecifiedMissingValue.Enabled = false;
				this.rdoUseSpecifiedValue.Enabled = false;
				this.rdoUseSpecifiedValue.Checked = false;
				this.grpMissingValuesEncountered.Enabled = false;
			}
			else
			{
				this.txtMaxRecSkipped.Enabled = true;
				this.rdoSkip.Enabled = true;
				this.txtSpecifiedMissingValue.Enabled = true;
				this.rdoUseSpecifiedValue.Enabled = true;
				this.grpMissingValuesEncountered.Enabled = true;
			}
			if (this.rdoOther.Checked)
			{
				this.txtSpecifiedMissingValue.Enabled = true;
			}
			else
			{
				this.txtSpecifiedMissingValue.Enabled = false;
				this.txtSpecifiedMissingValue.Text = "";
			}
			this.txtMaxRecSkipped.Enabled = this.rdoSkip.Checked;
			if (!this.rdoSkip.Checked)
			{
				this.txtMaxRecSkipped.Text = "";
			}
			this.txtUseValue.Enabled = this.rdoUseSpecifiedValue.Checked;
			if (!this.rdoUseSpecifiedValue.Checked)
			{
				this.txtUseValue.Text = "";
			}
		}

		private void OnBrowse()
		{
			this.FileOpen();
		}

		/// <summary>
		/// Only the first line is read. If it splits into exactly 5 comma-separated fields, the
		/// row-labels box is checked; for example "A,1,2,3,4" checks it and "1,2,3,4" clears it.
		/// The field-names box is cleared in every case. An empty file leaves both boxes alone. An
		/// open or read error is shown, but the chosen path stays in the text box.
		/// </summary>
		private void FileOpen()
		{
			StringTokenizer stringTokenizer = new StringTokenizer();
			this.dlgOpenFile.Filter = "Comma Separated Values File (*.csv)|*.csv";
			if (this.dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				this.txtInputFile.Text = this.dlgOpenFile.FileName;
				try
				{
					using (StreamReader streamReader = new StreamReader(this.txtInputFile.Text))
					{
						string sLine = streamReader.ReadLine();
						if (sLine != null)
						{
							this.chkFirstColumn.Checked = stringTokenizer.Split(sLine, ',', true).Count == 5;
							this.chkFirstRow.Checked = false;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Only top-level controls are walked, but disabling a group box also disables its
		/// children. Menu items are not controls, so each one is set separately.
		/// </summary>
		private void EnableMainForm(bool bEnable)
		{
			try
			{
				int iControl = 0;
				while (iControl < this.Controls.Count)
				{
					this.Controls[iControl].Enabled = bEnable;
					iControl++;
				}
				this.mnuFileExecute.Enabled = bEnable;
				this.mnuFileExit.Enabled = bEnable;
				this.mnuHelpContents.Enabled = bEnable;
				this.mnuHelpHOTWHomePage.Enabled = bEnable;
				this.mnuHelpAbout.Enabled = bEnable;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The checks follow the order of the radio list. If none of the first four buttons is
		/// checked, the result falls through to OTHER.
		/// </summary>
		private MissingValue GetMissingValue()
		{
			MissingValue result;
			if (this.rdoNoMissing.Checked)
			{
				result = MissingValue.NOMISSING;
			}
			else if (this.rdoBlank.Checked)
			{
				result = MissingValue.BLANK;
			}
			else if (this.rdoNA.Checked)
			{
				result = MissingValue.NA;
			}
			else
			{
				if (!this.rdoPeriod.Checked)
				{
					result = MissingValue.OTHER;
				}
				else
				{
					result = MissingValue.PERIOD;
				}
			}
			return result;
		}

		/// <summary>
		/// Skip takes precedence. Any other state, including No Missing where both rule buttons are
		/// unchecked, yields USEVALUE and reads txtUseValue, which ResetRadioButtons has cleared in
		/// that case.
		/// </summary>
		private MissingValRule GetMissingRule(ref int iVal)
		{
			MissingValRule result;
			if (this.rdoSkip.Checked)
			{
				result = MissingValRule.SKIP;
				iVal = Module1.atoi(Module1.StringToChars(this.txtMaxRecSkipped.Text));
			}
			else
			{
				result = MissingValRule.USEVALUE;
				iVal = Module1.atoi(Module1.StringToChars(this.txtUseValue.Text));
			}
			return result;
		}

		/// <summary>
		/// Each box is converted through Module1.atoi. Column numbers 1 to 4 are assigned only when
		/// row headers are present; otherwise those settings on theInputOptions are left as they
		/// were. If a step throws, the error is shown and the setters already called keep their
		/// values.
		/// </summary>
		private void GetInputOptions(InputOptions theInputOptions)
		{
			try
			{
				theInputOptions.SetNearestNeighbors(Module1.atoi(Module1.StringToChars(this.txtNearestNeighbor.Text)));
				theInputOptions.SetTriples(Module1.atoi(Module1.StringToChars(this.txtTriples.Text)));
				theInputOptions.SetIterations(Module1.atoi(Module1.StringToChars(this.txtIterations.Text)));
				theInputOptions.SetThetaStar(Module1.atoi(Module1.StringToChars(this.txtAngle.Text)));
				theInputOptions.SetHasColHeaders(this.chkFirstRow.Checked);
				theInputOptions.SetHasRowHeaders(this.chkFirstColumn.Checked);
				if (theInputOptions.HasRowHeaders())
				{
					theInputOptions.SetColumnNumber(ColumnPosition.ColPos_Rows, 1);
					theInputOptions.SetColumnNumber(ColumnPosition.ColPos_Columns, 2);
					theInputOptions.SetColumnNumber(ColumnPosition.ColPos_X, 3);
					theInputOptions.SetColumnNumber(ColumnPosition.ColPos_Y, 4);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Builds two CRLF-terminated lines, the marker and then the rule. Example: Period and Skip
		/// with "25" gives "'.' missing value specified\r\nSkip records with missing values up to a
		/// maximum of 25 records.\r\n". With no rule checked, only the first line is produced.
		/// </summary>
		private void GetMissingValueOptions(ref string sMissingValues)
		{
			if (this.rdoNoMissing.Checked)
			{
				sMissingValues = "No missing values specified for input file.";
			}
			else if (this.rdoBlank.Checked)
			{
				sMissingValues = "Blank missing value specified.";
			}
			else if (this.rdoNA.Checked)
			{
				sMissingValues = "NA";
			}
			else if (this.rdoPeriod.Checked)
			{
				sMissingValues = "'.' missing value specified";
			}
			else
			{
				sMissingValues = this.txtSpecifiedMissingValue.Text + " missing value specified.";
			}
			sMissingValues += "\r\n";
			if (this.rdoSkip.Checked)
			{
				sMissingValues += "Skip records with missing values up to a maximum of ";
				sMissingValues = sMissingValues + this.txtMaxRecSkipped.Text + " records.\r\n";
			}
			else if (this.rdoUseSpecifiedValue.Checked)
			{
				sMissingValues = sMissingValues + "Used specified value " + this.txtUseValue.Text + " for any missing values encountered.\r\n";
			}
		}

		/// <summary>
		/// Skip and Use Specified Value sit in the nested group box, so they form a radio group
		/// separate from the five marker buttons. All seven buttons share one CheckedChanged
		/// handler. The defaults are NN 10, Ntrip 7, Niter 10 and ThetaStar 135.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.menuStrip1 = new MenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuFileExecute = new ToolStripMenuItem();
			this.mnuFileExit = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			this.mnuHelpContents = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.mnuHelpHOTW = new ToolStripMenuItem();
			this.mnuHelpHOTWHomePage = new ToolStripMenuItem();
			this.mnuHelpHOTWFAQ = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.mnuHelpCitation = new ToolStripMenuItem();
			this.mnuHelpAbout = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.tbtnExecute = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tbtnHelp = new ToolStripButton();
			this.grpInputFile = new GroupBox();
			this.chkFirstColumn = new CheckBox();
			this.chkFirstRow = new CheckBox();
			this.btnBrowse = new Button();
			this.txtInputFile = new TextBox();
			this.grpMissingValues = new GroupBox();
			this.grpMissingValuesEncountered = new GroupBox();
			this.label1 = new Label();
			this.txtUseValue = new TextBox();
			this.txtMaxRecSkipped = new TextBox();
			this.rdoUseSpecifiedValue = new RadioButton();
			this.rdoSkip = new RadioButton();
			this.txtSpecifiedMissingValue = new TextBox();
			this.rdoOther = new RadioButton();
			this.rdoPeriod = new RadioButton();
			this.rdoNA = new RadioButton();
			this.rdoBlank = new RadioButton();
			this.rdoNoMissing = new RadioButton();
			this.grpParameters = new GroupBox();
			this.txtAngle = new TextBox();
			this.txtIterations = new TextBox();
			this.txtTriples = new TextBox();
			this.txtNearestNeighbor = new TextBox();
			this.label5 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.dlgOpenFile = new OpenFileDialog();
			this.dlgSaveFile = new SaveFileDialog();
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.grpInputFile.SuspendLayout();
			this.grpMissingValues.SuspendLayout();
			this.grpMissingValuesEncountered.SuspendLayout();
			this.grpParameters.SuspendLayout();
			this.SuspendLayout();
			this.menuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.mnuFile,
				this.mnuHelp
			});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(602, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnuFileExecute,
				this.mnuFileExit
			});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new Size(37, 20);
			this.mnuFile.Text = "&File";
			this.mnuFileExecute.Image = (Image)componentResourceManager.GetObject("mnuFileExecute.Image");
			this.mnuFileExecute.ImageTransparentColor = Color.Fuchsia;
			this.mnuFileExecute.Name = "mnuFileExecute";
			this.mnuFileExecute.Size = new Size(134, 22);
			this.mnuFileExecute.Text = "&Execute";
			this.mnuFileExecute.Click += new EventHandler(mnuFileExecute_Click);
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.ShortcutKeys = (Keys.F4 | Keys.Alt);
			this.mnuFileExit.Size = new Size(134, 22);
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new EventHandler(mnuFileExit_Click);
			this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnuHelpContents,
				this.toolStripSeparator1,
				this.mnuHelpHOTW,
				this.toolStripSeparator2,
				this.mnuHelpCitation,
				this.mnuHelpAbout
			});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelpContents.Name = "mnuHelpContents";
			this.mnuHelpContents.Size = new Size(193, 22);
			this.mnuHelpContents.Text = "&Contents and Index";
			this.mnuHelpContents.Click += new EventHandler(mnuHelpContents_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(190, 6);
			this.mnuHelpHOTW.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnuHelpHOTWHomePage,
				this.mnuHelpHOTWFAQ
			});
			this.mnuHelpHOTW.Name = "mnuHelpHOTW";
			this.mnuHelpHOTW.Size = new Size(193, 22);
			this.mnuHelpHOTW.Text = "&Headbang on the Web";
			this.mnuHelpHOTWHomePage.Name = "mnuHelpHOTWHomePage";
			this.mnuHelpHOTWHomePage.Size = new Size(221, 22);
			this.mnuHelpHOTWHomePage.Text = "&Headbang Home Page";
			this.mnuHelpHOTWHomePage.Click += new EventHandler(mnuHelpHOTWHomePage_Click);
			this.mnuHelpHOTWFAQ.Name = "mnuHelpHOTWFAQ";
			this.mnuHelpHOTWFAQ.Size = new Size(221, 22);
			this.mnuHelpHOTWFAQ.Text = "&Frequently Asked Questions";
			this.mnuHelpHOTWFAQ.Click += new EventHandler(mnuHelpHOTWFAQ_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(190, 6);
			this.mnuHelpCitation.Name = "mnuHelpCitation";
			this.mnuHelpCitation.Size = new Size(193, 22);
			this.mnuHelpCitation.Text = "&Suggested Citation...";
			this.mnuHelpCitation.Click += new EventHandler(mnuHelpCitation_Click);
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new Size(193, 22);
			this.mnuHelpAbout.Text = "&About HeadBang";
			this.mnuHelpAbout.Click += new EventHandler(mnuHelpAbout_Click);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.tbtnExecute,
				this.toolStripSeparator3,
				this.tbtnHelp
			});
			this.toolStrip1.Location = new Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(602, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			this.tbtnExecute.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbtnExecute.Image = (Image)componentResourceManager.GetObject("tbtnExecute.Image");
			this.tbtnExecute.ImageTransparentColor = Color.Magenta;
			this.tbtnExecute.Name = "tbtnExecute";
			this.tbtnExecute.Size = new Size(23, 22);
			this.tbtnExecute.Text = "Execute";
			this.tbtnExecute.Click += new EventHandler(tbtnExecute_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 25);
			this.tbtnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbtnHelp.Image = (Image)componentResourceManager.GetObject("tbtnHelp.Image");
			this.tbtnHelp.ImageTransparentColor = Color.Magenta;
			this.tbtnHelp.Name = "tbtnHelp";
			this.tbtnHelp.Size = new Size(23, 22);
			this.tbtnHelp.Text = "Help";
			this.tbtnHelp.Click += new EventHandler(tbtnHelp_Click);
			this.grpInputFile.Controls.Add(this.chkFirstColumn);
			this.grpInputFile.Controls.Add(this.chkFirstRow);
			this.grpInputFile.Controls.Add(this.btnBrowse);
			this.grpInputFile.Controls.Add(this.txtInputFile);
			this.grpInputFile.Location = new Point(12, 52);
			this.grpInputFile.Name = "grpInputFile";
			this.grpInputFile.Size = new Size(573, 99);
			this.grpInputFile.TabIndex = 1;
			this.grpInputFile.TabStop = false;
			this.grpInputFile.Text = "Input File";
			this.chkFirstColumn.AutoSize = true;
			this.chkFirstColumn.Location = new Point(278, 57);
			this.chkFirstColumn.Name = "chkFirstColumn";
			this.chkFirstColumn.Size = new Size(178, 17);
			this.chkFirstColumn.TabIndex = 5;
			this.chkFirstColumn.Text = "First column contains row labels.";
			this.chkFirstColumn.UseVisualStyleBackColor = true;
			this.chkFirstRow.AutoSize = true;
			this.chkFirstRow.Location = new Point(9, 57);
			this.chkFirstRow.Name = "chkFirstRow";
			this.chkFirstRow.Size = new Size(167, 17);
			this.chkFirstRow.TabIndex = 4;
			this.chkFirstRow.Text = "First row contains field names.";
			this.chkFirstRow.UseVisualStyleBackColor = true;
			this.btnBrowse.Location = new Point(466, 19);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(92, 20);
			this.btnBrowse.TabIndex = 3;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(btnBrowse_Click);
			this.txtInputFile.Location = new Point(9, 19);
			this.txtInputFile.Name = "txtInputFile";
			this.txtInputFile.Size = new Size(451, 20);
			this.txtInputFile.TabIndex = 2;
			this.grpMissingValues.Controls.Add(this.grpMissingValuesEncountered);
			this.grpMissingValues.Controls.Add(this.txtSpecifiedMissingValue);
			this.grpMissingValues.Controls.Add(this.rdoOther);
			this.grpMissingValues.Controls.Add(this.rdoPeriod);
			this.grpMissingValues.Controls.Add(this.rdoNA);
			this.grpMissingValues.Controls.Add(this.rdoBlank);
			this.grpMissingValues.Controls.Add(this.rdoNoMissing);
			this.grpMissingValues.Location = new Point(12, 169);
			this.grpMissingValues.Name = "grpMissingValues";
			this.grpMissingValues.Size = new Size(573, 149);
			this.grpMissingValues.TabIndex = 6;
			this.grpMissingValues.TabStop = false;
			this.grpMissingValues.Text = "Missing Values";
			this.grpMissingValuesEncountered.Controls.Add(this.label1);
			this.grpMissingValuesEncountered.Controls.Add(this.txtUseValue);
			this.grpMissingValuesEncountered.Controls.Add(this.txtMaxRecSkipped);
			this.grpMissingValuesEncountered.Controls.Add(this.rdoUseSpecifiedValue);
			this.grpMissingValuesEncountered.Controls.Add(this.rdoSkip);
			this.grpMissingValuesEncountered.Location = new Point(293, 19);
			this.grpMissingValuesEncountered.Name = "grpMissingValuesEncountered";
			this.grpMissingValuesEncountered.Size = new Size(265, 118);
			this.grpMissingValuesEncountered.TabIndex = 13;
			this.grpMissingValuesEncountered.TabStop = false;
			this.grpMissingValuesEncountered.Text = "If missing values are encountered";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(31, 43);
			this.label1.Name = "label1";
			this.label1.Size = new Size(132, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "Maximum records skipped:";
			this.txtUseValue.Location = new Point(197, 84);
			this.txtUseValue.Name = "txtUseValue";
			this.txtUseValue.Size = new Size(52, 20);
			this.txtUseValue.TabIndex = 17;
			this.txtUseValue.KeyPress += new KeyPressEventHandler(txtUseValue_KeyPress);
			this.txtMaxRecSkipped.Location = new Point(197, 40);
			this.txtMaxRecSkipped.MaxLength = 4;
			this.txtMaxRecSkipped.Name = "txtMaxRecSkipped";
			this.txtMaxRecSkipped.Size = new Size(52, 20);
			this.txtMaxRecSkipped.TabIndex = 15;
			this.txtMaxRecSkipped.KeyPress += new KeyPressEventHandler(txtMaxRecSkipped_KeyPress);
			this.rdoUseSpecifiedValue.AutoSize = true;
			this.rdoUseSpecifiedValue.Location = new Point(6, 85);
			this.rdoUseSpecifiedValue.Name = "rdoUseSpecifiedValue";
			this.rdoUseSpecifiedValue.Size = new Size(121, 17);
			this.rdoUseSpecifiedValue.TabIndex = 16;
			this.rdoUseSpecifiedValue.TabStop = true;
			this.rdoUseSpecifiedValue.Text = "Use specified value:";
			this.rdoUseSpecifiedValue.UseVisualStyleBackColor = true;
			this.rdoUseSpecifiedValue.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.rdoSkip.AutoSize = true;
			this.rdoSkip.Location = new Point(7, 19);
			this.rdoSkip.Name = "rdoSkip";
			this.rdoSkip.Size = new Size(177, 17);
			this.rdoSkip.TabIndex = 14;
			this.rdoSkip.TabStop = true;
			this.rdoSkip.Text = "Skip records with missing values";
			this.rdoSkip.UseVisualStyleBackColor = true;
			this.rdoSkip.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.txtSpecifiedMissingValue.Location = new Point(181, 110);
			this.txtSpecifiedMissingValue.Name = "txtSpecifiedMissingValue";
			this.txtSpecifiedMissingValue.Size = new Size(52, 20);
			this.txtSpecifiedMissingValue.TabIndex = 12;
			this.rdoOther.AutoSize = true;
			this.rdoOther.Location = new Point(9, 111);
			this.rdoOther.Name = "rdoOther";
			this.rdoOther.Size = new Size(93, 17);
			this.rdoOther.TabIndex = 11;
			this.rdoOther.Text = "Other (specify)";
			this.rdoOther.UseVisualStyleBackColor = true;
			this.rdoOther.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.rdoPeriod.AutoSize = true;
			this.rdoPeriod.Location = new Point(9, 88);
			this.rdoPeriod.Name = "rdoPeriod";
			this.rdoPeriod.Size = new Size(110, 17);
			this.rdoPeriod.TabIndex = 10;
			this.rdoPeriod.Text = "Missing Value is '.'";
			this.rdoPeriod.UseVisualStyleBackColor = true;
			this.rdoPeriod.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.rdoNA.AutoSize = true;
			this.rdoNA.Location = new Point(9, 65);
			this.rdoNA.Name = "rdoNA";
			this.rdoNA.Size = new Size(122, 17);
			this.rdoNA.TabIndex = 9;
			this.rdoNA.Text = "Missing Value is 'NA'";
			this.rdoNA.UseVisualStyleBackColor = true;
			this.rdoNA.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.rdoBlank.AutoSize = true;
			this.rdoBlank.Location = new Point(9, 42);
			this.rdoBlank.Name = "rdoBlank";
			this.rdoBlank.Size = new Size(115, 17);
			this.rdoBlank.TabIndex = 8;
			this.rdoBlank.Text = "Blank / Null Space";
			this.rdoBlank.UseVisualStyleBackColor = true;
			this.rdoBlank.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.rdoNoMissing.AutoSize = true;
			this.rdoNoMissing.Checked = true;
			this.rdoNoMissing.Location = new Point(9, 19);
			this.rdoNoMissing.Name = "rdoNoMissing";
			this.rdoNoMissing.Size = new Size(169, 17);
			this.rdoNoMissing.TabIndex = 7;
			this.rdoNoMissing.TabStop = true;
			this.rdoNoMissing.Text = "No Missing Values in Input File";
			this.rdoNoMissing.UseVisualStyleBackColor = true;
			this.rdoNoMissing.CheckedChanged += new EventHandler(rdoNoMissing_CheckedChanged);
			this.grpParameters.Controls.Add(this.txtAngle);
			this.grpParameters.Controls.Add(this.txtIterations);
			this.grpParameters.Controls.Add(this.txtTriples);
			this.grpParameters.Controls.Add(this.txtNearestNeighbor);
			this.grpParameters.Controls.Add(this.label5);
			this.grpParameters.Controls.Add(this.label4);
			this.grpParameters.Controls.Add(this.label3);
			this.grpParameters.Controls.Add(this.label2);
			this.grpParameters.Location = new Point(12, 336);
			this.grpParameters.Name = "grpParameters";
			this.grpParameters.Size = new Size(573, 105);
			this.grpParameters.TabIndex = 18;
			this.grpParameters.TabStop = false;
			this.grpParameters.Text = "Parameters";
			this.txtAngle.Location = new Point(490, 39);
			this.txtAngle.MaxLength = 3;
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new Size(52, 20);
			this.txtAngle.TabIndex = 22;
			this.txtAngle.Text = "135";
			this.txtAngle.KeyPress += new KeyPressEventHandler(txtAngle_KeyPress);
			this.txtIterations.Location = new Point(490, 13);
			this.txtIterations.MaxLength = 3;
			this.txtIterations.Name = "txtIterations";
			this.txtIterations.Size = new Size(52, 20);
			this.txtIterations.TabIndex = 21;
			this.txtIterations.Text = "10";
			this.txtIterations.KeyPress += new KeyPressEventHandler(txtIterations_KeyPress);
			this.txtTriples.Location = new Point(181, 39);
			this.txtTriples.MaxLength = 3;
			this.txtTriples.Name = "txtTriples";
			this.txtTriples.Size = new Size(52, 20);
			this.txtTriples.TabIndex = 20;
			this.txtTriples.Text = "7";
			this.txtTriples.KeyPress += new KeyPressEventHandler(txtTriples_KeyPress);
			this.txtNearestNeighbor.Location = new Point(181, 13);
			this.txtNearestNeighbor.MaxLength = 3;
			this.txtNearestNeighbor.Name = "txtNearestNeighbor";
			this.txtNearestNeighbor.Size = new Size(52, 20);
			this.txtNearestNeighbor.TabIndex = 19;
			this.txtNearestNeighbor.Text = "10";
			this.txtNearestNeighbor.KeyPress += new KeyPressEventHandler(txtNearestNeighbor_KeyPress);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(323, 42);
			this.label5.Name = "label5";
			this.label5.Size = new Size(147, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Angle in Degrees (ThetaStar):";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(323, 16);
			this.label4.Name = "label4";
			this.label4.Size = new Size(84, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Iterations (Niter):";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(8, 42);
			this.label3.Name = "label3";
			this.label3.Size = new Size(72, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Triples (Ntrip):";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new Size(123, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Nearest Neighbors (NN):";
			this.dlgSaveFile.Filter = "Comma Separated (*.csv)|*.csv|Text files (*.txt)|*.txt";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(602, 456);
			this.Controls.Add(this.grpParameters);
			this.Controls.Add(this.grpMissingValues);
			this.Controls.Add(this.grpInputFile);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "FrmMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Head-Bang";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.grpInputFile.ResumeLayout(false);
			this.grpInputFile.PerformLayout();
			this.grpMissingValues.ResumeLayout(false);
			this.grpMissingValues.PerformLayout();
			this.grpMissingValuesEncountered.ResumeLayout(false);
			this.grpMissingValuesEncountered.PerformLayout();
			this.grpParameters.ResumeLayout(false);
			this.grpParameters.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void mnuHelpCitation_Click(object sender, EventArgs e)
		{
			new dlgCitation().ShowDialog();
		}

		private void mnuHelpAbout_Click(object sender, EventArgs e)
		{
			new dlgAbout().ShowDialog();
		}

		private void mnuHelpHOTWHomePage_Click(object sender, EventArgs e)
		{
			Process.Start("http://software.example/headbang/");
		}

		private void mnuHelpHOTWFAQ_Click(object sender, EventArgs e)
		{
			Process.Start("http://software.example/headbang/faqs.html");
		}

		/// <summary>
		/// One click raises this handler twice, once for the button being unchecked and once for
		/// the button being checked. ResetRadioButtons reads only the current state, so both runs
		/// agree.
		/// </summary>
		private void rdoNoMissing_CheckedChanged(object sender, EventArgs e)
		{
			this.ResetRadioButtons();
		}

		private void txtMaxRecSkipped_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
		}

		private void txtUseValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
		}

		private void txtNearestNeighbor_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
		}

		private void txtTriples_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
		}

		private void txtIterations_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
		}

		private void txtAngle_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = ValidDigit(e.KeyChar);
			int iAngle;
			// The check reads the text as it will stand with this key, the selection replaced by the
			// typed character; a value over 180 is reset to the 135 default and the key is dropped.
			// A key that MaxLength would refuse leaves the text as it is, so it is not checked.
			string sText = this.txtAngle.Text.Remove(this.txtAngle.SelectionStart, this.txtAngle.SelectionLength).Insert(this.txtAngle.SelectionStart, e.KeyChar.ToString());
			// Example: with "19" and the caret at the end, typing '5' gives "195", which is above
			// 180, so the box resets to 135. Typing '0' gives "190" and is refused the same way,
			// while "180" is accepted.
			if (e.KeyChar != '\0' && sText.Length <= this.txtAngle.MaxLength && int.TryParse(sText, out iAngle) && iAngle > 180)
			{
				MessageBox.Show("ThetaStar cannot be greater than 180.", "Invalid Input!", MessageBoxButtons.OK);
				this.txtAngle.Text = "135";
				e.Handled = true;
			}
		}

		private void mnuFileExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void tbtnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, "headbang.chm");
		}

		private void mnuHelpContents_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, "headbang.chm");
		}

		/// <summary>
		/// The toolbar button and File &gt; Execute both run the same Go path.
		/// </summary>
		private void tbtnExecute_Click(object sender, EventArgs e)
		{
			this.Go();
		}

		private void mnuFileExecute_Click(object sender, EventArgs e)
		{
			this.Go();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			this.OnBrowse();
		}
	}
}
