/*
 * Base class for the settings classes: each instance reads and writes one named section of
 * TellaLin.ini in the user's application-data folder through private-profile calls. Values are
 * stored as strings. The typed getters parse them and return the given default when an entry is
 * empty or fails to parse, and the typed setters write ToString() output. Subclasses choose their
 * section through the constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace TellaLin.Business.Client.Registry
{
	internal class RegistryBase
	{
		private static int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename) => Stubs.Kernel32Ini.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, lpReturnString, nSize, lpFilename);
		private static int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename) => Stubs.Kernel32Ini.WritePrivateProfileString(lpAppName, lpKeyName, lpString, lpFilename);

        private readonly string appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TellaLin");
        private readonly string category;
        protected RegistryBase(string pValueKey)
		{
			this.category = pValueKey;
		}
		
		protected string GetString(string key)
		{
			// A buffer of 1000 spaces is passed with a size of 999; text from the first NUL onward
			// is cut and the rest trimmed, so an unwritten buffer comes back as an empty string.
			String result= new String(' ', 1000);
			RegistryBase.GetPrivateProfileString(category, key, "", result, 999, appDataPath + "\\TellaLin.ini");
			
			if (result.IndexOf('\0') >= 0)
				result= result.Substring(0, result.IndexOf('\0'));
			return result.Trim();
		}
		
		protected string GetString(string key, string defaultValue)
		{
			string retVal= this.GetString(key);
			if (!String.IsNullOrEmpty(retVal))
				return retVal;
			return defaultValue;
		}
		
		/// <summary>
		/// Any exception, such as non-numeric or out-of-range text, returns defaultValue; "12x"
		/// gives the default.
		/// </summary>
		protected long GetLong(string name, long defaultValue)
		{
			try
			{
			    string value= this.GetString(name);
			    if (value == String.Empty)
			        return defaultValue;
			    return long.Parse(value);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}
		
		protected int GetInteger(string name, int defaultValue)
		{
			try
			{
			    string value= this.GetString(name);
			    if (value == String.Empty)
			        return defaultValue;
			    return Int32.Parse(value);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}
		
		protected bool GetBoolean(string name, bool defaultValue)
		{
			try
			{
			    string value= this.GetString(name);
			    if (value == String.Empty)
			        return defaultValue;
			    // Boolean.Parse ignores case, so it reads the True and False text that SetBoolean
			    // writes.
			    return Boolean.Parse(value);
			}
			catch (Exception)
			{
				return defaultValue;
			}
		}
		
		protected void SetInteger(string name, int intValue)
		{
			this.WriteString(name, intValue.ToString());
		}
		
		protected void SetLong(string name, long longValue)
		{
			this.WriteString(name, longValue.ToString());
		}
		
		protected void SetBoolean(string name, bool boolValue)
		{
			this.WriteString(name, boolValue.ToString());
		}
		
		protected void WriteString(string key, string keyValue)
		{
			RegistryBase.WritePrivateProfileString(category, key, keyValue, appDataPath + "\\TellaLin.ini");
		}
    }
}
