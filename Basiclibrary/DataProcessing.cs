/*
 * Wraps assorted conversions for the rest of the program: INI file access through the Windows
 * kernel32 profile functions, text-to-number parsing that returns -1 instead of throwing,
 * splitting a parsed integer into high and low bytes, digit extraction, ASCII decoding and a
 * blocking delay. The INI methods all read the inipath field, so an instance must be built with
 * the path-taking constructor (or have inipath set) before IniWriteValue, IniReadValue or
 * ExistINIFile are called. The other methods use no instance state.
 */
using System;
using System.Text;

//for string to number
using System.Text.RegularExpressions;

//for ini files
using System.Runtime.InteropServices;

namespace Basiclibrary
{
    public class DataProcessing
    {

        /// <summary>
        /// Path to the INI file shared by the three INI methods; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public string inipath;

        //write ini file
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
    string val, string filePath);
        //read ini file
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
    string def, StringBuilder retVal, int size, string filePath);

        public DataProcessing(string INIPath)
        {
            inipath = INIPath;
        }

        public DataProcessing()

        {

        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.inipath);
        }

        public string IniReadValue(string Section, string Key)
        {
            // Values longer than the 500-character buffer come back truncated, and a missing key
            // yields the empty default.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(Section, Key, "", temp, 500, this.inipath);
            return temp.ToString();
        }

        public bool ExistINIFile()
        {
            return System.IO.File.Exists(inipath);
        }

        //string to number
        public int Text_TO_Int(string a)
        {
            int b = -1;
            // A failed parse returns -1, so callers get the same result for "abc" and for "-1".
            if (!int.TryParse(a, out b)) { b = -1; }
            return b;

        }

        public string Int_To_Text(int a)
        {

            return a.ToString();
        }

        public double Text_TO_Double(string a)
        {
            double b = -1.0;
            // TryParse uses the current culture, so the accepted decimal separator depends on
            // system settings.
            if (!Double.TryParse(a, out b))
            {
                b = -1.0;
            }
            return b;

        }

        public string Double_TO_Text(double a)
        {

            return a.ToString();

        }
        public double Text_TO_Double(string a, int bit)
        {
            double b = -1.0;
            if (!Double.TryParse(a, out b))
            {
                b = -1.0;
            }

            // Math.Round rounds half to even by default, so "2.5" with bit 0 gives 2; a failed
            // parse stays -1 after rounding.
            return Math.Round(b, bit) ;

        }

        public string Double_TO_Text(double a, int bit)
        {

            return Math.Round(a, bit).ToString();

        }

        public int Text_TO_H_Byte(string a)
        {
            int b = 0;
            if (!int.TryParse(a, out b))
            {
                b = -1;
                return b;
            }
            else
            {
                // Example: "1000" gives 1000 >> 8 = 3, the high byte of the low 16 bits.
                return (b >> 8);
            }
        }

        public int Text_TO_H_Byte(string a, int c)
        {
            int b = 0;
            if (!int.TryParse(a, out b))
            {
                b = -1;
                return b;
            }
            else
            {
                // Multiplication binds tighter than the shift, so "300" with c = 2 gives 600 >> 8
                // = 2.
                return ((b * c >> 8) );
            }
        }

        public string Byte_TO_Hex_Text(byte a)
        {
            return a.ToString("X2");
        }

        public string Byte_TO_D_Text(byte a)
        {
            return a.ToString();
        }

        public int Text_TO_L_Byte(string a)
        {
            int b = 0;
            if (!int.TryParse(a, out b))
            {
                b = -1;
                return b;
            }
            else
            {
                // Example: "1000" gives 1000 & 0xff = 232.
                return (b & 0xff);
            }
        }

        public int Text_TO_L_Byte(string a, int c)
        {
            int b = 0;
            if (!int.TryParse(a, out b))
            {
                b = -1;
                return b;
            }
            else
            {
                // Multiplication binds tighter than &, so "300" with c = 2 gives 600 & 0xff = 88.
                return ((b * c & 0xff));
            }
        }

        //文本转换数字字符（提取数字）  
        public string Text_To_num(string a)
        {

            string num="";
            try
            {
                // Removes every run of non-digits, so "a1-2.3" becomes "123"; a null input makes
                // Regex.Replace throw, which is caught to return "".
                num = Regex.Replace(a, @"[^0-9]+", "");
            }
            catch
            {

                return "";
            }
            return num;
        }

        public void Delay_Time(int a)
        {
            // Blocks the calling thread for a milliseconds.
            System.Threading.Thread.Sleep(a);
        }



        //get local directory
        public string Get_Local_Running_Directory(string filepath)
        {
            // filepath is appended as given, with no separator added between it and the base
            // directory.
            return (AppDomain.CurrentDomain.BaseDirectory + filepath);
        }

        public string Byte_TO_Ascii(byte[] a)
        {
            return System.Text.Encoding.ASCII.GetString(a);
        }

        public string Byte_TO_Ascii(byte[] a, int Start, int End)
        {
            var data = "";

            // Decodes from Start up to but not including End, one byte at a time; bytes above 127
            // decode as '?'.
            for (var i = Start; i < End; i++) {
                data += System.Text.Encoding.ASCII.GetString(a, i, 1);
            }

            return data;
        }

    }
}
