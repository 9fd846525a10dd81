using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text;
using 多级参数放大;
using Xunit;

public class RuleTests
{
    [Fact]
    public void CrcsOfAKnownInput()
    {
        byte[] digits = Encoding.ASCII.GetBytes("123456789");
        // CRC16 leaves out the last two bytes of its input, where a frame carries its check.
        byte[] withRoom = Encoding.ASCII.GetBytes("123456789??");
        Assert.Equal(new byte[] { 0x4B, 0x37 }, Tb1.CRC16(withRoom));
        // The two calls differ only in the initial value, 0xFFFF or 0x0000, and the result changes
        // with it.
        Assert.Equal(new byte[] { 0x29, 0xB1 }, Tb1.Crc16Fast(digits, digits.Length, 0xFFFF, 0));
        Assert.Equal(new byte[] { 0x31, 0xC3 }, Tb1.Crc16Fast(digits, digits.Length, 0x0000, 0));
    }

    [Fact]
    public void CountCurrentInsideAtAndOutsideItsTable()
    {
        using (ProgramRun run = new ProgramRun())
        {
            Tb1 window = (Tb1)run.Window;
            Assert.Equal(3.6f, run.Ui(() => window.CountCurrent(10)), 3);
            // 24 falls between two table entries: the result is 3.8 plus four sevenths of a
            // further 0.1.
            Assert.Equal(3.6f + 0.2f + 0.1f * 4 / 7, run.Ui(() => window.CountCurrent(24)), 3);
            Assert.Equal(13.0f, run.Ui(() => window.CountCurrent(664)), 3);
            // Inputs below 10 or above 664 lie outside the table and give 13.0, the value at its
            // top end. These results are compared exactly.
            Assert.Equal(13.0f, run.Ui(() => window.CountCurrent(9)));
            Assert.Equal(13.0f, run.Ui(() => window.CountCurrent(665)));
        }
    }

    [Fact]
    public void LoadData2DropsNoteLinesAndJoinsRunsAcrossSequenceBreaks()
    {
        string path = Path.GetTempFileName();
        List<string> lines = new List<string>();
        // Twelve readings a minute apart with sequence 1 to 12. The note line follows at 8:12 and
        // holds no commas.
        for (int i = 0; i < 12; i++) lines.Add("2026/12/1 8:" + i.ToString("00") + ":00," + (i + 1) + ",5.0" + (i % 10));
        lines.Add("2026/12/1 8:12:00 换了光纤");
        lines.Add("2026/12/1 8:13:00,13,5.13");
        // A new run: the sequence starts again an hour later.
        lines.Add("2026/12/1 9:30:00,1,5.20");
        lines.Add("2026/12/1 9:36:00,2,5.21");
        File.WriteAllLines(path, lines);
        using (ProgramRun run = new ProgramRun())
        {
            Statistic statistic = OpenStatistics(run);
            List<DataPoint2> points = run.Ui(() => statistic.LoadData2(path));
            // The note line removes itself and the ten lines before it.
            Assert.Equal(new[] { 1, 2, 13, 1, 2 }, points.ConvertAll(p => p.Sequence).ToArray());
            Assert.Equal(0.0, points[0].HoursFromStart, 6);
            Assert.Equal(1.0 / 60, points[1].HoursFromStart, 6);
            // Each break in the sequence starts a run that continues the hours where the last run
            // ended, so the gaps in time between runs are left out.
            Assert.Equal(1.0 / 60, points[2].HoursFromStart, 6);
            Assert.Equal(1.0 / 60, points[3].HoursFromStart, 6);
            Assert.Equal(7.0 / 60, points[4].HoursFromStart, 6);
        }
        File.Delete(path);
    }

    [Fact]
    public void LoadDataSkipsBlankAndShortLines()
    {
        string path = Path.GetTempFileName();
        // Fields here are separated by spaces. The blank line and the line holding only a date and
        // time must be skipped.
        File.WriteAllLines(path, new[] { "2026/12/1 8:00:00 1 5.5", "", "2026/12/1 8:30:00", "2026/12/1 9:00:00 2 6.5" });
        using (ProgramRun run = new ProgramRun())
        {
            Statistic statistic = OpenStatistics(run);
            List<DataPoint2> points = run.Ui(() => statistic.LoadData(path));
            Assert.Equal(new[] { 5.5, 6.5 }, points.ConvertAll(p => p.Value).ToArray());
            // 9:00 is one hour after the first kept reading, at 8:00.
            Assert.Equal(1.0, points[1].HoursFromStart, 6);
        }
        File.Delete(path);
    }

    [Fact]
    public void MedianOfOddAndEvenCounts()
    {
        using (ProgramRun run = new ProgramRun())
        {
            Statistic statistic = OpenStatistics(run);
            List<DataPoint2> points = new List<DataPoint2>();
            foreach (double v in new[] { 7.0, 1.0, 5.0 })
                points.Add(new DataPoint2 { TimeStamp = new DateTime(2026, 12, 1, 8, points.Count, 0), Value = v });
            Statistic.StatisticsResult odd = run.Ui(() => statistic.ComputeStatistics(points));
            // Sorted, the values are 1, 5, 7, and the middle one is 5.
            Assert.Equal(5.0, odd.Median);
            Assert.Equal(7.0, odd.Max);
            // TotalTime runs from the first timestamp to the last, two minutes here.
            Assert.Equal(TimeSpan.FromMinutes(2), odd.TotalTime);
            points.Add(new DataPoint2 { TimeStamp = new DateTime(2026, 12, 1, 8, 3, 0), Value = 3.0 });
            // With 1, 3, 5, 7 the median is the mean of 3 and 5.
            Assert.Equal(4.0, run.Ui(() => statistic.ComputeStatistics(points)).Median);
        }
    }

    [Fact]
    public void DatabaseWritesABatchOnceTenReadingsWait()
    {
        DatabaseManager database = new DatabaseManager();
        database.InitializeDatabase();
        // The database file persists across tests, so counts are compared with the count taken
        // before.
        long before = Count("PdData");
        for (int i = 0; i < 9; i++) database.EnqueuePdData(i, 2, 3, 4, 5);
        // Nine queued readings write nothing; the tenth writes all ten at once.
        Assert.Equal(before, Count("PdData"));
        database.EnqueuePdData(9, 2, 3, 4, 5);
        Assert.Equal(before + 10, Count("PdData"));

        long temperatures = Count("TempData");
        for (int i = 0; i < 10; i++) database.EnqueueTempData(25.5, 26, 27, 28);
        Assert.Equal(temperatures + 10, Count("TempData"));
    }

    /// <summary>
    /// The statistics window, opened from its menu item.
    /// </summary>
    private static Statistic OpenStatistics(ProgramRun run)
    {
        // Ui waits for the click to return, which holds only while the statistics window opens
        // without a modal loop.
        run.Ui(() => run.Field<System.Windows.Forms.ToolStripMenuItem>("统计ToolStripMenuItem").PerformClick());
        return (Statistic)run.Open("Statistic");
    }

    public static long Count(string table)
    {
        // Counts are read from Readings.db in the test's base directory, the file the program's
        // database is expected to use.
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readings.db")))
        {
            connection.Open();
            using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM " + table, connection))
            {
                return (long)command.ExecuteScalar();
            }
        }
    }
}
