using System.Drawing;
using System.Windows.Forms;

namespace Headbang
{
	/// <summary>
	/// The start screen: the About screen with a check box that, checked when it closes,
	/// stores "Hide Splash" so that later starts skip it.
	/// </summary>
	public class dlgSplash : dlgAbout
	{
		private CheckBox chkHideSplash;

		public dlgSplash()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.chkHideSplash = new CheckBox();
			this.SuspendLayout();
			this.chkHideSplash.AutoSize = true;
			this.chkHideSplash.Location = new Point(14, 72);
			this.chkHideSplash.Name = "chkHideSplash";
			this.chkHideSplash.TabIndex = 3;
			this.chkHideSplash.Text = "Do not show this screen again";
			this.chkHideSplash.UseVisualStyleBackColor = true;
			this.Controls.Add(this.chkHideSplash);
			this.Name = "dlgSplash";
			this.Text = "Head-Bang";
			this.FormClosed += new FormClosedEventHandler(dlgSplash_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void dlgSplash_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.chkHideSplash.Checked)
			{
				new RegistryTools().SetKeyBool("Hide Splash", true);
			}
		}
	}
}
