/*
 * Lets the user edit a device configuration made of five one-byte fields (temperature control,
 * system switches, current settings, KJ options, power stabilisation) and sends it through the
 * queued serial frames. On load the form queues a frame, sends an unlock frame, then parses the
 * last configuration frame held in SerialPort.MYbyte12 into the controls. Setting a control there
 * fires its handler, which updates the matching BitArray and its two-digit hex string. Radio
 * groups keep one bit set in their byte, while check boxes set or clear a single bit. Saving joins
 * the five hex strings into ten ASCII characters, writes them into MYbyte12 from offset 5, stamps
 * the checksums and queues the frame.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace 多级参数放大
{
    public partial class Set_Conifg : Form
    {
        public Set_Conifg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the ASCII bytes of the joined configuration built when Save is clicked.
        /// </summary>
        byte[] SendConfig;
        /// <summary>
        /// bit1 to bit5 are bit images of the temperature, system, current, KJ and power bytes;
        /// index 0 becomes the leftmost binary digit, so index 0 is worth 128 and index 7 is worth
        /// 1.
        /// </summary>
        BitArray bit1 = new BitArray(8);
        BitArray bit2 = new BitArray(8);
        BitArray bit3 = new BitArray(8);
        BitArray bit4 = new BitArray(8);
        BitArray bit5 = new BitArray(8);
        /// <summary>
        /// Collects ten characters and is emptied only at construction, so Read_config relies on
        /// running once per form instance.
        /// </summary>
        string ReadConfigData = "";
        /// <summary>
        /// Each of these strings holds its byte as two uppercase hex digits, seeded from the read
        /// frame and replaced whenever a handler changes the matching bit array.
        /// </summary>
        string TempWrite = "";
        string SystemWrite = "";
        string CurrentWrite = "";
        string KJWrite = "";
        string PowerWrite = "";

        private void Set_Conifg_Load(object sender, EventArgs e)
        {
            // Read_config runs right after these frames are queued and parses whatever MYbyte12
            // holds at that moment.
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte0);
            unlockPassword();
            Read_config();
        }
        //解锁
        private void unlockPassword()

        {
            // Copies the eight bytes of the fixed string into MYbyte16 from offset 5, so the array
            // must cover offsets 5 to 12 plus the trailing bytes SendData writes.
            byte[] txt = Encoding.Default.GetBytes("12345678");
            for (int i = 0; i < txt.Length; i++)
            {
                SerialPort.MYbyte16[i + 5] = txt[i];
            }
            // SendData stamps the checksums into the same array before it is queued.
            SerialPort.MYbyte16 = SendData(SerialPort.MYbyte16);
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte16);
        }

        /// <summary>
        /// 总控制配置读取
        /// </summary>
        private void Read_config()
        {
            // Reads bytes 5 to 14 of MYbyte12 one at a time as ASCII, giving ten characters split
            // into five two-character fields: temperature, system, current, KJ, power.
            for (int i = 5; i < 15; i++)
            {
                ReadConfigData += Encoding.ASCII.GetString(SerialPort.MYbyte12, i,1);
            }

            string tempField = ReadConfigData[0].ToString() + ReadConfigData[1].ToString();
            string systemField = ReadConfigData[2].ToString() + ReadConfigData[3].ToString();
            string currentField = ReadConfigData[4].ToString() + ReadConfigData[5].ToString();
            string kjField = ReadConfigData[6].ToString() + ReadConfigData[7].ToString();
            string powerField = ReadConfigData[8].ToString() + ReadConfigData[9].ToString();

            // Seeding the outgoing strings with the read values means a save without edits sends
            // the same fields back.
            TempWrite = tempField;
            SystemWrite = systemField;
            CurrentWrite = currentField;
            KJWrite = kjField;
            PowerWrite = powerField;

            // A field that does not parse throws; the empty catch swallows it, leaving later
            // controls as they were and the seeded strings holding the raw read text.
            try
            {
                // Parsed as decimal, yet a one-bit byte written in hex reads as 01, 02, 04, 08,
                // 10, 20, 40 or 80, so each case matches one radio; for example "10" is 0x10 from
                // WriteTempByte(3) and selects Rb5. Any other value selects radioButton1.
                switch (Convert.ToByte(tempField))
                {
                    case 1: Rb1.Checked = true; break;
                    case 2: Rb2.Checked = true; break;
                    case 4: Rb3.Checked = true; break;
                    case 8: Rb4.Checked = true; break;
                    case 10: Rb5.Checked = true; break;
                    case 20: rb51.Checked = true; break;
                    case 40: RB52.Checked = true; break;
                    case 80: radioButton1.Checked = true; break;
                    default: radioButton1.Checked = true; break;
                }
                // Same scheme as above: "01" selects Rb6, "02" Rb7, and "04" or anything else Rb8.
                switch (Convert.ToByte(powerField))
                {
                    case 1: Rb6.Checked = true; break;
                    case 2: Rb7.Checked = true; break;
                    case 4: Rb8.Checked = true; break;
                    default: Rb8.Checked = true; break;
                }


                // Parsed as hex, and each mask matches the index its handler writes, e.g. mask 1
                // is index 7 for Cb1 and mask 128 is index 0 for Cb6. As bit2 starts all false,
                // only boxes turned on here fire handlers and set bits.
                if ((Convert.ToInt32("0X" + systemField, 16) & 1) != 0) Cb1.Checked = true; else Cb1.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 2) != 0) checkBox1.Checked = true; else checkBox1.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 4) != 0) Cb7.Checked = true; else Cb7.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 8) != 0) Cb2.Checked = true; else Cb2.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 16) != 0) Cb5.Checked = true; else Cb5.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 32) != 0) Cb8.Checked = true; else Cb8.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 64) != 0) Cb3.Checked = true; else Cb3.Checked = false;
                if ((Convert.ToInt32("0X" + systemField, 16) & 128) != 0) Cb6.Checked = true; else Cb6.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 1) != 0) Rb9.Checked = true; else Rb9.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 2) != 0) checkBox2.Checked = true; else checkBox2.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 4) != 0) checkBox3.Checked = true; else checkBox3.Checked = false;
                // These two boxes change bit3 only on a mouse click, so their loaded state is put
                // in bit3 here.
                WriteCurrent(6, checkBox2.Checked);
                WriteCurrent(5, checkBox3.Checked);
                if ((Convert.ToInt32("0X" + currentField, 16) & 8) != 0) Rb10.Checked = true; else Rb10.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 16) != 0) checkBox4.Checked = true; else checkBox4.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 32) != 0) checkBox5.Checked = true; else checkBox5.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 64) != 0) checkBox6.Checked = true; else checkBox6.Checked = false;
                if ((Convert.ToInt32("0X" + currentField, 16) & 128) != 0) checkBox_AutoSend.Checked = true; else checkBox_AutoSend.Checked = false;

                if ((Convert.ToInt32("0X" + kjField, 16) & 1) != 0) Cb10.Checked = true; else Cb10.Checked = false;
                if ((Convert.ToInt32("0X" + kjField, 16) & 2) != 0) Cb11.Checked = true; else Cb11.Checked = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Temperature radios map to indexes: Rb1 7 ("01"), Rb2 6 ("02"), Rb3 5 ("04"), Rb4 4
        /// ("08"), Rb5 3 ("10"), rb51 2 ("20"), RB52 1 ("40"), radioButton1 0 ("80"). The Checked
        /// test matters because unchecking also raises CheckedChanged.
        /// </summary>
        private void Rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb2.Checked)
            {
                WriteTempByte(6);
            }
        }

        private void Rb3_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb3.Checked)
            {
                WriteTempByte(5);
            }
        }

        private void Rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb1.Checked)
            {
                WriteTempByte(7);
            }
        }

        private void Rb4_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb4.Checked)
            {
                WriteTempByte(4);
            }
        }

        private void Rb5_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb5.Checked)
            {
                WriteTempByte(3);
            }
        }
        /// <summary>
        /// Each system check box sets or clears its own bit of bit2 and keeps the others.
        /// </summary>
        private void Cb1_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(7, Cb1.Checked);
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 开启错误复位
        /// </summary>
        private void Cb2_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(4, Cb2.Checked);
        }
        /// <summary>
        /// 开启设置PD
        /// </summary>
        private void Cb3_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(1, Cb3.Checked);
        }

        /// <summary>
        /// 开启设置通用
        /// </summary>
        private void Cb5_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(3, Cb5.Checked);
        }

        /// <summary>
        /// 开启设置温度
        /// </summary>
        private void Cb6_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(0, Cb6.Checked);
        }
        /// <summary>
        /// 开启设置驱动
        /// </summary>
        private void Cb7_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(5, Cb7.Checked);
        }

        /// <summary>
        /// 开启设置密码
        /// </summary>
        private void Cb8_CheckedChanged(object sender, EventArgs e)
        {
            WriteSystem(2, Cb8.Checked);
        }

        private void Rb9_CheckedChanged_1(object sender, EventArgs e)
        {
            WriteCurrent(7, Rb9.Checked);
        }


        /// <summary>
        /// 电流配置
        /// </summary>
        /// <param name="CurrentConfig"></param>
        /// <param name="set"></param>
        private void WriteCurrent(int CurrentConfig, bool set)
        {
            CurrentWrite = "";
            bit3[CurrentConfig] = set;
            for (int i = 0; i < bit3.Count; i++)
            {
                if (bit3[i])
                {
                    CurrentWrite += "1";
                }
                else
                {
                    CurrentWrite += "0";
                }
            }
            CurrentWrite = Convert.ToInt32(CurrentWrite, 2).ToString("X2");
        }

        /// <summary>
        /// 温控配置
        /// </summary>
        /// <param name="TempData"></param>
        private void WriteTempByte(int TempData)
        {
            TempWrite = "";
            for (int i = 0; i < bit1.Count; i++)
            {
                if (TempData == i)
                {
                    bit1[i] = true;
                }
                else
                {
                    bit1[i] = false;
                }

                if (bit1[i])
                {
                    TempWrite += "1";
                }
                else
                {
                    TempWrite += "0";
                }
            }

            TempWrite = Convert.ToInt32(TempWrite, 2).ToString("X2");
        }

        /// <summary>
        /// 功率稳定配置
        /// </summary>
        /// <param name="PowerData"></param>
        private void WritePowerByte(int PowerData)
        {
            PowerWrite = "";
            for (int i = 0; i < bit5.Count; i++)
            {
                if (PowerData == i)
                {
                    bit5[i] = true;
                }
                else
                {
                    bit5[i] = false;
                }

                if (bit5[i])
                {
                    PowerWrite += "1";
                }
                else
                {
                    PowerWrite += "0";
                }
            }

            PowerWrite = Convert.ToInt32(PowerWrite, 2).ToString("X2");
        }

        /// <summary>
        /// Sets or clears one bit of bit4; Cb10 uses index 7 (value 1) and Cb11 index 6 (value 2).
        /// </summary>
        private void WriteKJByte(int KJData, bool set)
        {
            KJWrite = "";
            bit4[KJData] = set;
            for (int i = 0; i < bit4.Count; i++)
            {
                if (bit4[i])
                {
                    KJWrite += "1";
                }
                else
                {
                    KJWrite += "0";
                }
            }
            KJWrite = Convert.ToInt32(KJWrite, 2).ToString("X2");
        }
        /// <summary>
        /// Works like WriteCurrent but on bit2 and SystemWrite.
        /// </summary>
        private void WriteSystem(int SystemData, bool set)
        {
            SystemWrite = "";
            bit2[SystemData] = set;
            for (int i = 0; i < bit2.Count; i++)
            {
                if (bit2[i])
                {
                    SystemWrite += "1";
                }
                else
                {
                    SystemWrite += "0";
                }
            }
            SystemWrite = Convert.ToInt32(SystemWrite, 2).ToString("X2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A field containing "-" is replaced by "0" before joining.
            if (TempWrite.IndexOf("-") != -1) TempWrite = "0";
            if (SystemWrite.IndexOf("-") != -1) SystemWrite = "0";
            if (CurrentWrite.IndexOf("-") != -1) CurrentWrite = "0";
            if (KJWrite.IndexOf("-") != -1) KJWrite = "0";
            if (PowerWrite.IndexOf("-") != -1) PowerWrite = "0";


            // If the joined text is shorter than ten characters, PadRight appends '0' up to ten.
            // It is copied into MYbyte12 at the offsets Read_config reads, so the buffer also
            // reflects the saved values.
            SendConfig = Encoding.Default.GetBytes((TempWrite + SystemWrite + CurrentWrite + KJWrite + PowerWrite).PadRight(10,'0'));
            for (int i = 0; i < SendConfig.Length; i++)
            {
                SerialPort.MYbyte12[i + 5] = SendConfig[i];
            }
            SerialPort.MYbyte12 = SendData(SerialPort.MYbyte12);
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte12);
            MessageBox.Show("设置保存完毕");
        }

        /// <summary>
        /// Adds and XORs every byte from index 1 up to but not including Length-4, then writes the
        /// sum's low byte at Length-4 and the XOR at Length-3, leaving byte 0 and the last two
        /// bytes as they were. With summed bytes 0x12 and 0xF0 the sum 0x102 stores 0x02 and the
        /// XOR stores 0xE2. The array is changed in place and returned; one shorter than four bytes
        /// throws on the negative index.
        /// </summary>
        private byte[] SendData(byte[] ByteSend)

        {
            int i = 0;

            int ByteLength = ByteSend.Length;
            //计算求和校验
            int Sum = 0;
            int SumXor = 0;
            for (i = 1; i < ByteLength - 4; i++)
            {
                Sum += ByteSend[i];
                SumXor = SumXor ^ ByteSend[i];
            }
            ByteSend[ByteLength - 4] = Convert.ToByte(Sum & 0xFF);
            ByteSend[ByteLength - 3] = Convert.ToByte(SumXor);
            return ByteSend;

        }

        /// <summary>
        /// Closing sets SerialPort.OPSPture to 27 and queues MYbyte27.
        /// </summary>
        private void Set_Conifg_FormClosed(object sender, FormClosedEventArgs e)
        {
            SerialPort.OPSPture = 27;
            SerialPort.Ch_Ml_Fs.Enqueue(SerialPort.MYbyte27);
        }

        private void Cb10_CheckedChanged(object sender, EventArgs e)
        {
            WriteKJByte(7, Cb10.Checked);
        }

        private void Cb11_CheckedChanged(object sender, EventArgs e)
        {
            WriteKJByte(6, Cb11.Checked);
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Rb6_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb6.Checked) WritePowerByte(6);
        }

        /// <summary>
        /// Rb8 maps to index 5, written "04".
        /// </summary>
        private void Rb8_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb8.Checked) WritePowerByte(5);
        }

        /// <summary>
        /// Rb7 maps to index 6, written "02".
        /// </summary>
        private void Rb7_CheckedChanged(object sender, EventArgs e)
        {
            if (Rb7.Checked) WritePowerByte(6);
        }

        private void Rb6_CheckedChanged_1(object sender, EventArgs e)
        {
            // The wired handler for Rb6 maps to index 7, written "01".
            if (Rb6.Checked) WritePowerByte(7);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (rb51.Checked)
            {
                WriteTempByte(2);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void RB52_CheckedChanged(object sender, EventArgs e)
        {
            if (RB52.Checked)
            {
                WriteTempByte(1);
            }
        }

        private void radioButton1_CheckedChanged_1(object sender, EventArgs e)
        {
            // This handler has no Checked test, so it runs WriteTempByte(0) both when radioButton1
            // becomes checked and when it becomes unchecked.
            WriteTempByte(0);

        }

        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            // Sets system index 6 (mask 2), and also stores the language choice straight into the
            // INI file, "1" when checked and "0" when not, even while Read_config is restoring
            // state.
            WriteSystem(6, checkBox1.Checked);
            if (checkBox1.Checked)
                SerialPort.MYini.IniWriteValue("LanguageConfig", "language", "1");
            else
                SerialPort.MYini.IniWriteValue("LanguageConfig", "language", "0");


        }

        private void checkBox2_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseClick is raised after the click has toggled the box, so Checked already holds
            // the new state here.
            WriteCurrent(6, checkBox2.Checked);
        }

        private void checkBox3_MouseClick(object sender, MouseEventArgs e)
        {
            WriteCurrent(5, checkBox3.Checked);

        }

        private void Rb10_CheckedChanged(object sender, EventArgs e)
        {
            WriteCurrent(4, Rb10.Checked);
        }



        private void timer1_Tick(object sender, EventArgs e)
        {

        }



        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // checkBox4 maps to current index 3 (value 16); checkBox5, checkBox6 and
            // checkBox_AutoSend use indexes 2, 1 and 0 (values 32, 64, 128).
            WriteCurrent(3, checkBox4.Checked);
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            WriteCurrent(2, checkBox5.Checked);
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            WriteCurrent(1, checkBox6.Checked);
        }

        private void checkBox_AutoSend_CheckedChanged(object sender, EventArgs e)
        {
            WriteCurrent(0, checkBox_AutoSend.Checked);
        }
    }
}
