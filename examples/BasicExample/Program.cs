using System;
using System.IO;
using Basiclibrary;
using Thorlabs.TLPM_32.Interop;

// Shows the two libraries at work: an INI value written and read back through DataProcessing,
// a few texts turned into numbers and bytes, and the power-unit selectors of the TLPM driver.
class Program
{
    static void Main()
    {
        string iniPath = Path.Combine(Path.GetTempPath(), "BasicExample.ini");
        DataProcessing data = new DataProcessing(iniPath);
        data.IniWriteValue("LanguageConfig", "language", "1");
        Console.WriteLine("INI " + iniPath + ": LanguageConfig/language = " + data.IniReadValue("LanguageConfig", "language"));

        Console.WriteLine("Text_TO_Int(\"42\") = " + data.Text_TO_Int("42"));
        Console.WriteLine("Text_TO_Double(\"3.14159\", 2) = " + data.Text_TO_Double("3.14159", 2));
        Console.WriteLine("Text_TO_H_Byte(\"4660\") = " + data.Text_TO_H_Byte("4660") + ", Text_TO_L_Byte(\"4660\") = " + data.Text_TO_L_Byte("4660"));
        Console.WriteLine("Text_TO_H_Byte(\"300\", 2) = " + data.Text_TO_H_Byte("300", 2) + ", Text_TO_L_Byte(\"300\", 2) = " + data.Text_TO_L_Byte("300", 2));
        Console.WriteLine("Text_To_num(\"a1b23\") = " + data.Text_To_num("a1b23"));
        Console.WriteLine("Byte_TO_Ascii(\"Laser\" bytes, 1, 4) = " + data.Byte_TO_Ascii(new byte[] { 76, 97, 115, 101, 114 }, 1, 4));

        Console.WriteLine("TLPM power units: Watt = " + TLPMConstants.PowerUnitWatt + ", dBm = " + TLPMConstants.PowerUnitDbm);
    }
}
