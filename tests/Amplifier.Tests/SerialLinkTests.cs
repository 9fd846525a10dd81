using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;
using SerialPort = 多级参数放大.SerialPort;

public class SerialLinkTests
{
    private static string Data(string file)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
    }

    [Fact]
    public void ConnectingShowsTheLiveStatusAndKeepsIt()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            // Rows already in PdData, so the later check counts only the rows this run adds.
            long rows = RuleTests.Count("PdData");
            run.ChoosePort(standIn.Link);
            Assert.True(ProgramRun.WaitUntil(() => run.Text("label_RH") == "45.2", 20000));
            Assert.Equal("25", run.Text("TTb1"));
            Assert.Equal("0", run.Text("ATb1"));
            Assert.Equal("100", run.Text("PdTb1"));
            Assert.Equal(Color.DarkGreen, run.Ui(() => run.Field<OvalShape>("ovalShape2").FillColor));
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => run.Field<ToolStripStatusLabel>("Tbb2").Text).EndsWith("SN000001")));
            Assert.True(standIn.Logged("0x03 temperature query"));
            Assert.True(ProgramRun.WaitUntil(() => RuleTests.Count("PdData") >= rows + 10));
            foreach (string file in new[] { "PDtb3.dat", "PDtb5.dat", "RH.dat" })
            {
                Assert.NotEmpty(File.ReadAllLines(Data(file)));
            }
            Assert.Contains(" - 45.2", File.ReadAllText(Data("RH.dat")));
        }
    }

    [Fact]
    public void TheMcuPanelOfTheConfigurationTextIsEmbeddedAndCharted()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB6", "020000000000000"))
        using (ProgramRun run = new ProgramRun())
        {
            run.ChoosePort(standIn.Link);
            Assert.True(ProgramRun.WaitUntil(() => run.Field<Form>("temp_Mcu") != null, 20000));
            Assert.True(run.Ui(() => run.Field<Panel>("panel2").Controls.Contains(run.Field<Form>("temp_Mcu"))));
            Assert.True(run.Ui(() => run.Field<ToolStripComboBox>("toolStripComboBox1").Visible));
            多级参数放大.Temp_Mcu panel = run.Field<多级参数放大.Temp_Mcu>("temp_Mcu");
            // Two chart points show the panel is refreshed again after its first fill.
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => panel.chart1.Series[0].Points.Count) >= 2));
            Assert.Equal("25.1", run.Ui(() => panel.Tb1.Text));
            Assert.True(standIn.Logged("0x05 MCU temperature query"));

            // The MCU choice picks which pair the panel shows.
            run.Ui(() => run.Field<ToolStripComboBox>("toolStripComboBox1").SelectedIndex = 1);
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => panel.Tb1.Text) == "26.3"));
        }
    }

    [Fact]
    public void ALostLinkClosesThePortAfterTenTicks()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB5"))
        using (ProgramRun run = new ProgramRun())
        {
            run.ChoosePort(standIn.Link);
            // Ch_Dk_Jc turning true marks the link as up before it is cut.
            Assert.True(ProgramRun.WaitUntil(() => run.Field<bool>("Ch_Dk_Jc"), 20000));
            DateTime lost = DateTime.Now;
            standIn.Dispose();
            string message = SerialPort.Language_Set_Form1[SerialPort.Language, 76];
            Assert.True(ProgramRun.WaitUntil(() => run.Logged(message), 20000));
            // More than eight seconds between cutting the link and the message shows the port is
            // not closed on the first failed tick.
            Assert.True(DateTime.Now - lost > TimeSpan.FromSeconds(8));
            Assert.False(SerialPort.serialPort1.IsOpen);
            // The next tick finds the link down and greys the lamps.
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => run.Field<OvalShape>("ovalShape2").FillColor) == Color.DimGray));
        }
    }

    [Fact]
    public void RepliesAreTakenApartByTheReceiveRules()
    {
        // PtyDevice is used instead of StandIn so that the test can split, corrupt or prefix each
        // status reply.
        using (PtyDevice device = new PtyDevice("/dev/ttyUSB8"))
        using (ProgramRun run = new ProgramRun())
        {
            run.ChoosePort(device.Link);
            Assert.True(ProgramRun.WaitUntil(() => run.Field<bool>("Ch_Dk_Jc"), 20000));
            // The general query that ends the handshake is answered first.
            System.Threading.Thread.Sleep(1000);

            // A t1 of 3000 hundredths is 30.00, shown as "30". It is sent as 30 bytes and then 43
            // bytes in separate reads, so it is shown only if the program joins the parts.
            byte[] split = Frames.Status(3000);
            device.Reply(Sub(split, 0, 30), Sub(split, 30, split.Length - 30));
            Assert.True(ProgramRun.WaitUntil(() => run.Text("TTb1") == "30"));

            byte[] bad = Frames.Status(3100);
            // In the 73-byte frame, Length minus 3 is the XOR check byte, and flipping it should
            // make the program drop the frame.
            bad[bad.Length - 3] ^= 0xFF;
            device.Reply(bad);
            Assert.True(ProgramRun.WaitUntil(() => device.AllSent));
            // AllSent only says the frame was written; the pause gives the program time to read it
            // before the display is checked.
            System.Threading.Thread.Sleep(500);
            Assert.Equal("30", run.Text("TTb1"));
            // A good frame right after the bad one shows that one bad frame does not stall the
            // link.
            device.Reply(Frames.Status(3200));
            Assert.True(ProgramRun.WaitUntil(() => run.Text("TTb1") == "32"));

            byte[] good = Frames.Status(3300);
            // Bytes before the 0x50 head, including a stray CR LF, must be skipped to find the
            // frame.
            byte[] garbage = new byte[] { 0x0D, 0x0A, 0x13, 0x37 };
            byte[] late = new byte[garbage.Length + good.Length];
            garbage.CopyTo(late, 0);
            good.CopyTo(late, garbage.Length);
            device.Reply(late);
            Assert.True(ProgramRun.WaitUntil(() => run.Text("TTb1") == "33"));

            // A frame read together with the head of the next is taken alone; the head waits.
            List<string> shown = new List<string>();
            // Every value shown is recorded, since 33.25 may be replaced by 33.5 before a poll of
            // TTb1 could see it.
            run.Ui(() => run.Field<Label>("TTb1").TextChanged += (s, e) => shown.Add(run.Field<Label>("TTb1").Text));
            byte[] next = Frames.Status(3350);
            // The first chunk is the whole 33.25 frame plus the first 10 bytes of the 33.5 frame,
            // and the second chunk carries its other 63 bytes.
            device.Reply(Frames.Status(3325).Concat(Sub(next, 0, 10)).ToArray(), Sub(next, 10, next.Length - 10));
            Assert.True(ProgramRun.WaitUntil(() => run.Text("TTb1") == "33.5"));
            Assert.Contains("33.25", run.Ui(() => shown.ToArray()));

            // PD 1's 0x40 alarm is reported once while it stays, and again after it clears.
            string alarm = SerialPort.Language_Set_Form1[SerialPort.Language, 51];
            // Status byte 0x41 sets the 0x40 bit on top of the 0x01 that the normal replies carry.
            device.Reply(Frames.Status(3400, 0x41), Frames.Status(3500, 0x41), Frames.Status(3600, 0x41));
            Assert.True(ProgramRun.WaitUntil(() => device.AllSent && run.Text("TTb1") == "36"));
            Assert.Equal(1, Occurrences(run.Text("Rtbox"), alarm));
            device.Reply(Frames.Status(3700, 0x01), Frames.Status(3800, 0x41));
            Assert.True(ProgramRun.WaitUntil(() => run.Text("TTb1") == "38"));
            Assert.Equal(2, Occurrences(run.Text("Rtbox"), alarm));
        }
    }

    /// <summary>
    /// Copies length bytes from start; Array.Copy throws if that range runs past the end.
    /// </summary>
    private static byte[] Sub(byte[] bytes, int start, int length)
    {
        byte[] part = new byte[length];
        Array.Copy(bytes, start, part, 0, length);
        return part;
    }

    /// <summary>
    /// Counts matches of part in text, searching again from one past each match, so overlapping
    /// matches count too.
    /// </summary>
    private static int Occurrences(string text, string part)
    {
        int count = 0;
        for (int at = text.IndexOf(part); at >= 0; at = text.IndexOf(part, at + 1)) count++;
        return count;
    }
}
