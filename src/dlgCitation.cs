/*
 * Fixed dialog with read-only text citing the program, with its three-part assembly version, and
 * the method.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Headbang
{
	/// <summary>
	/// Help > Suggested Citation: how to cite the program and the method.
	/// </summary>
	public class dlgCitation : Form
	{
		private TextBox txtCitation;

		private Button btnOK;

		public dlgCitation()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtCitation = new TextBox();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.txtCitation.Location = new Point(12, 12);
			this.txtCitation.Multiline = true;
			this.txtCitation.Name = "txtCitation";
			this.txtCitation.ReadOnly = true;
			this.txtCitation.Size = new Size(400, 130);
			this.txtCitation.TabIndex = 1;
			this.txtCitation.Text = "The program:\r\nHead-Bang, version " + typeof(dlgCitation).Assembly.GetName().Version.ToString(3)
				+ " [Computer software].\r\n\r\nThe method:\r\nHansen, K. M. (1991). Head-banging: robust smoothing in the plane. "
				+ "IEEE Transactions on Geoscience and Remote Sensing, 29(3), 369-378.";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(337, 150);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(424, 185);
			this.Controls.Add(this.txtCitation);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgCitation";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Suggested Citation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
