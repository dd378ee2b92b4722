/*
 * Fixed dialog showing the title and the first three parts of the assembly version, closed by OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Headbang
{
	/// <summary>
	/// Help > About: the program's title and version.
	/// </summary>
	public class dlgAbout : Form
	{
		private Label lblTitle;

		private Label lblVersion;

		private Button btnOK;

		public dlgAbout()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblVersion = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold);
			this.lblTitle.Location = new Point(12, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Head-Bang";
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new Point(14, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Version " + typeof(dlgAbout).Assembly.GetName().Version.ToString(3);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(197, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 103);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About Head-Bang";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
