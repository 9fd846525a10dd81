/*
 * Reads and writes key values in one INI file through the Win32 profile-string functions. The
 * constructor fixes the file path, and each IniWrite or IniGet call goes to that file.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Dfb
{
    class IniConfig
    {
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retval, int size, string filepath);

        string Path = "";
        public IniConfig(string Inipath)
        {
            Path = Inipath;
        }

        public void IniWrite(string section, string key, string value)
        {
             WritePrivateProfileString(section, key, value, Path);
        }

        public string IniGet(string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing key yields the empty default. Values longer than 254 characters are cut to
            // fit the 255-character buffer.
            GetPrivateProfileString(section, key, "", temp, 255, Path);
            return temp.ToString();
        }
    }
}
