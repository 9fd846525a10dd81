using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using SerialPort = 多级参数放大.SerialPort;

public class ActionTests
{
    // Configuration texts: option bits 0x08 power mode, 0x10 motor menu, 0x40 optical switch;
    // 0x02 wave menu.
    private const string PowerMode = "000058000000000";
    /// <summary>
    /// 0x12 is 0x10 | 0x02, so the motor and wave menus are both shown; PowerMode's 0x58 is 0x40 |
    /// 0x10 | 0x08.
    /// </summary>
    private const string MotorAndWave = "000012000000000";

    /// <summary>
    /// Reads the main window's text for the current SerialPort.Language, so log checks hold
    /// whichever language is set.
    /// </summary>
    private static string Text(int index)
    {
        return SerialPort.Language_Set_Form1[SerialPort.Language, index];
    }

    /// <summary>
    /// Waits up to 20 s until ReadConfig is 1 and label_RH reads 45.2, so later steps act on a
    /// window already laid out from the configuration.
    /// </summary>
    private static void Connect(ProgramRun run, StandIn standIn)
    {
        run.ChoosePort(standIn.Link);
        // timer1 lays the window out by the configuration text once the handshake is done.
        Assert.True(ProgramRun.WaitUntil(() => run.Field<int>("ReadConfig") == 1 && run.Text("label_RH") == "45.2", 20000));
    }

    /// <summary>
    /// The text and the click are set in one UI call, so button1 always sees the password already
    /// typed.
    /// </summary>
    private static void EnterPassword(ProgramRun run, string password)
    {
        Form dialog = ProgramRun.WaitFor(() => run.Open("PasswordForm"));
        Assert.NotNull(dialog);
        run.Ui(() =>
        {
            dialog.Controls.Find("textBox1", false)[0].Text = password;
            ((Button)dialog.Controls.Find("button1", false)[0]).PerformClick();
        });
    }

    /// <summary>
    /// Searches child controls recursively, so controls inside group boxes are found too; a missing
    /// name throws, because index 0 of an empty array fails.
    /// </summary>
    private static Control Child(ProgramRun run, Form form, string name)
    {
        return run.Ui(() => form.Controls.Find(name, true)[0]);
    }

    [Fact]
    public void EmissionSwitchesTheStagesOnWithTheCurrentAndOffAgain()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            Button button3 = run.Field<Button>("button3");
            // Tbb4 is the current box; 6 is above every single stage's limit, so the current is
            // split over three stages.
            run.Ui(() => run.Field<TextBox>("Tbb4").Text = "6");
            run.Ui(() => button3.PerformClick());
            // 6 A passes stage 1's limit of 2 A and the 5 A of stages 1 and 2.
            Assert.True(ProgramRun.WaitUntil(() => run.Text("ATb1") == "2" && run.Text("ATb2") == "3" && run.Text("Atb3") == "1"));
            Assert.True(standIn.Logged("0x30 stage enable 0x01") && standIn.Logged("0x34 set current 6.00 A"));
            // The log line is built from texts 26 and 24 around " 6A ", so it matches in the
            // current language.
            Assert.True(run.Logged(Text(26) + " 6A " + Text(24)));
            Assert.True(run.Logged(Text(27)) && run.Logged(Text(29)));
            // ImageIndex 3 marks emission on; after the second click it is back to 0.
            Assert.Equal(3, run.Ui(() => button3.ImageIndex));

