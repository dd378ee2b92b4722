/*
 * Entry point: runs FrmMain's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Headbang
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new FrmMain());
		}
	}
}
