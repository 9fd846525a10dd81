/*
 * Unit tests for DataProcessing's INI storage and its text-to-number and byte helpers, which
 * report bad text by returning -1.
 */
using System.IO;
using Basiclibrary;
using Xunit;

public class DataProcessingTests
{
    private readonly DataProcessing data = new DataProcessing();

    [Fact]
    public void IniValueIsWrittenAndReadBackAndMissingKeyReadsEmpty()
    {
        // A fresh random file holds no values from earlier runs, and finally deletes it even when
        // an assertion fails.
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
        DataProcessing ini = new DataProcessing(path);
        try
        {
            ini.IniWriteValue("LanguageConfig", "language", "1");
            ini.IniWriteValue("Other", "key", "a");
            // Writing the same key again must replace its value and leave the other section
            // intact.
            ini.IniWriteValue("LanguageConfig", "language", "0");
            Assert.True(ini.ExistINIFile());
            Assert.Equal("0", ini.IniReadValue("LanguageConfig", "language"));
            Assert.Equal("a", ini.IniReadValue("Other", "key"));
            // A missing key and a missing section both read as empty text.
            Assert.Equal("", ini.IniReadValue("LanguageConfig", "missing"));
            Assert.Equal("", ini.IniReadValue("Missing", "language"));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void FailedConversionsGiveMinusOne()
    {
        Assert.Equal(-1, data.Text_TO_Int("x"));
        Assert.Equal(12, data.Text_TO_Int("12"));
        Assert.Equal(-1.0, data.Text_TO_Double("x"));
        Assert.Equal(-1.0, data.Text_TO_Double("x", 2));
        // The second argument sets decimal places, so 3.14159 to 2 places gives 3.14.
        Assert.Equal(3.14, data.Text_TO_Double("3.14159", 2));
        Assert.Equal(-1, data.Text_TO_H_Byte("x"));
        Assert.Equal(-1, data.Text_TO_L_Byte("x", 2));
    }

    [Fact]
    public void HighAndLowBytesWithAndWithoutFactor()
    {
        // 4660 is 0x1234, so the high byte is 0x12 = 18 and the low byte is 0x34 = 52.
        Assert.Equal(18, data.Text_TO_H_Byte("4660"));
        Assert.Equal(52, data.Text_TO_L_Byte("4660"));
        // Scaled by 2, 300 becomes 600 = 0x0258, so the high byte is 2 and the low byte is 0x58 =
        // 88.
        Assert.Equal(2, data.Text_TO_H_Byte("300", 2));
        Assert.Equal(88, data.Text_TO_L_Byte("300", 2));
    }

    [Fact]
    public void DigitsAreExtractedAndBytesDecodedOverARange()
    {
        // Text_To_num keeps only the digits, and null gives empty text.
        Assert.Equal("123", data.Text_To_num("a1b23"));
        Assert.Equal("", data.Text_To_num(null));
        byte[] bytes = { 76, 97, 115, 101, 114 };
        // The range runs from index 1 up to but not including index 4, which is three bytes;
        // without a range the whole array is decoded.
        Assert.Equal("ase", data.Byte_TO_Ascii(bytes, 1, 4));
        Assert.Equal("Laser", data.Byte_TO_Ascii(bytes));
    }
}
