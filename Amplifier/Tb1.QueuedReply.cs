using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace 多级参数放大
{
    public partial class Tb1 : Form
    {
        /// <summary>
        /// Handles at most one queued reply frame per call; further frames wait for the next call.
        /// The frame length picks the reply type first and byte 3 then identifies the command,
        /// because the same command byte, such as 40, 43 or 4C, appears in replies of different
        /// lengths.
        /// </summary>
        private void HandleQueuedReply(object sender, EventArgs e)
        {
            // An empty queue leaves every display untouched, including the link lamp.
            if (DataQue.Count != 0)
            {
                byte[] array = DataQue.Dequeue();
                // Any dequeued frame, recognised or not, turns the link lamp green and re-enables
                // button3.
                ovalShape2.FillColor = Color.DarkGreen;
                ovalShape2.FillGradientColor = Color.Lime;
                button3.Enabled = true;
                switch (array.Length)
                {
                    case 9:
                        //恢复出厂参数
                        if (array[3].ToString("X2") == "50")
                        {
                            // Each pending operation code is reset to NOP after its message is
                            // shown, so a later identical reply does not repeat the message. A
                            // reply that arrives with no matching pending code is ignored.
                            if (SerialPort.OPSPture == 20)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(39));
                            }
                            else if (SerialPort.OPSPture == 21)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(40));
                            }
                            else if (SerialPort.OPSPture == 22)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(41));
                            }
                            else if (SerialPort.OPSPture == 23)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(42));
                            }
                        }
                        break;
                    case 26:
                        //查询温度
                        if (array[3].ToString("X2") == "45")
                        {
                            if (temp_Mcu != null)
                            {
                                double num = 0.0;
                                double num2 = 0.0;
                                // TC chooses which of the three byte pairs is shown. Any other TC
                                // value leaves both readings at 0.0, which the code below displays
                                // as None.
                                if (SerialPort.TC == 0)
                                {
                                    // Each value is a big-endian 16-bit count in hundredths. For
                                    // example, bytes 0x09 0xC4 give 2500, which displays as 25.00.
                                    num = (double)((int)array[6] * 256 + (int)array[7]) / 100.0;
                                    num2 = (double)((int)array[8] * 256 + (int)array[9]) / 100.0;
                                }
                                else if (SerialPort.TC == 1)
                                {
                                    num = (double)((int)array[10] * 256 + (int)array[11]) / 100.0;
                                    num2 = (double)((int)array[12] * 256 + (int)array[13]) / 100.0;
                                }
                                else if (SerialPort.TC == 2)
                                {
                                    num = (double)((int)array[14] * 256 + (int)array[15]) / 100.0;
                                    num2 = (double)((int)array[16] * 256 + (int)array[17]) / 100.0;
                                }

                                // A reading of exactly zero is treated as no sensor, so it shows
                                // None and clears that series instead of plotting a zero.
                                if (num == 0.0)
                                {
                                    temp_Mcu.Tb1.Text = "None";
                                    temp_Mcu.chart1.Series[0].Points.Clear();
                                }
                                else
                                {
                                    temp_Mcu.chart1.Series[0].Points.AddY(Convert.ToDouble(num));
                                    // The chart keeps at most 1000 points per series, with the
                                    // oldest removed first.
                                    while (temp_Mcu.chart1.Series[0].Points.Count > 1000)
                                    {
                                        temp_Mcu.chart1.Series[0].Points.RemoveAt(0);
                                    }
                                    temp_Mcu.Tb1.Text = num.ToString();
                                }


                                if (num2 == 0.0)
                                {
                                    temp_Mcu.Tb3.Text = "None";
                                    temp_Mcu.chart1.Series[1].Points.Clear();
                                }
                                else
                                {
                                    temp_Mcu.chart1.Series[1].Points.AddY(Convert.ToDouble(num2));
                                    while (temp_Mcu.chart1.Series[1].Points.Count > 1000)
                                    {
                                        temp_Mcu.chart1.Series[1].Points.RemoveAt(0);
                                    }
                                    temp_Mcu.Tb3.Text = num2.ToString();
                                }

                            }
                        }
                        break;

                    case 46:
                        //查询通用参数
                        if (array[3].ToString("X2") == "40")
                        {

                            SerialPort.MYbyte29 = array[30];
                            // These two slots are addressed from the end of MYbyte12, so they
                            // follow that buffer's length rather than a fixed index.
                            SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 7] = array[29];
                            currenbut = array[29];
                            SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 5] = array[32];
                            Tbb2.Text = Language(22);
                            string text = "";
                            int num;
                            // Copies frame bytes 5 to 19 into the same indexes of MYbyte12 and
                            // builds a 15-character ASCII string from them.
                            for (int i = 5; i < 20; i = num + 1)
                            {
                                SerialPort.MYbyte12[i] = array[i];
                                text += Convert.ToString(Encoding.ASCII.GetString(array, i, 1));
                                num = i;
                            }
                            string text2 = "";
                            // Bytes 21 to 28 give an 8-character ASCII field, which is appended to
                            // the label text and also mirrored into MYbyte12.
                            for (int j = 21; j <= 28; j = num + 1)
                            {
                                text2 += Convert.ToString(Encoding.ASCII.GetString(array, j, 1));
                                SerialPort.MYbyte12[j] = array[j];
                                num = j;
                            }

                            SerialPort.GeneraParameters[1] = Tbb2.Text;

                            SerialPort.GeneraParameters[1] = text2;
                            Tbb2.Text = Tbb2.Text + SerialPort.GeneraParameters[1];
                            // Subscribers are notified only after GeneraParameters and MYbyte12
                            // have been filled, so they read this frame's values.
                            UpdateDeviceInfo?.Invoke(this, EventArgs.Empty);//刷新设备信息

                            if (SerialPort.OPSPture == 12)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(33));//查询通用参数成功
                            }
                            // SystemRead becomes true only after five identical consecutive
                            // 46-byte replies. The first differing frame is stored with the count
                            // at 0, the next three matches raise the count to 3, and the fifth
                            // match sets the flag. Any differing frame restarts the run.
                            if (!SystemRead)
                            {
                                if (System_Value.SequenceEqual(array))
                                {
                                    if (System_Value_Cout >= 3)
                                    {
                                        SystemRead = true;
                                    }
                                    else
                                    {
                                        System_Value_Cout++;
                                    }
                                }
                                else
                                {
                                    // This keeps a reference to the dequeued frame itself, so
                                    // later comparisons are against that exact array object's
                                    // contents.
                                    System_Value = array;
                                    System_Value_Cout = 0;
                                }
                            }
                        }
                        break;
                    case 55:
                        //查询驱动参数
                        if (array[3].ToString("X2") == "41")
                        {

                            // The three stage blocks start at bytes 5, 20 and 35, each 15 bytes
                            // apart, with matching offsets inside each block. MYbyte32 receives a
                            // copy of stage one's bytes.
                            SerialPort.MYbyte17[7] = array[6];
                            SerialPort.MYbyte17[8] = array[7];
                            SerialPort.MYbyte17[9] = array[10];
                            SerialPort.MYbyte17[10] = array[11];
                            SerialPort.MYbyte17[11] = array[12];
                            SerialPort.MYbyte17[12] = array[16];
                            SerialPort.MYbyte17[13] = array[17];
                            SerialPort.MYbyte32[9] = array[10];
                            SerialPort.MYbyte32[10] = array[11];
                            SerialPort.MYbyte32[11] = array[12];
                            SerialPort.MYbyte32[12] = array[16];
                            SerialPort.MYbyte32[13] = array[17];
                            SerialPort.MYbyte32[6] = array[5];
                            // P1_data, P2_data and P3_data are big-endian hundredths. For example,
                            // 0x01 0x2C gives 300, which is 3.00.
                            SerialPort.P1_data = (float)((int)SerialPort.MYbyte17[7] * 256 + (int)SerialPort.MYbyte17[8]) * 1f / 100f;


                            SerialPort.MYbyte18[7] = array[21];
                            SerialPort.MYbyte18[8] = array[22];
                            SerialPort.MYbyte18[9] = array[25];
                            SerialPort.MYbyte18[10] = array[26];
                            SerialPort.MYbyte18[11] = array[27];
                            SerialPort.MYbyte18[12] = array[31];
                            SerialPort.MYbyte18[13] = array[32];
                            SerialPort.P2_data = (float)((int)SerialPort.MYbyte18[7] * 256 + (int)SerialPort.MYbyte18[8]) * 1f / 100f;


                            SerialPort.MYbyte19[7] = array[36];
                            SerialPort.MYbyte19[8] = array[37];
                            SerialPort.MYbyte19[9] = array[40];
                            SerialPort.MYbyte19[10] = array[41];
                            SerialPort.MYbyte19[11] = array[42];
                            SerialPort.MYbyte19[12] = array[46];
                            SerialPort.MYbyte19[13] = array[47];


                            SerialPort.P3_data = (float)((int)SerialPort.MYbyte19[7] * 256 + (int)SerialPort.MYbyte19[8]) * 1f / 100f;




                            // This is the same five-in-a-row stability rule as SystemRead, applied
                            // to the 55-byte drive reply. DriveRead stays false until five
                            // identical frames arrive back to back.
                            if (!DriveRead)
                            {
                                if (Drive_Value.SequenceEqual(array))
                                {
                                    if (Drive_Value_Cout >= 3)
                                        DriveRead = true;
                                    else
                                        Drive_Value_Cout++;
                                }
                                else
                                {
                                    Drive_Value = array;
                                    Drive_Value_Cout = 0;

                                }
                            }


                            if (SerialPort.OPSPture == 14)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                // P1 is set to 1 elsewhere in this method when the enable bit
                                // drops from on to off. In that case the short message is shown
                                // instead of the one with the current value.
                                if (SerialPort.P1 == 1)
                                {
                                    Set_text(Language(24));
                                }
                                else
                                {
                                    Set_text(Language(26) + " " + Tbb4.Text + "A " + Language(24));
                                }

                            }
                            else if (SerialPort.OPSPture == 17)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(36));//设置运行模式成功
                            }
                            else if (SerialPort.OPSPture == 18)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(37));//设置耦合模式成功
                            }
                            else if (SerialPort.OPSPture == 19)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(38));//设置内部耦合模式成功
                            }
                            else if (SerialPort.OPSPture == 32)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(36));
                            }

                        }
                        break;
                    // The 54-byte reply is matched on the pending operation alone, with no check
                    // of byte 3.
                    case 54:
                        if (SerialPort.OPSPture == 17)
                        {
                            SerialPort.OPSPture = SerialPort.OP.NOP;
                            Set_text(Language(36));//设置运行模式成功
                        }
                        else if (SerialPort.OPSPture == 18)
                        {
                            SerialPort.OPSPture = SerialPort.OP.NOP;
                            Set_text(Language(37));//设置耦合模式成功
                        }
                        else if (SerialPort.OPSPture == 19)
                        {
                            SerialPort.OPSPture = SerialPort.OP.NOP;
                            Set_text(Language(38));//设置内部耦合模式成功
                        }
                        else if (SerialPort.OPSPture == 32)
                        {
                            SerialPort.OPSPture = SerialPort.OP.NOP;
                            Set_text(Language(36));
                        }
                        break;
                    case 93:
                        //查询探测器参数
                        if (array[3].ToString("X2") == "42")
                        {
                            // The four detector blocks are 19 bytes each, spaced 21 bytes apart in
                            // the frame. Each block is copied so that it starts at index 6 of its
                            // own buffer.
                            for (int k = 5; k <= 23; k++)
                            {
                                SerialPort.MYbyte20[k + 1] = array[k];
                            }
                            for (int l = 26; l <= 44; l++)
                            {
                                SerialPort.MYbyte21[l - 20] = array[l];
                            }
                            for (int m = 47; m <= 65; m++)
                            {
                                SerialPort.MYbyte22[m - 41] = array[m];
                            }
                            for (int n = 68; n <= 86; n++)
                            {
                                SerialPort.MYbyte23[n - 62] = array[n];
                            }
                            PDRead = true;
                        }
                        break;
                    case 62:
                        //查询温度参数
                        if (array[3].ToString("X2") == "43")
                        {
                            // Only the low four bits of byte 5 drive the temperature box enables;
                            // TTb1 follows bit 0 and TTb4 follows bit 3. The whole byte is still
                            // stored in MYbyte13 and MYbyte24.
                            int num3 = array[5] & 128;
                            int num4 = array[5] & 64;
                            int num5 = array[5] & 32;
                            int num6 = array[5] & 16;
                            int num7 = array[5] & 8;
                            int num8 = array[5] & 4;
                            int num9 = array[5] & 2;
                            int num10 = array[5] & 1;
                            SerialPort.MYbyte13[5] = array[5];
                            if (num10 != 0) { TTb1.Enabled = true; } else { TTb1.Enabled = false; }
                            if (num9 != 0) { TTb2.Enabled = true; } else { TTb2.Enabled = false; }
                            if (num8 != 0) { TTb3.Enabled = true; } else { TTb3.Enabled = false; }
                            if (num7 != 0) { TTb4.Enabled = true; } else { TTb4.Enabled = false; }
                            SerialPort.MYbyte24[5] = array[5];
                            SerialPort.MYbyte24[6] = array[8];
                            SerialPort.MYbyte24[7] = array[9];
                            // This copies two 16-byte runs, frame 10 to 25 into MYbyte24 8 to 23,
                            // and frame 26 to 41 into MYbyte24 24 to 39.
                            for (int i1 = 10; i1 <= 25; i1++)
                            {
                                SerialPort.MYbyte24[i1 - 2] = array[i1];
                                SerialPort.MYbyte24[i1 + 14] = array[i1 + 16];
                            }
                            TempRead = true;
                            if (SerialPort.OPSPture == 24)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(55));//查询温度参数成功
                            }
                        }
                        break;
                    case 73:
                        //查询反馈参数
                        try
                        {
                        if (array[3].ToString("X2") == "44")
                        {

                            // Bit 0 of byte 5 drives Bt1 and bit 1 drives Bt2; image index 3 marks
                            // on and 0 marks off.
                            Power = array[5];
                            //光功率开关
                            if ((array[5] & 1) != 0)
                            {
                                Bt1.ImageIndex = 3;
                            }
                            else
                            {
                                Bt1.ImageIndex = 0;
                            }

                            if ((array[5] & 2) != 0)
                            {
                                Bt2.ImageIndex = 3;
                            }
                            else
                            {
                                Bt2.ImageIndex = 0;
                            }

                            float num11 = 0f;
                            float num12 = 0f;
                            float num13 = 0f;

                            num11 = (float)((int)array[12] * 256 + (int)array[13]) * 1f / 100f;
                            num12 = (float)((int)array[19] * 256 + (int)array[20]) * 1f / 100f;
                            num13 = (float)((int)array[26] * 256 + (int)array[27]) * 1f / 100f;

                            // While any of the three currents is above zero, the general and drive
                            // settings menus stay disabled and PM100Data is marked ON.
                            if (num11 > 0f || num12 > 0f || num13 > 0f)
                            {
                                ovalShape4.FillColor = Color.DarkGreen;
                                ovalShape4.FillGradientColor = Color.Lime;
                                设置通用ToolStripMenuItem.Enabled = false;
                                设置驱动ToolStripMenuItem.Enabled = false;
                                PM100Data.Make = "ON";
                            }
                            else
                            {
                                设置通用ToolStripMenuItem.Enabled = true;
                                设置驱动ToolStripMenuItem.Enabled = true;
                                ovalShape4.FillColor = Color.DimGray;
                                ovalShape4.FillGradientColor = Color.LightGray;
                                PM100Data.Make = "OFF";
                            }
                            ATb1.Text = num11.ToString();
                            ATb2.Text = num12.ToString();
                            Atb3.Text = num13.ToString();
                            // MaxPower is a big-endian 16-bit value from bytes 29 and 30.
                            MaxPower = (int)array[29] << 8 | (int)array[30];

                            int num14 = 0;
                            int num15 = 0;
                            int num16 = 0;
                            int num17 = 0;
                            int num18 = 0;
                            // The five photodiode readings are raw big-endian 16-bit counts with
                            // no scaling. The fifth reading comes from bytes 65 and 66, apart from
                            // the first four.
                            num14 = (int)array[33] * 256 + (int)array[34];
                            num15 = (int)array[35] * 256 + (int)array[36];
                            num16 = (int)array[37] * 256 + (int)array[38];
                            num17 = (int)array[39] * 256 + (int)array[40];
                            num18 = (int)array[65] * 256 + (int)array[66];

                            //新增PD读
                            dbManager.EnqueuePdData(num14, num15, num16, num17, num18);
                            PdTb1.Text = num14.ToString();
                            PdTb2.Text = num15.ToString();
                            PdTb3.Text = num16.ToString();
                            PdTb4.Text = num17.ToString();
                            // When PdTb5 is disabled it shows 0, and the log below then records 0
                            // rather than the raw reading.
                            if (PdTb5.Enabled)
                                PdTb5.Text = num18.ToString();
                            else
                                PdTb5.Text = "0";

                            // The log file is opened, appended to and closed on every frame,
                            // giving one timestamped line per feedback reply.
                            using (StreamWriter TestFile5 = new StreamWriter(filePath_PDTB5, append: true))
                            {
                                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string text4 = time + " - " + PdTb5.Text;
                                TestFile5.WriteLine(text4);
                            }

                            using (StreamWriter TestFile3 = new StreamWriter(filePath_PDTB3, append: true))
                            {
                                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string text3 = time + " - " + PdTb3.Text;
                                TestFile3.WriteLine(text3);
                            }

                            int num19 = 0;
                            int num20 = 0;
                            int num21 = 0;
                            int num22 = 0;
                            // Mask 112 keeps bits 4 to 6, the three alarm bits of each photodiode
                            // status byte. Only when all four bytes are clear is the PD lamp
                            // green.
                            num19 = array[41] & 112;
                            num20 = array[42] & 112;
                            num21 = array[43] & 112;
                            num22 = array[44] & 112;
                            if (num19 == 0 && num20 == 0 && num21 == 0 && num22 == 0)
                            {
                                ovalShape3.FillColor = Color.DarkGreen;
                                ovalShape3.FillGradientColor = Color.Lime;
                            }
                            else
                            {
                                ovalShape3.FillColor = Color.DarkRed;
                                ovalShape3.FillGradientColor = Color.Red;
                            }
                            //PD1

                            if ((array[41] & 64) != 0)
                            {
                                // PdError latches each alarm, so its message appears once when the
                                // bit first sets. The latch is re-armed only after a frame with
                                // the bit clear.
                                if (PdError[0, 0] == 0)
                                {
                                    Set_text(Language(51) + "--" + PdTb1.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[0, 0] = 1;
                                }
                            }
                            else
                            {
                                PdError[0, 0] = 0;
                            }

                            if ((array[41] & 32) != 0)
                            {
                                if (PdError[0, 1] == 0)
                                {
                                    Set_text(Language(47) + "--" + PdTb1.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[0, 1] = 1;
                                }

                            }
                            else
                            {
                                PdError[0, 1] = 0;
                            }
                            if ((array[41] & 16) != 0)
                            {
                                if (PdError[0, 2] == 0)
                                {
                                    Set_text(Language(43) + "--" + PdTb1.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[0, 2] = 1;
                                }
                            }
                            else
                            {
                                PdError[0, 2] = 0;
                            }

                            // Bit 0 of each status byte is the enable for its photodiode box.
                            num19 = array[41] & 1;
                            if (num19 == 0)
                            {
                                PdTb1.Enabled = false;
                            }
                            else
                            {
                                PdTb1.Enabled = true;
                            }
                            //PD2
                            if ((array[42] & 64) != 0)
                            {
                                if (PdError[1, 0] == 0)
                                {
                                    Set_text(Language(52) + "--" + PdTb2.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[1, 0] = 1;
                                }

                            }
                            else
                            {
                                PdError[1, 0] = 0;
                            }

                            if ((array[42] & 32) != 0)
                            {
                                if (PdError[1, 1] == 0)
                                {
                                    Set_text(Language(48) + "--" + PdTb2.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[1, 1] = 1;
                                }

                            }
                            else
                            {
                                PdError[1, 1] = 0;
                            }
                            if ((array[42] & 16) != 0)
                            {
                                if (PdError[1, 2] == 0)
                                {
                                    Set_text(Language(44) + "--" + PdTb2.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[1, 2] = 1;
                                }
                            }
                            else
                            {
                                PdError[1, 2] = 0;
                            }

                            num20 = array[42] & 1;
                            if (num20 == 0)
                            {
                                PdTb2.Enabled = false;
                            }
                            else
                            {
                                PdTb2.Enabled = true;
                            }
                            //PD3
                            if ((array[43] & 64) != 0)
                            {
                                if (PdError[2, 0] == 0)
                                {
                                    Set_text(Language(53) + "--" + PdTb3.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[2, 0] = 1;
                                }

                            }
                            else
                            {
                                PdError[2, 0] = 0;
                            }

                            if ((array[43] & 32) != 0)
                            {
                                if (PdError[2, 1] == 0)
                                {
                                    Set_text(Language(49) + "--" + PdTb3.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[2, 1] = 1;
                                }

                            }
                            else
                            {
                                PdError[2, 1] = 0;
                            }
                            if ((array[43] & 16) != 0)
                            {
                                if (PdError[2, 2] == 0)
                                {
                                    Set_text(Language(45) + "--" + PdTb3.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[2, 2] = 1;
                                }
                            }
                            else
                            {
                                PdError[2, 2] = 0;
                            }

                            num21 = array[43] & 1;
                            if (num21 == 0)
                            {
                                PdTb3.Enabled = false;
                            }
                            else
                            {
                                PdTb3.Enabled = true;
                            }
                            // PD4
                            if ((array[44] & 64) != 0)
                            {
                                if (PdError[3, 0] == 0)
                                {
                                    Set_text(Language(54) + "--" + PdTb4.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[3, 0] = 1;
                                }

                            }
                            else
                            {
                                PdError[3, 0] = 0;
                            }

                            if ((array[44] & 32) != 0)
                            {
                                if (PdError[3, 1] == 0)
                                {
                                    Set_text(Language(50) + "--" + PdTb4.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[3, 1] = 1;
                                }

                            }
                            else
                            {
                                PdError[3, 1] = 0;
                            }
                            if ((array[44] & 16) != 0)
                            {
                                if (PdError[3, 2] == 0)
                                {
                                    Set_text(Language(46) + "--" + PdTb4.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[3, 2] = 1;
                                }
                            }
                            else
                            {
                                PdError[3, 2] = 0;
                            }

                            num22 = array[44] & 1;
                            if (num22 == 0)
                            {
                                PdTb4.Enabled = false;
                            }
                            else
                            {
                                PdTb4.Enabled = true;
                            }



                            double num23 = 0.0;
                            double num24 = 0.0;
                            double num25 = 0.0;
                            double num26 = 0.0;
                            // The temperatures are big-endian hundredths from bytes 47 to 54, two
                            // bytes per channel.
                            num23 = (float)((int)array[47] * 256 + (int)array[48]) * 1f / 100f;
                            num24 = (float)((int)array[49] * 256 + (int)array[50]) * 1f / 100f;
                            num25 = (float)((int)array[51] * 256 + (int)array[52]) * 1f / 100f;
                            num26 = (float)((int)array[53] * 256 + (int)array[54]) * 1f / 100f;

                            TTb1.Text = num23.ToString();
                            TTb2.Text = num24.ToString();
                            TTb3.Text = num25.ToString();
                            TTb4.Text = num26.ToString();

                            //新增温度读
                            dbManager.EnqueueTempData(num23, num24, num25, num26);

                            // The humidity label uses the same hundredths scaling and is appended
                            // to its own log file on every frame.
                            label_RH.Text = ((float)((int)array[55] * 256 + (int)array[56]) * 1f / 100f).ToString();
                            using (StreamWriter TestFile4 = new StreamWriter(filePath_RH, true))
                            {
                                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string text4 = time + " - " + label_RH.Text;
                                TestFile4.WriteLine(text4);
                            }

                            int num28 = 0;
                            int num29 = 0;
                            // The high byte, byte 45, and the low byte, byte 46, are split for the
                            // per-bit checks below. The combined 16-bit value lights the alarm
                            // lamp red when any bit is set.
                            num28 = ((int)array[45] * 256 + (int)array[46]) >> 8;
                            num29 = ((int)array[45] * 256 + (int)array[46]) & 0xff;
                            var num30 = ((int)array[45] * 256 + (int)array[46]) & 0xffff;

                            // PowerRatio is a big-endian 16-bit value from bytes 31 and 32.
                            PowerRatio = (int)array[31] << 8 | (int)array[32];
                            label_Ratio.Text = (PowerRatio / 10d).ToString();//label_Ratio

                            Power1 = (int)array[67] << 8 | (int)array[68];
                            // In power mode 1 the raw value is divided by 1,000,000 and shown to
                            // three decimals, so 12345 shows 0.012. Otherwise it is divided by
                            // 100, so 12345 shows 123.45.
                            if (PowerMode_Flag == 1)
                            {
                                label_Power.Text = (Power1 / 1000000.0).ToString("F3");
                            }
                            else
                            {
                                label_Power.Text = (Power1 / 100.0).ToString();
                            }

                            int num31 = num28 & 128;
                            int num32 = num28 & 64;
                            int num33 = num28 & 32;
                            int num34 = num28 & 16;
                            int num35 = num28 & 8;
                            int num36 = num28 & 4;
                            int num37 = num28 & 2;
                            int num38 = num28 & 1;
                            int num39 = num29 & 128;
                            int num40 = num29 & 64;
                            int num41 = num29 & 32;
                            int num42 = num29 & 16;
                            int num43 = num29 & 8;
                            int num44 = num29 & 4;
                            int num45 = num29 & 2;
                            int num46 = num29 & 1;
                            if (num30 != 0)
                            {
                                ovalShape1.FillColor = Color.DarkRed;
                                ovalShape1.FillGradientColor = Color.Red;
                            }
                            else
                            {
                                ovalShape1.FillColor = Color.DarkGreen;
                                ovalShape1.FillGradientColor = Color.Lime;
                            }
                            // Bits 4 to 7 of both status bytes have no latch, so their messages
                            // repeat on every frame while the bit stays set.
                            if (num31 != 0)
                            {
                                Set_text(Language(71));
                            }
                            if (num32 != 0)
                            {
                                Set_text(Language(70));
                            }
                            if (num33 != 0)
                            {
                                Set_text(Language(69));
                            }
                            if (num34 != 0)
                            {
                                Set_text(Language(68));
                            }
                            // Bits 0 to 3 of the high byte latch in TempError column 1, and bits 0
                            // to 3 of the low byte in column 0. Bit 0 maps to TTb1 and bit 3 to
                            // TTb4.
                            if (num35 != 0)
                            {
                                //温度4超上限
                                if (TempError[3, 1] == 0)
                                {
                                    Set_text(Language(67) + "--" + TTb4.Text);
                                    TempError[3, 1] = 1; Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[3, 1] = 0;
                            }
                            if (num36 != 0)
                            {
                                //温度3超上限
                                if (TempError[2, 1] == 0)
                                {
                                    Set_text(Language(66) + "--" + TTb3.Text);
                                    TempError[2, 1] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[2, 1] = 0;
                            }

                            if (num37 != 0)
                            {
                                //温度2超上限
                                if (TempError[1, 1] == 0)
                                {
                                    Set_text(Language(65) + "--" + TTb2.Text);
                                    TempError[1, 1] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[1, 1] = 0;
                            }

                            if (num38 != 0)
                            {

                                if (TempError[0, 1] == 0)
                                {
                                    Set_text(Language(64) + "--" + TTb1.Text);
                                    TempError[0, 1] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[0, 1] = 0;
                            }
                            if (num39 != 0)
                            {
                                Set_text(Language(63));
                            }
                            if (num40 != 0)
                            {
                                Set_text(Language(62));
                            }
                            if (num41 != 0)
                            {
                                Set_text(Language(61));
                            }
                            if (num42 != 0)
                            {
                                Set_text(Language(60));
                            }
                            if (num43 != 0)
                            {
                                if (TempError[3, 0] == 0)
                                {
                                    Set_text(Language(59) + "--" + TTb4.Text);
                                    TempError[3, 0] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[3, 0] = 0;
                            }
                            if (num44 != 0)
                            {
                                if (TempError[2, 0] == 0)
                                {
                                    Set_text(Language(58) + "--" + TTb3.Text);
                                    TempError[2, 0] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[2, 0] = 0;
                            }

                            if (num45 != 0)
                            {
                                if (TempError[1, 0] == 0)
                                {
                                    Set_text(Language(57) + "--" + TTb2.Text);
                                    TempError[1, 0] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[1, 0] = 0;
                            }

                            if (num46 != 0)
                            {

                                if (TempError[0, 0] == 0)
                                {
                                    Set_text(Language(56) + "--" + TTb1.Text);
                                    TempError[0, 0] = 1;
                                    Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[0, 0] = 0;
                            }

                            int num47 = 0;
                            int num48 = 0;
                            int num49 = 0;
                            // Byte 9 holds three enable bits for the three stages, bits 0, 1 and
                            // 2, and is also stored in MYbyte6.
                            SerialPort.MYbyte6[5] = array[9];
                            num47 = array[9] & 1;
                            num48 = array[9] & 2;
                            num49 = array[9] & 4;
                            if (num47 != 0)
                            {
                                button3.ImageIndex = 3;
                                ovalShape5.FillColor = Color.DarkGreen;
                                ovalShape5.FillGradientColor = Color.Lime;
                                Enable_flag = 1;
                                batteryIndicator1.Light1 = BatteryIndicator.LightState.Green;
                                batteryIndicator1.Invalidate();
                            }
                            else
                            {
                                button3.ImageIndex = 0;
                                ovalShape5.FillColor = Color.DimGray;
                                ovalShape5.FillGradientColor = Color.LightGray;
                                // Only a change from enabled to disabled sets P1 to 1; a frame
                                // that was already disabled leaves P1 as it was.
                                if (Enable_flag != 0)
                                {

                                    SerialPort.P1 = 1;
                                }
                                Enable_flag = 0;
                                batteryIndicator1.Light1 = BatteryIndicator.LightState.Off;
                            }
                            if (num48 != 0)
                            {
                                ovalShape6.FillColor = Color.DarkGreen;
                                ovalShape6.FillGradientColor = Color.Lime;
                                batteryIndicator1.Light2 = BatteryIndicator.LightState.Green;
                                batteryIndicator1.Invalidate();
                            }
                            else
                            {
                                ovalShape6.FillColor = Color.DimGray;
                                ovalShape6.FillGradientColor = Color.LightGray;
                                batteryIndicator1.Light2 = BatteryIndicator.LightState.Off;
                            }
                            if (num49 != 0)
                            {
                                ovalShape7.FillColor = Color.DarkGreen;
                                ovalShape7.FillGradientColor = Color.Lime;
                                batteryIndicator1.Light3 = BatteryIndicator.LightState.Green;
                                batteryIndicator1.Invalidate();
                            }
                            else
                            {
                                ovalShape7.FillColor = Color.DimGray;
                                ovalShape7.FillGradientColor = Color.LightGray;
                                batteryIndicator1.Light3 = BatteryIndicator.LightState.Off;
                                batteryIndicator1.Invalidate();
                            }

                            float[] highvoltage = new float[3];
                            // High voltage is a 24-bit big-endian value from bytes 14 to 16, so
                            // 0x01 0x00 0x00 gives 65536. Low voltage is 16-bit from bytes 17 and
                            // 18.
                            highvoltage[0] = (float)((int)array[14] * 65536) + (int)array[15] * 256 + (int)array[16];
                            float[] lowvoltage = new float[3];
                            lowvoltage[0] = (float)((int)array[17] * 256) + (int)array[18];

                            // The voltage boxes are written only while the pdc form exists.
                            if (pdc != null)
                            {
                                pdc.TB2.Text = highvoltage[0].ToString();
                                pdc.TB3.Text = lowvoltage[0].ToString();
                            }
                        }
                        }
                        catch
                        {
                        }
                        break;
                    case 22:
                        //急停
                        if (array[3].ToString("X2") == "40")
                        {
                            // The emergency stop reply also triggers SetCurrent after the message,
                            // but only when operation 6 was pending.
                            if (SerialPort.OPSPture == 6)
                            {
                                Set_text(Language(24));
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                SetCurrent();
                            }
                        }
                        //修改密码
                        else if (array[3].ToString("X2") == "08")
                        {
                            if (SerialPort.OPSPture == 25)
                            {
                                Set_text("Password Error");
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                            }
                        }
                        break;
                    case 24:
                        if (array[3].ToString("X2") == "4F")
                        {
                            if (SerialPort.OPSPture == 10)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(32));//设置设备ID号成功
                            }
                        }
                        else if (array[3].ToString("X2") == "4C")
                        {
                            System.Console.WriteLine(array.Length);
                            if (SerialPort.OPSPture == 16)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                // A rejected password clears the stored password, so the next
                                // attempt starts empty.
                                SerialPort.password = "";
                                MessageBox.Show("password error");
                            }
                        }
                        break;
                    case 25:
                        if (array[3].ToString("X2") == "08")
                        {
                            if (SerialPort.OPSPture == 25)
                            {
                                Set_text("Set Password  successfully");
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                            }
                        }
                        else if (array[3].ToString("X2") == "43")
                        {
                            if (SerialPort.OPSPture == 29)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(34));//设置高压参数成功
                            }
                            else if (SerialPort.OPSPture == 30)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(35));//设置低压参数成功
                            }
                        }
                        break;
                    case 27:
                        string text5 = "";

                        if (array[3].ToString("X2") == "4C")
                        {
                            System.Console.WriteLine(array.Length);
                            if (SerialPort.OPSPture == 16)
                            {
                                // For a 27-byte frame this reads bytes 5 through 22, which is 18
                                // ASCII characters. That exactly fits the unlock text compared
                                // below, so any change in frame length shifts the text window.
                                for (int num50 = 5; num50 < array.Length - 4; num50++)
                                {
                                    text5 += Convert.ToString(Encoding.ASCII.GetString(array, num50, 1));
                                }
                                if (text5 == "Parameter unlocked")
                                {
                                    //密码正确，跳转对应界面
                                    if (SerialPort.FormSwitch == 1)
                                    {
                                        Form2 form = new Form2();
                                        form.Show();
                                        SerialPort.FormSwitch = 0;
                                    }
                                    else if (SerialPort.FormSwitch == 2)
                                    {
                                        SetDrive Sj = new SetDrive();
                                        Sj.Show();
                                        SerialPort.FormSwitch = 0;
                                    }
                                    else if (SerialPort.FormSwitch == 3)
                                    {
                                        SetPDForm SP = new SetPDForm();
                                        SP.Show();
                                        SerialPort.FormSwitch = 0;
                                    }
                                    else if (SerialPort.FormSwitch == 4)
                                    {
                                        TempForm tf = new TempForm();
                                        tf.Show();
                                        SerialPort.FormSwitch = 0;
                                    }
                                    else if (SerialPort.FormSwitch == 5)
                                    {
                                        ChangePassword zh = new ChangePassword();
                                        zh.Show();
                                        SerialPort.FormSwitch = 0;
                                    }
                                    else if (SerialPort.FormSwitch == 6)//新增功率宏参数设置
                                    {
                                        // The instance is kept in powerLevel because the 10- and
                                        // 13-byte replies write into its controls later. Those
                                        // handlers skip the update while it is null.
                                        powerLevel = new PowerLevel();
                                        powerLevel.Show();
                                        SerialPort.FormSwitch = 0;
                                    }

                                }
                            }
                        }
                        break;
                    case 29:
                        {
                            if (array[3].ToString("X2") == "CD")
                            {
                                int num = 5;
                                byte[] array2 = new byte[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    array2[i] = array[num++];
                                }
                                // The first multiplier is a 24-bit big-endian value from bytes 13
                                // to 15, followed by a one-byte state. The second multiplier and
                                // the offset are 16-bit values, each followed by a one-byte state.
                                int num2 = array[num++] << 16;
                                int 倍数1 = num2 | (int)array[num++] << 8;
                                倍数1 |= array[num++];
                                int 倍数上限状态1 = array[num++];
                                Tlab1.Text = Language(79) + 倍数1.ToString() + ":" + 倍数上限状态1.ToString();

                                int 倍数2 = array[num++] << 8 | array[num++];

                                toolStripStatusLabel2.Text = Language(84) + 倍数2.ToString() + ":" + array[num++].ToString();

                                int 偏移量1 = array[num++] << 8 | array[num++];
                                toolStripStatusLabel1.Text = Language(85) + 偏移量1 + ":" + array[num++];
                            }
                        }
                        break;
                    case 18:
                        if (array[3].ToString("X2") == "4E")
                        {
                            if (SerialPort.OPSPture == 27)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                MessageBox.Show("Save ROM OK");
                            }
                        }
                        break;
                    case 15:
                        if (array[3].ToString("X2") == "4E")
                        {
                            if (SerialPort.OPSPture == 27)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                MessageBox.Show("Save ROM Error");
                            }
                        }
                        if (array[3].ToString("X2") == "61")
                        {
                            label_Ratio.Text = (((int)array[5] << 8 | (int)array[6]) / 100d).ToString();
                            if (((int)array[7] & 1) != 0)
                            {
                                Bt1.ImageIndex = 3;
                            }
                            else
                            {
                                Bt1.ImageIndex = 0;
                            }
                            // PowerSet_Flag takes byte 8 as it is, with no check.
                            PowerSet_Flag = array[8];
                        }
                        break;
                    case 10:
                        //查询开关量
                        if (array[3].ToString("X2") == "11")
                        {
                            Send_Switch = array[5];
                        }
                        //设置功率上限
                        else if (array[3].ToString("X2") == "26")
                        {
                            int i1 = array[5];
                            if (powerLevel != null)
                            {
                                // Only values 0 to 5 select an entry; any other value leaves the
                                // current selection, and the label still copies its text.
                                // isInitializing is cleared in both cases.
                                switch (i1)
                                {
                                    case 0:
                                        powerLevel.comboBox_temp.SelectedIndex = 0;
                                        break;
                                    case 1:
                                        powerLevel.comboBox_temp.SelectedIndex = 1;
                                        break;
                                    case 2:
                                        powerLevel.comboBox_temp.SelectedIndex = 2;
                                        break;
                                    case 3:
                                        powerLevel.comboBox_temp.SelectedIndex = 3;
                                        break;
                                    case 4:
                                        powerLevel.comboBox_temp.SelectedIndex = 4;
                                        break;
                                    case 5:
                                        powerLevel.comboBox_temp.SelectedIndex = 5;
                                        break;
                                }
                                powerLevel.label20.Text = (powerLevel.comboBox_temp.Text);
                                powerLevel.isInitializing = false;
                            }
                        }
                        //接收探头开关状态
                        else if (array[3].ToString("X2") == "27")
                        {
                            int i2 = array[5];
                            if (powerLevel != null)
                            {
                                // Values other than 0 and 1 leave the checkbox and label
                                // unchanged.
                                if (i2 == 0)
                                {
                                    powerLevel.checkBox_On.Checked = false;
                                    powerLevel.label21.Text = "关闭 ！";
                                }
                                else if (i2 == 1)
                                {
                                    powerLevel.checkBox_On.Checked = true;
                                    powerLevel.label21.Text = "开启 ！";
                                }

                            }
                        }

                        break;
                    case 17:
                        if (array[3].ToString("X2") == "21")
                        {
                            label_Power.Text = (((int)array[5] << 8 | (int)array[6]) / 1000d).ToString();//功率换算
                            PowerSet2_Flag = array[10];
                        }
                        break;
                    case 61:
                        if (array[3].ToString("X2") == "73")//获取当前功率百分比的返回数据，数量为61
                        {

                            // Frame bytes 5 to 56 are copied to the same indexes of Mybyte38.
                            SerialPort.Mybyte38[0 + 5] = array[0 + 5];
                            SerialPort.Mybyte38[1 + 5] = array[1 + 5];
                            SerialPort.Mybyte38[2 + 5] = array[2 + 5];
                            SerialPort.Mybyte38[3 + 5] = array[3 + 5];
                            SerialPort.Mybyte38[4 + 5] = array[4 + 5];
                            SerialPort.Mybyte38[5 + 5] = array[5 + 5];
                            SerialPort.Mybyte38[6 + 5] = array[6 + 5];
                            SerialPort.Mybyte38[7 + 5] = array[7 + 5];
                            SerialPort.Mybyte38[8 + 5] = array[8 + 5];
                            SerialPort.Mybyte38[9 + 5] = array[9 + 5];
                            SerialPort.Mybyte38[10 + 5] = array[10 + 5];
                            SerialPort.Mybyte38[11 + 5] = array[11 + 5];
                            SerialPort.Mybyte38[12 + 5] = array[12 + 5];
                            SerialPort.Mybyte38[13 + 5] = array[13 + 5];
                            SerialPort.Mybyte38[14 + 5] = array[14 + 5];
                            SerialPort.Mybyte38[15 + 5] = array[15 + 5];
                            SerialPort.Mybyte38[16 + 5] = array[16 + 5];
                            SerialPort.Mybyte38[17 + 5] = array[17 + 5];
                            SerialPort.Mybyte38[18 + 5] = array[18 + 5];
                            SerialPort.Mybyte38[19 + 5] = array[19 + 5];
                            SerialPort.Mybyte38[20 + 5] = array[20 + 5];
                            SerialPort.Mybyte38[21 + 5] = array[21 + 5];
                            SerialPort.Mybyte38[22 + 5] = array[22 + 5];
                            SerialPort.Mybyte38[23 + 5] = array[23 + 5];
                            SerialPort.Mybyte38[24 + 5] = array[24 + 5];
                            SerialPort.Mybyte38[25 + 5] = array[25 + 5];
                            SerialPort.Mybyte38[26 + 5] = array[26 + 5];
                            SerialPort.Mybyte38[27 + 5] = array[27 + 5];
                            SerialPort.Mybyte38[28 + 5] = array[28 + 5];
                            SerialPort.Mybyte38[29 + 5] = array[29 + 5];
                            SerialPort.Mybyte38[30 + 5] = array[30 + 5];
                            SerialPort.Mybyte38[31 + 5] = array[31 + 5];
                            SerialPort.Mybyte38[32 + 5] = array[32 + 5];
                            SerialPort.Mybyte38[33 + 5] = array[33 + 5];
                            SerialPort.Mybyte38[34 + 5] = array[34 + 5];
                            SerialPort.Mybyte38[35 + 5] = array[35 + 5];
                            SerialPort.Mybyte38[36 + 5] = array[36 + 5];
                            SerialPort.Mybyte38[37 + 5] = array[37 + 5];
                            SerialPort.Mybyte38[38 + 5] = array[38 + 5];
                            SerialPort.Mybyte38[39 + 5] = array[39 + 5];
                            SerialPort.Mybyte38[40 + 5] = array[40 + 5];
                            SerialPort.Mybyte38[41 + 5] = array[41 + 5];
                            SerialPort.Mybyte38[42 + 5] = array[42 + 5];
                            SerialPort.Mybyte38[43 + 5] = array[43 + 5];
                            SerialPort.Mybyte38[44 + 5] = array[44 + 5];
                            SerialPort.Mybyte38[45 + 5] = array[45 + 5];
                            SerialPort.Mybyte38[46 + 5] = array[46 + 5];
                            SerialPort.Mybyte38[47 + 5] = array[47 + 5];
                            SerialPort.Mybyte38[48 + 5] = array[48 + 5];
                            SerialPort.Mybyte38[49 + 5] = array[49 + 5];
                            SerialPort.Mybyte38[50 + 5] = array[50 + 5];
                            SerialPort.Mybyte38[51 + 5] = array[51 + 5];
                            // Byte 53 and byte 54 both equal to 1 means saved. Byte 54 alone equal
                            // to 1 means set only, and any other combination shows nothing.
                            if (SerialPort.Mybyte38[53] == 1 && SerialPort.Mybyte38[54] == 1)
                            {
                                MessageBox.Show("功率百分比保存成功");
                            }
                            else if (SerialPort.Mybyte38[54] == 1)
                            {
                                MessageBox.Show("功率百分比设置成功");
                            }
                        }

                        break;
                    case 13:
                        if (array[3].ToString("X2") == "D0")
                        {
                            // Replies D0 and D2 update the same labels and radio buttons; only D0
                            // also reports a save when byte 8 is 1.
                            Form4A.UpdateLabelText("label2", array[5].ToString());
                            Form4A.UpdateLabelText("label3", array[6].ToString());
                            // Values of byte 7 other than 0 and 1 leave the switch display as it
                            // was.
                            if (array[7] == 0)
                            {
                                Form4A.UpdateLabelText("label7", "关");
                                Form4A.UpdateRadioButtonChecked("radioButton31", false); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", true); // 更新关闭单选按钮  
                            }
                            else if (array[7] == 1)
                            {
                                Form4A.UpdateLabelText("label7", "开");
                                Form4A.UpdateRadioButtonChecked("radioButton31", true); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", false); // 更新关闭单选按钮 
                            }
                            if (array[8] == 1)
                            {
                                Set_text("温度触发电流阈值 已保存");
                            }
                        }
                        else if (array[3].ToString("X2") == "23")
                        {
                            // In C# the & binds tighter than the |, so this reads as array[5] << 8
                            // | (array[6] & 0xFF). For example, 0x01 0xF4 gives 500.
                            double i1 = (array[5] << 8 | array[6] & 0xFF) / 1.0;
                            if (powerLevel != null)
                                powerLevel.textBox_MinCurrent.Text = i1.ToString();
                        }
                        else if (array[3].ToString("X2") == "22")
                        {
                            double i1 = (array[5] << 8 | array[6] & 0xFF) / 1.0;
                            if (powerLevel != null)
                            {
                                powerLevel.textBox_MinCurrent.Text = i1.ToString();
                                // The success message is shown only while the powerLevel form
                                // exists.
                                Set_text("电流阈值 设置成功");
                            }
                        }
                        break;
                    case 12:
                        //查询温度触发电流阈值
                        if (array[3].ToString("X2") == "D2")
                        {
                            Form4A.UpdateLabelText("label2", array[5].ToString());
                            Form4A.UpdateLabelText("label3", array[6].ToString());
                            if (array[7] == 0)
                            {
                                Form4A.UpdateLabelText("label7", "关");
                                Form4A.UpdateRadioButtonChecked("radioButton31", false); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", true); // 更新关闭单选按钮  
                            }
                            else if (array[7] == 1)
                            {
                                Form4A.UpdateLabelText("label7", "开");
                                Form4A.UpdateRadioButtonChecked("radioButton31", true); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", false); // 更新关闭单选按钮 
                            }
                        }
                        break;

                    case 19:
                        if (array[3].ToString("X2") == "FD")
                        {
                            int num = 5;
                            int 倍数1 = array[num++] << 16 | array[num++] << 8;
                            倍数1 |= array[num++];
                            int 倍数状态1 = array[num++];
                            // Status text labels differ between this 19-byte reply and the 29-byte
                            // one, which uses Language(84) and 85 in the same places.
                            Tlab1.Text = Language(79) + 倍数1.ToString() + ":" + 倍数状态1.ToString();
                            int i2 = (array[num++] << 8 | array[num++]) * 1;
                            toolStripStatusLabel2.Text = Language(83) + i2.ToString() + ":" + array[num++].ToString();
                            int i3 = (array[num++] << 8 | array[num++]) * 1;
                            toolStripStatusLabel1.Text = Language(84) + i3.ToString() + ":" + array[num++].ToString();
                        }
                        break;

                }
            }
        }
    }
}
