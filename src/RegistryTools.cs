/*
 * Reads and writes boolean settings under the current user's Headbang key.
 */
using System;
using Microsoft.Win32;

namespace Headbang
{
	/// <summary>
	/// The program's settings, kept under HKEY_CURRENT_USER\Software\Headbang.
	/// </summary>
	public class RegistryTools
	{
		private const string KEYPATH = "Software\\Headbang";

		public bool GetKeyBool(string sName)
		{
			using (RegistryKey theKey = Registry.CurrentUser.OpenSubKey(KEYPATH))
			{
				// A missing key or value reads as false.
				return theKey != null && Convert.ToBoolean(theKey.GetValue(sName, false));
			}
		}

		public void SetKeyBool(string sName, bool bVal)
		{
			using (RegistryKey theKey = Registry.CurrentUser.CreateSubKey(KEYPATH))
			{
				// The flag is stored as the text of bVal.ToString(), which Convert.ToBoolean
				// parses back.
				theKey.SetValue(sName, bVal.ToString());
			}
		}
	}
}
