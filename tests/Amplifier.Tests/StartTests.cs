/*
 * Checks the main window right after start, before any port is chosen. Its texts come from the
 * language table for the current language, its port menu matches the system's ports, and its lamps
 * are grey.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;
using SerialPort = 多级参数放大.SerialPort;

public class StartTests
{
    [Fact]
    public void MainWindowShowsItsTextsPortListAndGreyLamps()
    {
        using (ProgramRun run = new ProgramRun())
        {
            int language = SerialPort.Language;
            Assert.Equal(SerialPort.Language_Set_Form1[language, 10], run.Text("groupBox1"));
            Assert.Equal(SerialPort.Language_Set_Form1[language, 0], run.Text("button3"));
            Assert.Equal(SerialPort.Language_Set_Form1[language, 18], run.Ui(() => run.Field<ToolStripMenuItem>("退出程序ToolStripMenuItem").Text));
            Assert.Equal(SerialPort.Language_Set_Form1[language, 20], run.Ui(() => run.Field<ToolStripStatusLabel>("TLabel1").Text));

            string[] ports = run.Ui(() => run.Field<ToolStripDropDownButton>("toolStripDropDownButton1").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // The menu must list the same names, in the same order, as the system reports them.
            Assert.Equal(System.IO.Ports.SerialPort.GetPortNames(), ports);

            // All seven lamps, ovalShape1 to ovalShape7, start DimGray.
            for (int i = 1; i <= 7; i++)
            {
                Assert.Equal(Color.DimGray, run.Ui(() => run.Field<OvalShape>("ovalShape" + i).FillColor));
            }
            // button3 is disabled while no port is chosen.
            Assert.False(run.Ui(() => run.Field<Button>("button3").Enabled));
        }
    }
}