            run.Ui(() => button3.PerformClick());
            Assert.True(ProgramRun.WaitUntil(() => run.Text("ATb1") == "0" && run.Text("Atb3") == "0"));
            Assert.True(standIn.Logged("0x30 stage enable 0x00"));
            Assert.Equal(0, run.Ui(() => button3.ImageIndex));
        }
    }

    [Fact]
    public void EmissionInPowerModeSwitchesStageOneOnWithNoMessageBox()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB6", PowerMode))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            run.Ui(() => run.Field<Button>("button3").PerformClick());
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x30 stage enable 0x01") && run.Logged(Text(24))));
            // The acknowledgement is handled on the UI thread, so a box it showed is open by now;
            // Dispose would close it unseen.
            Assert.False(run.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
            // In power mode no current is sent, only the stage enable.
            Assert.False(standIn.Logged("set current"));
        }
    }

    [Fact]
    public void ACurrentThatIsNoNumberShowsErrorAndSendsNothing()
    {
        using (ProgramRun run = new ProgramRun())
        {
            // -1 is a marker: if it is unchanged at the end, SetCurrent stored no current.
            SerialPort.P0_data = -1;
            run.Ui(() => run.Field<TextBox>("Tbb4").Text = "six");
            // Post queues the call without waiting, because the error box it raises is modal and
            // would block run.Ui; CloseMessageBox then closes the box and returns its text.
            run.Post(() => run.Call("SetCurrent"));
            // First throws if no part of the '|'-split text equals "Error", so this checks that
            // one part is exactly that word.
            Assert.Equal("Error", run.CloseMessageBox().Split('|').First(t => t == "Error"));
            // An empty Ch_Ml_Fs means no command was queued for the port.
            Assert.True(SerialPort.Ch_Ml_Fs.IsEmpty);
            Assert.Equal(-1f, SerialPort.P0_data);
        }
    }

    [Fact]
    public void ThePowerBoxSendsASetpointWithinMaxPowerOnly()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB6", PowerMode))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            Label power = run.Field<Label>("label_Power");
            List<string> shown = new List<string>();
            // The handler collects every text label_Power takes, so a value shown only briefly is
            // still seen; it runs on the UI thread, hence the list is read inside run.Ui.
            run.Ui(() => power.TextChanged += (s, e) => shown.Add(power.Text));
            TextBox box = run.Field<TextBox>("textBox2");
            Button send = run.Field<Button>("button6");
            Assert.True(run.Ui(() => box.Visible && send.Visible));

            run.Ui(() => box.Text = "1.5");
            run.Ui(() => send.PerformClick());
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x11 power setpoint 1.500 W")));
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => shown.Contains("1.5"))));

            // 10.5 W is above the maximum power, which gives a lower-case "error" box; "1,5x" is
            // no number and gives "Error".
            run.Ui(() => box.Text = "10.5");
            run.Post(() => send.PerformClick());
            Assert.Contains("error", run.CloseMessageBox());
            run.Ui(() => box.Text = "1,5x");
            run.Post(() => send.PerformClick());
            Assert.Contains("Error", run.CloseMessageBox());
            Assert.True(SerialPort.Ch_Ml_Fs.IsEmpty);
            // Neither rejected value may reach the device.
            Assert.False(standIn.Logged("10.500 W"));
        }
    }

    [Fact]
    public void TheRatioBoxAndItsBarFollowEachOtherAndSendTheRatio()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            TextBox box = run.Field<TextBox>("textBox1");
            多级参数放大.InteractiveProgressBar bar = run.Field<多级参数放大.InteractiveProgressBar>("interactiveProgressBar1");
            // Setting the text alone moves the bar to 500, with no key needed.
            run.Ui(() => box.Text = "500");
            Assert.Equal(500, run.Ui(() => bar.Value));
            // Return sends the ratio; label_Ratio should then show 50, that is 500 out of the
            // bar's maximum of 1000.
            run.Call("textBox1_KeyUp", box, new KeyEventArgs(Keys.Return));
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x51 ratio 500")));
            Assert.True(ProgramRun.WaitUntil(() => run.Text("label_Ratio") == "50"));

            // A click at the bar's right end sets its maximum, which the box mirrors.
            run.Ui(() => bar.GetType().GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bar.Width, 5, 0) }));
            Assert.Equal("1000", run.Ui(() => box.Text));
        }
    }

    [Fact]
    public void TheOpticalSwitchGoesOnThenOff()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB6", PowerMode))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            Button button8 = run.Field<Button>("button8");
            run.Ui(() => button8.PerformClick());
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x5E optical switch on")));
            // The button turns green while the switch is on and grey once it is off.
            Assert.Equal(System.Drawing.Color.Green, run.Ui(() => button8.BackColor));
            run.Ui(() => button8.PerformClick());
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x5E optical switch off")));
            Assert.Equal(System.Drawing.Color.Gray, run.Ui(() => button8.BackColor));
        }
    }

    [Fact]
    public void TheDeviceLabelIsKeptPerSerialNumberAndShownOnReconnect()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            ToolStripTextBox box = run.Ui(() => run.Field<ToolStripTextBox>("toolStripTextBox1"));
            ToolStripDropDownButton label = run.Ui(() => run.Field<ToolStripDropDownButton>("toolStripDropDownButton2"));
            run.Ui(() => box.Text = "Bench A");
            // Return in the box saves the label under the device's serial number as a
            // tab-separated line of deviceInfo.txt.
            run.Call("toolStripTextBox1_KeyDown", box, new KeyEventArgs(Keys.Return));
            Assert.Contains("SN000001\tBench A", File.ReadAllLines("deviceInfo.txt"));

            // Both texts are cleared before reconnecting, so the label seen afterwards can only
            // come from the file.
            run.Ui(() => { label.Text = ""; box.Text = ""; });
            run.ChoosePort(standIn.Link);
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => label.Text) == "Bench A", 20000));
            Assert.Equal("Bench A", run.Ui(() => box.Text));
            // The file is removed, so other tests do not start with a saved label.
            File.Delete("deviceInfo.txt");
        }
    }

    [Fact]
    public void TheConfigurationWindowSavesTheTextAndRom()
    {
        // Option bits 0x5A: power mode as above, and 0x02, whose box is kept on a mouse click only.
        using (StandIn standIn = new StandIn("/dev/ttyUSB6", "00005A000000000"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            // Typing "administrator" in the power box and pressing its send button opens the
            // configuration window instead of sending a setpoint.
            run.Ui(() => run.Field<TextBox>("textBox2").Text = "administrator");
            run.Ui(() => run.Field<Button>("button6").PerformClick());
            Form config = ProgramRun.WaitFor(() => run.Open("Set_Conifg"));
            Assert.NotNull(config);
            // The ticked boxes follow the bits set in 0x5A, and checkBox5 starts clear.
            Assert.True(run.Ui(() => ((CheckBox)Child(run, config, "checkBox6")).Checked && ((CheckBox)Child(run, config, "checkBox4")).Checked && ((CheckBox)Child(run, config, "Rb10")).Checked && ((CheckBox)Child(run, config, "checkBox2")).Checked));
            Assert.False(run.Ui(() => ((CheckBox)Child(run, config, "checkBox5")).Checked));
            // The window's own general query and unlock are answered before it saves.
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x0C password 12345678 right")));
            // A fixed pause after the unlock is logged, before the save starts.
            System.Threading.Thread.Sleep(300);

            run.Ui(() => ((CheckBox)Child(run, config, "checkBox5")).Checked = true);
            run.Post(() => ((Button)Child(run, config, "button1")).PerformClick());
            run.CloseMessageBox();
            // Bytes 5 to 14 of MYbyte12 hold the ten configuration characters that were sent;
            // ticking checkBox5 should turn 5A into 7A, that is, add 0x20.
            string sent = Encoding.ASCII.GetString(SerialPort.MYbyte12, 5, 10);
            Assert.Equal("7A", sent.Substring(4, 2));
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x10 general parameters: config \"" + sent)));
            // The main window should take the new text as its stored configuration.
            Assert.True(ProgramRun.WaitUntil(() => run.Field<string>("ReadConfigData").StartsWith(sent)));

            // Closing the window saves to ROM, which shows "Save ROM OK" and sends 0x0E.
            run.Ui(() => config.Close());
            Assert.Contains("Save ROM OK", run.CloseMessageBox());
            Assert.True(standIn.Logged("0x0E"));
        }
    }

    [Fact]
    public void AProtectedSettingOpensWithTheRightPasswordOnly()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            // This menu item asks for a password; a wrong one gives an error, leaves
            // SerialPort.password empty and opens no SetDrive window.
            run.Click("设置驱动ToolStripMenuItem");
            EnterPassword(run, "00000000");
            Assert.Contains("password error", run.CloseMessageBox());
            Assert.Equal("", SerialPort.password);
            Assert.Null(run.Open("SetDrive"));

            // The wrong password is not kept: it is asked for again.
            run.Click("设置通用ToolStripMenuItem");
            EnterPassword(run, "12345678");
            Assert.NotNull(ProgramRun.WaitFor(() => run.Open("Form2")));
            Assert.True(standIn.Logged("0x0C password 12345678 right"));
        }
    }

    [Fact]
    public void ThePowerLevelWindowIsFilledWhileItIsOpen()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB7"))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            run.Click("powerLevelConfigToolStripMenuItem");
            EnterPassword(run, "12345678");
            多级参数放大.PowerLevel window = (多级参数放大.PowerLevel)ProgramRun.WaitFor(() => run.Open("PowerLevel"));
            Assert.NotNull(window);
            Assert.True(ProgramRun.WaitUntil(() => run.Ui(() => window.comboBox_temp.SelectedIndex == 2 && window.checkBox_On.Checked && window.textBox_MinCurrent.Text == "150")));
            // isInitializing must be false once the fields are filled from the device's replies.
            Assert.False(window.isInitializing);
            // label20 must show the same text as the temperature combo box.
            Assert.Equal(run.Ui(() => window.comboBox_temp.Text), run.Ui(() => window.label20.Text));
        }
    }

    [Fact]
    public void TheMotorWindowShowsTheMotorReplies()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB8", MotorAndWave))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            Assert.True(run.Ui(() => run.Field<ToolStripMenuItem>("电机ToolStripMenuItem").Visible));
            run.Click("电机控制ToolStripMenuItem");
            Form motor = ProgramRun.WaitFor(() => run.Open("Form4"));
            Assert.NotNull(motor);
            Assert.True(ProgramRun.WaitUntil(() => Child(run, motor, "label2").Text == "12"));
            Assert.Equal("3", Child(run, motor, "label3").Text);
            Assert.Equal("关", Child(run, motor, "label7").Text);
            Assert.True(run.Ui(() => ((RadioButton)Child(run, motor, "radioButton32")).Checked));
            Assert.True(standIn.Logged("0xC2"));
        }
    }

    [Fact]
    public void TheWaveDfbMeterAnd6kWWindowsOpenFromTheirMenus()
    {
        using (StandIn standIn = new StandIn("/dev/ttyUSB8", MotorAndWave))
        using (ProgramRun run = new ProgramRun())
        {
            Connect(run, standIn);
            // Each pair is a menu item name and the form type it should open.
            foreach (string[] item in new[] { new[] { "waveToolStripMenuItem", "Wave" }, new[] { "fiberDFBToolStripMenuItem", "Fiber_DFB" }, new[] { "toolStripMenuItem3", "Gentec_EO" }, new[] { "LaserPoint_6kw", "LaserPoint_6kw" } })
            {
                run.Click(item[0]);
                Assert.NotNull(ProgramRun.WaitFor(() => run.Open(item[1])));
            }
            // Tx_Seed_1 and Tx_Seed_2 show the wave and power values kept in Dfb.Form1.
            Assert.True(ProgramRun.WaitUntil(() => run.Text("Tx_Seed_1") == "Wave:" + Dfb.Form1.WaveValue + "nm"));
            Assert.Equal("Power:" + Dfb.Form1.Power_1, run.Text("Tx_Seed_2"));
            Assert.True(run.Ui(() => run.Field<GroupBox>("groupBox6").Visible));
            Assert.True(ProgramRun.WaitUntil(() => standIn.Logged("0x5D")));
        }
    }

    [Fact]
    public void TheLanguageItemsSwitchTheTextsAndKeepTheChoice()
    {
        using (ProgramRun run = new ProgramRun())
        {
            run.Click("englishToolStripMenuItem");
            Assert.True(ProgramRun.WaitUntil(() => run.Text("groupBox1") == SerialPort.Language_Set_Form1[1, 10]));
            Assert.Equal(SerialPort.Language_Set_Form1[1, 0], run.Text("button3"));
        }
        // A second run checks that the English choice outlived the first run, then switches back
        // to Chinese.
        using (ProgramRun run = new ProgramRun())
        {
            Assert.Equal(1, SerialPort.Language);
            Assert.Equal(SerialPort.Language_Set_Form1[1, 11], run.Text("button2"));
            run.Click("简体中文ToolStripMenuItem");
            Assert.True(ProgramRun.WaitUntil(() => run.Text("groupBox1") == SerialPort.Language_Set_Form1[0, 10]));
        }
        // The choice is kept in Langeuage.ini, where 0 stands for the Chinese item chosen last.
        Assert.Equal("0", new Basiclibrary.DataProcessing(AppDomain.CurrentDomain.BaseDirectory + "Langeuage.ini").IniReadValue("LanguageConfig", "language"));
    }

    [Fact]
    public void ExitClosesTheProgram()
    {
        using (ProgramRun run = new ProgramRun())
        {
            run.Click("退出程序ToolStripMenuItem");
            // The exit item must dispose of the main window.
            Assert.True(ProgramRun.WaitUntil(() => run.Window.IsDisposed));
        }
    }
}
