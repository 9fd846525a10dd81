/*
 * Runs the main window's side of a serial command protocol. Button and timer handlers build
 * fixed-layout frames for stage switching, set current and password unlock. SendData fills in each
 * frame's check bytes, the frame is queued on SerialPort.Ch_Ml_Fs, and a command code is recorded
 * in SerialPort.OPSPture. Form1_Load configures the port, applies the saved language and starts
 * backgroundWorker1 and timer1. While connected, timer1 reads the configuration once through
 * Read_config to lay out the window, then switches on further stages once per new P0_data stored
 * by SetCurrent. While disconnected, it calls LED on every tick to reset the display;
 * CountCurrent, CRC16 and Crc16Fast are standalone calculations.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using NLog;
using Dfb;
using System.Text;
using Microsoft.VisualBasic.PowerPacks;
using System.Media;
using Thorlabs.TLPM_32.Interop;
using System.Windows.Forms;

using LogManager = NLog.LogManager;
using Timer = System.Windows.Forms.Timer;

namespace 多级参数放大
{
    public partial class Tb1:Form
    {
        /// <summary>
        /// Turns a PD reading into a current by linear interpolation over the 95-point table
        /// current_pd, where point i stands for 3.6 + 0.1·i, so the table spans 3.6 to 13.0.
        /// Readings outside [current_pd[0], current_pd[94]] return 13. The table must rise with i
        /// for a segment to be found; if no segment contains pd3, the result stays 0. Example: pd3
        /// halfway between current_pd[10] and current_pd[11] gives 3.6 + 1.0 + 0.05 = 4.65.
        /// </summary>
        public float CountCurrent(int pd3)
        {
            float current=0;
            Int16 i = 0;
            if ((pd3 >= current_pd[0]) && (pd3 <= current_pd[94]))
            {
                // Segments are tried from the bottom, so a reading equal to current_pd[i+1] is
                // taken by segment i. Its result, 3.6 + 0.1·(i+1), equals where segment i+1 would
                // start, so the curve has no jump between segments.
                for (; i < 94; i++)
                    if ((pd3 >= current_pd[i]) && (pd3 <= (current_pd[i + 1])))
                    {
                        current = 3.6f + i * 0.1f + (0.1f * (pd3 - current_pd[i])) / (current_pd[i + 1] - current_pd[i]);
                        break;
                    }
            }
            else
                current = 13f;
            return current;
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // MYbyte29 printing as 00 in hex means it is zero; any other value leaves timer2
            // stopped and no switch command is sent from this click.
            if (SerialPort.MYbyte29.ToString("X2") == "00")
            {
                // The command itself is sent from timer2's next tick, not from inside the click
                // handler.
                timer2.Enabled = true;
            }
            if ((button3.ImageIndex == 3) & (Bt1.ImageIndex == 3))
            {
                // PerformClick runs Bt1's Click handler at once, so one press acts on both buttons
                // when both show image 3.
                Bt1.PerformClick();
            }
        }
        /// <summary>
        /// Started by button3: switches stage 1 on while the button shows emission off (image 0)
        /// and every stage off while it shows emission on (image 3). The device's acknowledgement
        /// then sends the current of Tbb4.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer a one-shot, so each start sends one command; images
            // other than 0 and 3 send nothing.
            timer2.Enabled = false;
            if (button3.ImageIndex == 0)
            {
                Open_p(1);
            }
            else if (button3.ImageIndex == 3)
            {
                Open_p(0);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            SetCurrent();
        }
        /*power按钮操作*/
        private void Open_p(byte p_data)
        {
            // OPSPture records the type of command just queued: 6 here, 14 in SetCurrent and 16 in
            // Set_System. It is set even when the port is closed and nothing is queued.
            SerialPort.OPSPture = 6;
            // Ten-byte frame: byte 5 carries p_data, bytes 6 and 7 receive the sum and XOR from
            // SendData, and 0D 0A ends it. The values used in this file, 0, 1, 3 and 7, each set
            // one more low bit; timer1 tests bits 0x02 and 0x04 of MYbyte6[5] before sending 3 and
            // 7.
            byte[] p_open = new byte[] { 0x50, 0x00, 0x00, 0x30, 0x01, 0x00, 0x00, 0x00, 0x0D, 0x0A };
            p_open[5] = p_data;
            p_open = SendData(p_open);
            // A frame built while the port is closed is discarded, not kept in the queue.
            if (SerialPort.serialPort1.IsOpen)
            {
                SerialPort.Ch_Ml_Fs.Enqueue(p_open);
            }
        }
        /// <summary>
        /// Sends the current of Tbb4, in amperes, in the set-current frame as hundredths and keeps
        /// it as P0_data, against which timer1 switches the further stages on. A box that holds no
        /// number sends nothing; while a layout hides the box (power mode) nothing is sent or shown.
        /// </summary>
        private void SetCurrent()
        {
            // Returning here also leaves P0_data unchanged, so timer1 starts no further stages
            // from layouts where Tbb4 is hidden.
            if (!Tbb4.Visible)
            {
                return;
            }
            double current;
            // TryParse reads the text with the current culture, so the decimal separator follows
            // the system settings.
            if (!double.TryParse(Tbb4.Text, out current))
            {
                MessageBox.Show("Error");
                return;
            }
            // P0_data is stored before sending; timer1 compares it with P1_data to P3_data and
            // then resets it to -1, so each call triggers a single staging pass.
            SerialPort.P0_data = (float)current;
            // Example: 5.25 A gives 525 = 0x020D, so byte 7 becomes 0x02 and byte 8 becomes 0x0D.
            // Two bytes hold up to 65535 hundredths, that is 655.35 A. Math.Round sends exact
            // halves to the even neighbour.
            int hundredths = (int)Math.Round(current * 100);
            SerialPort.MYbyte32[7] = (byte)(hundredths >> 8);
            SerialPort.MYbyte32[8] = (byte)(hundredths & 255);
            // Check bytes are recomputed after the value is written, because SendData reads the
            // shared frame as it stands at that moment.
            SerialPort.MYbyte32 = SendData(SerialPort.MYbyte32);
            SerialPort.OPSPture = 14;
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte32);
        }
        /// <summary>
        /// Asks the device to unlock the settings window chosen by formSwitch. The password is
        /// asked for in a dialog titled title unless one is kept from before; the device's reply
        /// opens the window, or clears the kept password when it is wrong.
        /// </summary>
        private void Set_System(int formSwitch, string title)
        {
            // FormSwitch is stored first, so it is set even when the dialog is cancelled and
            // nothing is sent.
            SerialPort.FormSwitch = formSwitch;
            // An empty password means none is kept, so the dialog is shown; its callback stores
            // whatever was entered.
            if (SerialPort.password == "")
            {
                using (PasswordForm form = new PasswordForm(title, new GetPassword(delegate (string pass) { SerialPort.password = pass; })))
                {
                    form.ShowDialog(this);
                }
                // Still empty after the dialog, whether it was closed or left blank, means nothing
                // is sent.
                if (SerialPort.password == "")
                {
                    return;
                }
            }
            // Encoding.Default is the system's ANSI code page. Bytes 5 to 12 carry the first eight
            // bytes of the password, padded with zeros. A three-character ASCII password fills
            // bytes 5 to 7 and zeroes bytes 8 to 12; longer passwords are cut to eight bytes.
            byte[] bytepass = Encoding.Default.GetBytes(SerialPort.password);
            for (int i = 0; i < 8; i++)
            {
                SerialPort.MYbyte16[i + 5] = i < bytepass.Length ? bytepass[i] : (byte)0;
            }
            SerialPort.MYbyte16 = SendData(SerialPort.MYbyte16);
            SerialPort.OPSPture = 16;
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte16);
        }
        private void button11_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on the UI thread, since Timer is the Windows Forms timer, so the Thread.Sleep calls
        /// below pause the whole window. Each tick refreshes the seed and Semi readouts, then
        /// either services the connected device or resets the display through LED. It then applies
        /// the OpenData limit and finally sets FOFT's button2 from ATb2.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (DFB1 != null)
            {
                // The values come from static members of Dfb.Form1; DFB1 only decides whether they
                // are shown.
                Tx_Seed_1.Text = "Wave:" + Dfb.Form1.WaveValue + "nm";
                Tx_Seed_2.Text = "Power:" + Dfb.Form1.Power_1.ToString();

            }
            if(sm != null)
            {
                label22.Text = "Current:" + Semi.Current_1+" mA";
                label4.Text = "Temp:" + Semi.Temp_1 + " ℃";

            }
            if (Ch_Dk_Jc == true)
            {
                // OpenData counts connected ticks; when it reaches 10, the block below closes the
                // port and resets the count.
                OpenData++;
                TLabel1.Text = Language(20) + SerialPort.serialPort1.PortName;
                // ReadConfig stays 1 after the first connected tick, so the layout is built from
                // ReadConfigData only once here.
                if (ReadConfig == 0)
                {
                    Read_config();                      //执行读符合标签
                    ReadConfig = 1;
                }
                // The set-current button is usable only while MYbyte29 is zero, button3 shows
                // image 3 and Power is 0; otherwise it is disabled again on every tick.
                if ((SerialPort.MYbyte29.ToString("X2") == "00") && (button3.ImageIndex == 3)&&(Power==0))
                {
                    button2.Enabled = true;
                }
                else
                    button2.Enabled = false;
                if (button3.ImageIndex == 3)
                {
                    // -1 marks that no new set current is waiting. Example with P1 = 2, P2 = 3, P3
                    // = 4 and P0 = 6: 6 > 2 sends Open_p(3), 6 > 5 sends Open_p(7), and 6 < 9 logs
                    // no final message.
                    if (SerialPort.P0_data != -1)
                    {
                        if (SerialPort.P0_data > (SerialPort.P1_data))
                        {
                            // A set bit 0x02 in MYbyte6[5] skips this frame. Both bit tests read
                            // MYbyte6 within one tick, so when both thresholds are passed, both
                            // frames are queued in the same tick.
                            if ((SerialPort.MYbyte6[5] & 0x02) == 0x00)
                            {
                                Open_p(3);
                                Set_text(Language(27));
                                // The sleep delays the next enqueue by 200 ms and blocks the UI
                                // thread for that time.
                                Thread.Sleep(200);
                            }
                        }
                        if (SerialPort.P0_data > (SerialPort.P1_data + SerialPort.P2_data))
                        {
                            if ((SerialPort.MYbyte6[5] & 0x04) == 0x00)
                            {
                                Set_text(Language(29));
                                Open_p(7);
                                Thread.Sleep(200);
                            }
                        }
                        // This test uses >=, where the two above use >, so reaching exactly P1 +
                        // P2 + P3 still logs the message.
                        if (SerialPort.P0_data >= (SerialPort.P1_data + SerialPort.P2_data + SerialPort.P3_data))
                        {
                            Set_text(Language(31));
                        }
                        // Resetting to -1 makes this a single pass per SetCurrent call, whether or
                        // not any frame was sent.
                        SerialPort.P0_data = -1;    //状态确定
                    }
                }
            }
            else
                LED();
            // Closing the port, detaching DataReceivedHandler and clearing Ch_Dk_Jc sends the next
            // tick down the disconnected branch. An embedded FOFT panel has its own port closed
            // and its timer1 restarted.
            if (OpenData >= 10)
            {
                SerialPort.serialPort1.Close();
                SerialPort.serialPort1.DataReceived -= DataReceivedHandler;
                Ch_Dk_Jc = false;
                OpenData = 0;
                Set_text(Language(76));
                if (foft!= null)
                {
                    foft.serialPort1.Close();
                    foft.timer1.Enabled = true;
                }
            }
            // While ATb2 is positive, the FOFT panel's button2 is disabled; zero or a negative
            // value re-enables it. LED writes 0 here, so a disconnect re-enables it in the same
            // tick.
            if (System.Convert.ToDouble(ATb2.Text) > 0)
            {
                if (foft != null)
                {
                    foft.button2.Enabled = false;
                }
            }
            else
            { 
                if (foft != null)
                {
                    foft.button2.Enabled = true;
                }
            }
        }
        private void Set_text(string text)
        {
            // Each entry is the local date and time, three dashes and the text, ending in CRLF;
            // the whole text is reassigned, so entries accumulate.
            Rtbox.Text = (Rtbox.Text + System.DateTime.Now.ToString() + "---" + text + "\r\n");
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // This placement is repeated by DefaultConfig at the end of load and may be replaced
            // by Read_config once connected.
            groupBox5.Location = new System.Drawing.Point(10, 350);
            groupBox5.Size = new System.Drawing.Size(649, 200);
            groupBox7.Visible=false;
            groupBox6.Visible = false;
            UpdateDeviceInfo += new EventHandler(Form1_UpdateDeviceInfo);
            precDFBToolStripMenuItem.Visible = true;
            waveToolStripMenuItem.Visible = false;
            // Selecting index 0 gives SerialPort.TC a defined value before any connection.
            toolStripComboBox1.SelectedIndex = 0;
            SerialPort.TC = toolStripComboBox1.SelectedIndex;
            // 115200 baud, 8 data bits, no parity, one stop bit, no handshake and RTS off; all of
            // this is set before backgroundWorker1 starts.
            SerialPort.serialPort1.BaudRate = 115200;
            SerialPort.serialPort1.Parity = Parity.None;
            SerialPort.serialPort1.StopBits = StopBits.One;
            SerialPort.serialPort1.DataBits = 8;
            SerialPort.serialPort1.Handshake = Handshake.None;
            SerialPort.serialPort1.RtsEnable = false;
            dbManager.InitializeDatabase();
            // The ini path is built from the application's base directory, so the file is looked
            // up beside the executable.
            SerialPort.MYini.inipath = AppDomain.CurrentDomain.BaseDirectory + "Langeuage.ini";        //文件夹目录
            try
            {
                // SerialPort.Language must be read before Language() uses it as the row of the
                // text table. A value that cannot be converted is swallowed, and the previous
                // index stays.
                SerialPort.Language = System.Convert.ToInt32(SerialPort.MYini.IniReadValue("LanguageConfig", "language"));//打开系统软件，读取上一次读取的语言
            }
            catch
            {
                ;
            }
            Language();        //进行语言转换

            CenterToParent();
            // Builds the port menu from the port names present at load time.
            UpdateConnectionModeText();
            DefaultConfig();
            backgroundWorker1.RunWorkerAsync();
            // LED puts the display into its disconnected state before timer1 starts ticking.
            LED();
            timer1.Enabled = true;
        }

        private void UpdateConnectionModeText()
        {
            // GetPortNames lists the ports the system reports now; an empty result leaves the
            // drop-down without entries.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(port);
                menuItem.Click += SerialPortMenuItem_Click;
                toolStripDropDownButton1.DropDownItems.Add(menuItem);
            }
        }
        /// <summary>
        /// 串口改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPortMenuItem_Click(object sender, EventArgs e)
        {
            // The new port is not opened here. Polling stops, the receive handler is detached,
            // error1 is set, a busy backgroundWorker1 is asked to cancel, and the chosen name is
            // kept in newPortName.
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            timer1.Enabled = false;   //停止定时器
            SerialPort.serialPort1.DataReceived -= DataReceivedHandler; // 取消订阅事件处理程序
            error1 = true;
            if (backgroundWorker1.IsBusy) backgroundWorker1.CancelAsync();
            newPortName = clickedItem.Text;
        }
        private void unlockPassword()
        {
            // Writes the bytes of the fixed string into MYbyte16 from byte 5, adds the check bytes
            // and queues the frame. Unlike Set_System, it sets neither FormSwitch nor OPSPture and
            // queues without checking that the port is open.
            byte[] bytepass = System.Text.Encoding.Default.GetBytes("12345678");
            for (int i = 0; i < bytepass.Length; i++)
            {
                SerialPort.MYbyte16[i + 5] = bytepass[i];
            }
            SerialPort.MYbyte16 = SendData(SerialPort.MYbyte16);
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte16);
        }
       
        /// <summary>
        /// 默认选项
        /// </summary>
        private void DefaultConfig()
        {
            // Resets to the set-current layout: Tbb4 and button2 shown, Bt1 and Tb5 to Tb7 hidden,
            // button3 back in its default place. Read_config falls back to this layout when its
            // parsing throws.
            Bt1.Visible = false;    //power模式
            button3.Size = new Size(123, 68);
            button3.Location = new Point(149, 19);
            groupBox5.Location = new System.Drawing.Point(10, 350);
            groupBox5.Size = new System.Drawing.Size(649, 200);
            
            Tb5.Visible = false;
            Tb6.Visible = false;
            Tb7.Visible = false;
            Tbb4.Visible = true;
            button2.Visible = true;
            // Equal minimum and maximum sizes fix the window at 690 by 625.
            this.MinimumSize = new Size(690, 625);
            this.MaximumSize = new Size(690, 625);
        }
        private void Read_config()     //可以进行符合条件
        {
            // Entries 0 to 9 of ReadConfigData are joined in pairs as text fields; entries 10 and
            // 11 form Cpu_Hours high byte first, and entries 12 and 13 give Cpu_Minutes and
            // Cpu_Time.
            string tempField = "";
            string systemField = "";
            string currentField = "";
            string Print1 = "";
            string Wave_combobox = "";   //对应显示面板和测试面板选通
            tempField = ReadConfigData[0].ToString() + ReadConfigData[1].ToString();
            systemField = ReadConfigData[2].ToString() + ReadConfigData[3].ToString();
            currentField = ReadConfigData[4].ToString() + ReadConfigData[5].ToString();
            Print1 = ReadConfigData[6].ToString() + ReadConfigData[7].ToString();
            Wave_combobox = ReadConfigData[8].ToString() + ReadConfigData[9].ToString();
            // Example: entries 10 and 11 of 0x01 and 0x2C give 0x012C = 300.
            Cpu_Hours = (ushort)(ReadConfigData[10] << 8 | ReadConfigData[11]);     //由于进行补数
            Cpu_Minutes = ReadConfigData[12];
            Cpu_Time = ReadConfigData[13];
            try
            {
                // Bit 0x02 of systemField selects language 1, otherwise language 0. The choice is
                // written to the ini file and then read back, so the ini file is the single source
                // of the current language.
                if ((Convert.ToInt32("0X" + systemField, 16) & 0x02) != 0)            //设置语言
                {
                    SerialPort.MYini.IniWriteValue("LanguageConfig", "language", "1");

                }
                else
                {
                    SerialPort.MYini.IniWriteValue("LanguageConfig", "language", "0");
                }
            }
            catch
            {
                ;
            }
            try
            {
                SerialPort.Language = Convert.ToInt32(SerialPort.MYini.IniReadValue("LanguageConfig", "language"));//打开系统软件，读取上一次读取的语言
            }
            catch
            {
                ;
            }
            Language();        //进行语言转换
            // Two fill patterns, 0x2D in every byte or 0x30 in every byte, are treated as no
            // stored time and zeroed.
            if (((Cpu_Hours == 0x2D2D) & (Cpu_Minutes == 0x2D) & (Cpu_Time == 0x2D)) | ((Cpu_Hours == 0x3030) & (Cpu_Minutes == 0x30) & (Cpu_Time == 0x30)))
            {
                Cpu_Hours = 0x00;
                Cpu_Minutes = 0x00;
                Cpu_Time = 0x00;
            }
            // groupBox4 is shown in every layout, before the switch picks the embedded panel.
            groupBox4.Visible = true;           
            try
            {
                // tempField is parsed as a decimal number, not hex, unlike systemField,
                // currentField, Print1 and Wave_combobox below. So "10" selects case 0x0A, "40"
                // selects 0x28 and "80" selects 0x50. A non-numeric tempField throws and falls
                // back to DefaultConfig.
                switch (System.Convert.ToByte(tempField))
                {
                    #region "TempOne,数据点1"
                    // With decimal parsing, "01", "02", "04" and "08" select the first four cases.
                    // Each case swaps panel2's contents for a new form embedded as a child control
                    // (TopLevel false) and resizes the window. Minimum and maximum sizes of 0 by 0
                    // lift the size limits for these four.
                    case 0x01:
                        panel2.Controls.Clear();
                        tempone = new TempOne();
                        tempone.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(tempone);         //显示窗口
                        tempone.Show();
                        this.MinimumSize = new Size(0, 0);
                        this.MaximumSize = new Size(0, 0);
                        this.Size = new System.Drawing.Size(1326, 625);
                        this.CenterToParent();
                        break;
                    #endregion
                    case 0x02:
                        panel2.Controls.Clear();
                        temp_Mcu = new Temp_Mcu();
                        temp_Mcu.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(temp_Mcu);         //显示窗口
                        temp_Mcu.Show();
                        this.MinimumSize = new Size(0, 0);
                        this.MaximumSize = new Size(0, 0);

                        this.Size = new System.Drawing.Size(1326, 625);
                        this.CenterToParent();
                        // Among these layouts, only the Temp_Mcu layout shows the MCU number box.
                        toolStripComboBox1.Visible = true;      //显示mcu编号
                        break;
                   
                        #region "双级温控"
                    case 0x04:
                        panel2.Controls.Clear();
                        temptwo = new TempTwo();
                        temptwo.FormBorderStyle = FormBorderStyle.None;
                        temptwo.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(temptwo);         //显示窗口
                        temptwo.Show();
                        this.MinimumSize = new Size(0, 0);
                        this.MaximumSize = new Size(0, 0);

                        this.Size = new System.Drawing.Size(1326, 625);
                        this.CenterToParent();
                        break;
                    #endregion
                    case 0x08:
                        panel2.Controls.Clear();
                        tcb_ne_ah = new TCB_NE_AH();
                        tcb_ne_ah.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(tcb_ne_ah);         //显示窗口
                        tcb_ne_ah.Show();
                        this.MinimumSize = new Size(0, 0);
                        this.MaximumSize = new Size(0, 0);

                        this.Size = new System.Drawing.Size(1326, 625);
                        this.CenterToParent();
                        break;
                        #region "FOFT符合"
                    case 0x0A:
                        panel2.Controls.Clear();
                        // foft is the panel that timer1 drives from this form: its port, timer1
                        // and button2 are changed on each tick.
                        foft = new FOFT();
                        foft.FormBorderStyle = FormBorderStyle.None;
                        foft.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(foft);         //显示窗口
                        foft.Show();
                        this.MinimumSize = new Size(1280, 625);
                        this.MaximumSize = new Size(1280, 625);

                        this.Size = new System.Drawing.Size(1280, 625);
                        this.CenterToParent();
                        break;
                        #endregion
                        #region "晶体运行查询"
                    case 0x28:                  //pdc
                        panel2.Controls.Clear();
                        pdc  = new PDC();
                        pdc.FormBorderStyle = FormBorderStyle.None;
                        pdc.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(pdc);         //显示窗口
                        pdc.Show();
                        this.MinimumSize = new Size(1280, 625);
                        this.MaximumSize = new Size(1280, 625);

                        this.Size = new System.Drawing.Size(1280, 625);
                        this.CenterToParent();
                        break;
                        #endregion
                        #region "Pluse Seleetor"
                    case 0x50:
                        panel2.Controls.Clear();
                        pulseForm = new PulsePicker();
                        pulseForm.FormBorderStyle = FormBorderStyle.None;
                        pulseForm.TopLevel = false;          //可以将window窗口嵌入到空间中
                        panel2.Controls.Add(pulseForm);         //显示窗口
                        pulseForm.Show();
                        this.MinimumSize = new Size(1280, 625);
                        this.MaximumSize = new Size(1280, 625);

                        this.Size = new System.Drawing.Size(1280, 625);
                        // This case skips CenterToParent, so the window keeps its position while
                        // being resized.
                        break;
                        #endregion
                        default:
                        // Any other number keeps the narrow 690 by 625 window and leaves panel2's
                        // contents as they were.
                        this.MinimumSize = new Size(690, 625);
                        this.MaximumSize = new Size(690, 625);
                        break;
                }
            }
            catch
            {
                // A tempField that is not a byte value ends here, but the option bits below are
                // still applied over the default layout.
                DefaultConfig();
            }
            try
            {
                // Repeats the ini write for bit 0x02 without rereading the language, so texts
                // already set stay as they are.
                if ((Convert.ToInt32("0X" +systemField , 16) & 0x02) != 0)          //这里进行顺序判断，保证多语言的操作
                {
                   SerialPort.MYini.IniWriteValue("LanguageConfig", "language", "1");

                }
                if ((Convert.ToInt32("0X" +Print1 , 16) & 0x01) != 0)      //打印报告
                    toolStripMenuItem2.Visible = true;
                else
                    toolStripMenuItem2.Visible = false;
                if ((Convert.ToInt32("0X" +Print1 , 16) & 0x02) != 0)      //打印报告12.6调整次序
                    toolStripMenuItem2.Visible = true;
                else
                    toolStripMenuItem2.Visible = false;

                //byte1 clear
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x80) != 0)
                    AutoSend = true;
                else
                    AutoSend = false;
                // currentField bits: 0x80 AutoSend, 0x02 wave menu, 0x04 precDFB menu, 0x10 电机
                // menu with statusStrip2, 0x20 PowerMode_Flag, 0x40 opticalSwitch_Flag. Bit 0x08
                // selects the power layout, and bit 0x01 selects the Tb5 to Tb7 layout when 0x08
                // is clear. Example: "48" is 0x48, the power layout with the optical-switch
                // button.
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x02) != 0)
                    waveToolStripMenuItem.Visible = true;
                else
                    waveToolStripMenuItem.Visible = false;
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x04) != 0)
                    precDFBToolStripMenuItem.Visible = true;
                else
                    precDFBToolStripMenuItem.Visible = false;
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x10) != 0)
                {
                    电机ToolStripMenuItem.Visible = true;
                    statusStrip2.Visible = true;
                }
                else
                {
                    电机ToolStripMenuItem.Visible = false;
                    statusStrip2.Visible = false;
                }
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x20) != 0)           //电力模式
                    PowerMode_Flag = 1;                 
                else
                    PowerMode_Flag = 0;
                // opticalSwitch_Flag must be set before the power layout below, which reads it to
                // place button8.
                if ((Convert.ToInt32("0X" + currentField, 16) & 0x40) != 0)           //光开关
                    opticalSwitch_Flag = 1;
                else
                    opticalSwitch_Flag = 0;
                //Power模式
                if ((Convert.ToInt32("0X" +currentField , 16) & 0x08) != 0)
                {
                    // This fixed text replaces the language text that Language() gave groupBox4.
                    groupBox4.Text = "功率模式";
                    button3.Visible = true;
                    Tbb4.Visible = false;
                    button2.Visible = false;
                    // These six are toggled rather than set, so their visibility afterwards
                    // depends on what it was before.
                    ovalShape7.Visible = !ovalShape7.Visible;
                    ovalShape6.Visible = !ovalShape6.Visible;
                    ovalShape5.Visible = !ovalShape5.Visible;
                    label19.Visible = !label19.Visible;
                    label18.Visible = !label18.Visible;
                    label17.Visible = !label17.Visible;

                    label25.Visible = true;
                    batteryIndicator1.Visible = true;
                    label_Ratio.Visible = false;
                    textBox1.Visible = false;
                    interactiveProgressBar1.Visible = false;
                    label_Power.Visible = true;
                    PdTb5.Enabled = true;                   //lord力度输入选择
                    groupBox8.Visible = true;
                    textBox2.Visible = true;
                    TrackBar_flag = true;
                    interactiveProgressBar1.Location = new System.Drawing.Point(5, 25);
                    interactiveProgressBar1.Size = new System.Drawing.Size(150, 25);

                    button6.Visible = true;
                    button7.Visible = false;
                    // With the optical switch, button6 and button8 share the row at 60 pixels wide
                    // each; without it, button6 takes 110.
                    if (opticalSwitch_Flag == 1)
                    {
                        button8.Visible = true;
                        button8.Location = new System.Drawing.Point(70, 60);
                        button8.Size = new System.Drawing.Size(60, 35);
                        button6.Location = new System.Drawing.Point(10, 60);
                        button6.Size = new System.Drawing.Size(60, 35);
                    }
                    else
                    {
                        button8.Visible = false;
                        button6.Location = new System.Drawing.Point(10, 60);
                        button6.Size = new System.Drawing.Size(110, 35);
                    }
                    label_Ratio.Location = new System.Drawing.Point(225, 30);
                    label_Ratio.Size = new System.Drawing.Size(25, 20);
                    textBox1.Location = new System.Drawing.Point(165, 25);
                    textBox1.Size = new System.Drawing.Size(55, 45);
                    button3.Location = new System.Drawing.Point(135, 60);
                    button3.Size = new System.Drawing.Size(115, 35);
                    textBox2.Location = new System.Drawing.Point(10, 30);
                    textBox2.Size = new System.Drawing.Size(115, 45);
                    label25.Location = new System.Drawing.Point(145, 30);
                    label25.Text = "W";
                    label25.Font = new System.Drawing.Font("宋体", 16.2F, System.Drawing.FontStyle.Bold);
                    // Wave_combobox bit 0x01 is tested before 0x02, so when both are set only Bt1
                    // appears.
                    if ((Convert.ToInt32("0X" + Wave_combobox, 16) & 0x01) != 0)
                    {
                        Bt1.Visible = true;
                        Bt1.Location = new System.Drawing.Point(170, 25);
                    }
                    else if ((Convert.ToInt32("0X" + Wave_combobox, 16) & 0x02) != 0)
                    {
                        Bt1.Visible = true;
                        Bt1.Location = new System.Drawing.Point(145, 15);
                        Bt1.Size = new System.Drawing.Size(50, 40);
                        Bt1.Text = Language(77);

                        label25.Location = new System.Drawing.Point(125, 30);
                        Bt2.Visible = true;
                        Bt2.Text = Language(78);
                        Bt2.Location = new System.Drawing.Point(195, 15);
                        Bt2.Size = new System.Drawing.Size(60, 40);
                    }
                    else
                    {
                        Bt1.Visible = false;
                        Bt1.Location = new System.Drawing.Point(170, 25);
                    }
                }
                else
                {
                    // Bit 0x01: Tb5 to Tb7 are shown, and Tbb4 and button2 are hidden. The
                    // Wave_combobox bits then choose Bt1 alone, Bt1 with Bt2, or neither, each
                    // with its own button sizes.
                    if ((Convert.ToInt32("0X" + currentField, 16) & 0x01) != 0)
                    {
                        if ((Convert.ToInt32("0X" + Wave_combobox, 16) & 0x01) != 0)
                        {
                            Bt1.Visible = true;
                            Tb5.Visible = true;
                            Tb6.Visible = true;
                            Tb7.Visible = true;
                            textBox1.Visible = false;
                            button7.Visible = false;
                            button6.Visible = false;
                            label_Ratio.Visible = false;
                            label_Power.Visible = false;
                            interactiveProgressBar1.Visible = false;
                            label25.Visible = false;
                            batteryIndicator1.Visible = false;
                            groupBox8.Visible = false;  //FY增加
                            button3.Size = new System.Drawing.Size(125, 60);
                            Bt1.Size = new System.Drawing.Size(125, 60);
                            Bt1.Location = new Point(150, 50);
                            button3.Location = new Point(10, 50);
                            Tbb4.Visible = false;
                            button2.Visible = false;
                            Bt1.Text = Language(77);
                            PdTb5.Enabled = true;                   //lord力度输入选择
                            textBox2.Visible = false;
                        }
                        else if ((Convert.ToInt32("0X" + Wave_combobox, 16) & 0x02) != 0)
                        {
                            Bt2.Visible = true;
                            Bt1.Visible = true;
                            Tb5.Visible = true;
                            Tb6.Visible = true;
                            Tb7.Visible = true;
                            textBox1.Visible = false;
                            button7.Visible = false;
                            button6.Visible = false;
                            label_Ratio.Visible = false;
                            label_Power.Visible = false;
                            interactiveProgressBar1.Visible = false;
                            label25.Visible = false;
                            batteryIndicator1.Visible = false;
                            groupBox8.Visible = false;  //FY增加
                            textBox2.Visible = false;
                            button3.Size = new System.Drawing.Size(65, 45);
                            Bt1.Size = new System.Drawing.Size(105, 45);
                            Bt2.Size = new System.Drawing.Size(105, 45);
                            Bt1.Text = Language(77);
                            Bt2.Text = Language(78);
                            Bt2.Location = new Point(170, 60);
                            Bt1.Location = new Point(65, 60);
                            button3.Location = new Point(2, 60);
                            Tbb4.Visible = false;
                            button2.Visible = false;
                            PdTb5.Enabled = true;                   //lord力度输入选择
                        }
                        else
                        {
                            Bt1.Visible = false;
                            Tb5.Visible = true;
                            Tb6.Visible = true;
                            Tb7.Visible = true;
                            textBox1.Visible = false;
                            button7.Visible = false;
                            button6.Visible = false;
                            label_Ratio.Visible = false;
                            label_Power.Visible = false;
                            interactiveProgressBar1.Visible = false;
                            label25.Visible = false;
                            batteryIndicator1.Visible = false;
                            groupBox8.Visible = false;  //FY增加
                            button3.Size = new System.Drawing.Size(125, 60);
                            button3.Location = new Point(10, 50);
                            Tbb4.Visible = false;
                            button2.Visible = false;
                            textBox2.Visible = false;
                        }
                    }
                    else//二阶模式开启
                    {
                        // Neither 0x08 nor 0x01: Tbb4 and button2 stay. Bt1 sits beside button3
                        // only when Wave_combobox bit 0x01 is set, and bit 0x02 alone gives the
                        // plain layout; button8 again follows opticalSwitch_Flag.
                        if ((Convert.ToInt32("0X" + Wave_combobox, 16) & 0x01) != 0)
                        {
                            Bt1.Visible = true;
                            if (opticalSwitch_Flag == 1)
                            {
                                button8.Visible = true;
                                button8.Size = new System.Drawing.Size(62, 40);
                                button8.Location = new Point(200, 19);
                                button2.Size = new System.Drawing.Size(62, 40);
                                button2.Location = new Point(129, 19);
                            }
                            else
                            {
                                button8.Visible = false;
                                button2.Size = new System.Drawing.Size(110, 35);
                                button2.Location = new Point(150, 23);
                            }
                            button3.Size = new System.Drawing.Size(112, 45);
                            Bt1.Size = new System.Drawing.Size(115, 45);
                            Tbb4.Size = new System.Drawing.Size(112, 45);
                            button3.Location = new Point(149, 60);
                            Bt1.Location = new Point(10, 60);

                            Tb5.Visible = false;
                            Tb6.Visible = false;
                            Tb7.Visible = false;
                            Tbb4.Visible = true;
                            textBox1.Visible = false;
                            button7.Visible = false;
                            button6.Visible = false;
                            button2.Visible = true;
                            label_Ratio.Visible = false;
                            label_Power.Visible = false;
                            interactiveProgressBar1.Visible = false;
                            label25.Visible = false;
                            batteryIndicator1.Visible = false;
                            groupBox8.Visible = false;  //FY增加
                            textBox2.Visible = false;
                            Bt1.Text = Language(77);
                            PdTb5.Enabled = true;                   //lord力度输入选择
                        }
                        else
                        {
                            Bt1.Visible = false;
                            button3.Size = new System.Drawing.Size(123, 68);
                            button3.Location = new Point(149, 19);

                            Tb5.Visible = false;
                            Tb6.Visible = false;
                            Tb7.Visible = false;
                            Tbb4.Visible = true;
                            textBox1.Visible = false;
                            button7.Visible = false;
                            button6.Visible = false;
                            button2.Visible = true;
                            label_Ratio.Visible = false;
                            label_Power.Visible = false;
                            label25.Visible = false;
                            batteryIndicator1.Visible = false;
                            interactiveProgressBar1.Visible = false;
                            groupBox8.Visible = false;  //FY增加
                            textBox2.Visible = false;
                        }
                    }
                }
            }
            catch
            {
                DefaultConfig();
            }
        }
        private void LED()
        {
            // Returns the display to its disconnected state: ATb1 and ATb2 zeroed, read flags and
            // counters cleared, every LED shape greyed, battery lights off, both buttons disabled,
            // and the error tables cleared.
            ATb2.Text = "0";     //功率反射率设置0
            DriveRead = false;
            SystemRead = false;
            Drive_Value_Count = 0;
            System_Value_Count = 0;
            ATb1.Text = "0";

            ovalShape1.FillColor = Color.DimGray;
            ovalShape1.FillGradientColor = Color.LightGray;

            ovalShape2.FillColor = Color.DimGray;
            ovalShape2.FillGradientColor = Color.LightGray;

            ovalShape3.FillColor = Color.DimGray;
            ovalShape3.FillGradientColor = Color.LightGray;

            ovalShape4.FillColor = Color.DimGray;
            ovalShape4.FillGradientColor = Color.LightGray;

            ovalShape5.FillColor = Color.DimGray;
            ovalShape5.FillGradientColor = Color.LightGray;

            ovalShape6.FillColor = Color.DimGray;
            ovalShape6.FillGradientColor = Color.LightGray;

            ovalShape7.FillColor = Color.DimGray;
            ovalShape7.FillGradientColor = Color.LightGray;

            batteryIndicator1.Light1 = BatteryIndicator.LightState.Off;     //颜色设置
            batteryIndicator1.Light2 = BatteryIndicator.LightState.Off;
            batteryIndicator1.Light3 = BatteryIndicator.LightState.Off;
            // Both buttons stay disabled until the connected path enables them; in this file,
            // timer1 re-enables only button2.
            button3.Enabled = false;
            button2.Enabled = false;
            TLabel1.Text = Language(20);
            Tbb2.Text = Language(22);

            // The bounds 4 by 3 and 4 by 2 must match the sizes of PdError and TempError.
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 3; j++)
                {
                    PdError[i, j] = 0;
                }
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 2; j++)
                {
                    TempError[i, j] = 0;
                }
        }
        private void Language()
        {
            // The highest index used here is 87, so each language row needs at least 88 entries.
            button3.Text = Language(0);
            label13.Text = Language(1);
            菜单ToolStripMenuItem.Text = Language(2);

            label15.Text = Language(3);
            label16.Text = Language(4);
            toolStripMenuItem1.Text = Language(5);
            关于ToolStripMenuItem.Text = Language(6);
            groupBox4.Text = Language(7);
            groupBox2.Text = Language(8);
            groupBox3.Text = Language(9);
            groupBox1.Text = Language(10);
            button2.Text = Language(11);
            保护复位ToolStripMenuItem.Text = Language(12);
            设置通用ToolStripMenuItem.Text = Language(13);
            设置驱动ToolStripMenuItem.Text = Language(14);
            设置PDToolStripMenuItem.Text = Language(15);
            设置温度ToolStripMenuItem.Text = Language(16);
            密码相关ToolStripMenuItem.Text = Language(17);
            退出程序ToolStripMenuItem.Text = Language(18);
            上海频准激光ToolStripMenuItem.Text = Language(19);
            Bt1.Text = Language(77);//电源模式
            Bt2.Text = Language(78);//电流大小模式
            Tlab1.Text = Language(79);
            电机ToolStripMenuItem.Text = Language(81);
            电机控制ToolStripMenuItem.Text = Language(82);
            button8.Text = Language(83);
            重置晶体工作时间ToolStripMenuItem.Text =Language(86);
            重置晶体工作点工作时间ToolStripMenuItem.Text = Language(87);
        }
        /// <summary>
        /// The row is the current language and the column is the text number. Both must be within
        /// the bounds of Language_Set_Form1.
        /// </summary>
        private string Language(int index)
        {
            return SerialPort.Language_Set_Form1[SerialPort.Language, index];
        }

        /// <summary>
        /// Fills in the frame's two check bytes in place and returns the same array. Bytes 1 to
        /// Length-5 are summed and XORed. Byte 0 and the last two bytes are left out of both. The
        /// low byte of the sum goes to Length-4 and the XOR goes to Length-3. For Open_p(3), bytes
        /// 1..5 are 00 00 30 01 03, giving a sum of 0x34 and an XOR of 0x32.
        /// </summary>
        private byte[] SendData(byte[] ByteSend)
        {
            int i = 0;
            int ByteLength = ByteSend.Length;
            int Sum = 0;
            int SumXor = 0;
            // The frame needs at least five bytes. Otherwise nothing is summed and index Length-4
            // falls outside the array.
            for (i = 1; i < ByteLength - 4; i++)
            {
                Sum = Sum + ByteSend[i];
                SumXor = SumXor ^ ByteSend[i];
            }
            // Sum is masked to its low byte, and an XOR of bytes never exceeds 0xFF, so neither
            // Convert.ToByte call can overflow.
            ByteSend[ByteLength - 4] = Convert.ToByte(Sum & 0xff);
            ByteSend[ByteLength - 3] = Convert.ToByte(SumXor);
            return ByteSend;
        }
        /// <summary>
        /// Computes the CRC-16 used by Modbus RTU (start 0xFFFF, reflected polynomial 0xA001) over
        /// all but the last two bytes, returned as a new two-byte array with the high byte first;
        /// data itself is not changed. Arrays of two bytes or fewer give {0, 0}. Example: {0x01, x,
        /// x} gives 0x807E, returned as {0x80, 0x7E}.
        /// </summary>
        public static byte[] CRC16(byte[] data)
        {
            int len = data.Length - 2;
            if (len > 0)
            {
                ushort crc = 0xFFFF;
                for (int i = 0; i < len; i++)
                {
                    crc = (ushort)(crc ^ (data[i]));
                    for (int j = 0; j < 8; j++)
                    {
                        // Low bit set: shift right and apply the polynomial; otherwise just shift.
                        // Eight rounds consume one byte.
                        crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                    }
                }
                byte hi = (byte)((crc & 0xFF00) >> 8);  //高位置  
                byte lo = (byte)(crc & 0x00FF);         //低位置  
                return new byte[] { hi, lo };
            }
            return new byte[2];
        }

        /// <summary>
        /// CRC-16 with the polynomial 0x1021, one entry per 4-bit value: entry i is i shifted
        /// through the polynomial four times.
        /// </summary>
        private static readonly ushort[] Crc16FastTable = new ushort[]
        {
            0x0000, 0x1021, 0x2042, 0x3063, 0x4084, 0x50A5, 0x60C6, 0x70E7,
            0x8108, 0x9129, 0xA14A, 0xB16B, 0xC18C, 0xD1AD, 0xE1CE, 0xF1EF
        };

        /// <summary>
        /// CRC-16 with polynomial 0x1021, high bit first, over len bytes of ptr from index,
        /// starting at initvalue; each byte enters as two nibbles through Crc16FastTable. ptr must
        /// hold index + len bytes, and a len of zero or less returns initvalue. Example: the single
        /// byte 0x01 with initvalue 0 yields 0x1021, returned as {0x10, 0x21}.
        /// </summary>
        public static byte[] Crc16Fast(byte[] ptr, int len, ushort initvalue, int index)
        {
            ushort crc = initvalue;
            while (len-- > 0)
            {
                byte ch = ptr[index++];
                // The top nibble of crc, XORed with the data nibble, picks the table entry once
                // crc has shifted four bits left; the ushort assignment drops the bits pushed out.
                byte da = (byte)(crc >> 12);
                crc <<= 4;
                crc = (ushort)(crc ^ Crc16FastTable[da ^ (ch >> 4)]);
                da = (byte)(crc >> 12);
                crc <<= 4;
                crc = (ushort)(crc ^ Crc16FastTable[da ^ (ch & 15)]);
            }
            byte[] result = new byte[2];
            // result[0] holds the high byte and result[1] the low byte.
            result[1] = (byte)(crc & 0xFF);
            result[0] = (byte)((crc >> 8) & 0xFF);
            return result;
        }
    }
}
