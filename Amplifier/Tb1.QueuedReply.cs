/*
 * Handles one device reply per call. Each call takes the oldest frame from DataQue, if there is
 * one, and routes it first by its total byte length and then by the command byte at index 3. A
 * matching frame may update on-screen readouts, copy fields into the static byte buffers on
 * SerialPort, set read-complete flags, or finish a pending operation. Many branches compare
 * SerialPort.OPSPture with a numeric code, reset it to SerialPort.OP.NOP and post a message
 * through Set_text, so a reply finishes only the operation that was waiting for it. Multi-byte
 * values are read big-endian as high byte times 256 plus low byte, and are often divided by 100 to
 * give two decimals.
 */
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
        /// Processes at most one frame per call. A frame whose length or command byte matches no
        /// branch still updates ovalShape2 and button3 and is then dropped. The frame is removed
        /// from the queue before it is parsed, so it is gone from DataQue whatever happens during
        /// parsing.
        /// </summary>
        private void HandleQueuedReply(object sender, EventArgs e)
        {
            // An empty queue makes the call do nothing, so the handler can run more often than
            // frames arrive without side effects.
            if (DataQue.Count != 0)
            {
                // Dequeue takes the oldest frame, so replies are handled in the order they were
                // queued.
                byte[] data = DataQue.Dequeue();
                // Every dequeued frame, whatever its length or content, turns this indicator green
                // and re-enables button3 before any parsing.
                ovalShape2.FillColor = Color.DarkGreen;
                ovalShape2.FillGradientColor = Color.Lime;
                button3.Enabled = true;
                // The total frame length is the first test, and data[3] picks the command within
                // that length. Each branch indexes the frame on the assumption that the length
                // matched; for example, the 93-byte branch reads up to data[86] and the 73-byte
                // branch up to data[68].
                switch (data.Length)
                {
                    // In a 9-byte frame only the 0x50 command byte is handled. Pending codes 20 to
                    // 23 each post their own message, and any other pending code leaves OPSPture
                    // as it was.
                    case 9:
                        //恢复出厂参数
                        if (data[3].ToString("X2") == "50")
                        {
                            // Each match clears the pending code to OP.NOP before posting. A
                            // duplicate reply then fails every test and posts nothing.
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
                    // A 26-byte frame with command 0x45 carries three pairs of 16-bit readings, at
                    // bytes 6–9, 10–13 and 14–17. The value of SerialPort.TC decides which pair is
                    // read here.
                    case 26:
                        //查询温度
                        if (data[3].ToString("X2") == "45")
                        {
                            // The readings go only to the temp_Mcu window. When that window is
                            // null, nothing from this frame is kept.
                            if (temp_Mcu != null)
                            {
                                // If SerialPort.TC is not 0, 1 or 2, both values stay 0.0, and the
                                // code below treats both readings as absent.
                                double t1 = 0.0;
                                double t2 = 0.0;
                                if (SerialPort.TC == 0)
                                {
                                    // Each reading is big-endian with two decimals. For example,
                                    // bytes 0x09 0xC4 give (9*256+196)/100 = 2500/100 = 25.0.
                                    t1 = (data[6] * 256 + data[7]) / 100.0;
                                    t2 = (data[8] * 256 + data[9]) / 100.0;
                                }
                                else if (SerialPort.TC == 1)
                                {
                                    t1 = (data[10] * 256 + data[11]) / 100.0;
                                    t2 = (data[12] * 256 + data[13]) / 100.0;
                                }
                                else if (SerialPort.TC == 2)
                                {
                                    t1 = (data[14] * 256 + data[15]) / 100.0;
                                    t2 = (data[16] * 256 + data[17]) / 100.0;
                                }

                                // A reading of exactly 0.0 shows as None and clears the whole
                                // series. The chart therefore starts empty again when nonzero
                                // readings return.
                                if (t1 == 0.0)
                                {
                                    temp_Mcu.Tb1.Text = "None";
                                    temp_Mcu.chart1.Series[0].Points.Clear();
                                }
                                else
                                {
                                    // Each frame appends one point. The loop then removes the
                                    // oldest points so that no more than 1000 remain in the
                                    // series.
                                    temp_Mcu.chart1.Series[0].Points.AddY(t1);
                                    while (temp_Mcu.chart1.Series[0].Points.Count > 1000)
                                    {
                                        temp_Mcu.chart1.Series[0].Points.RemoveAt(0);
                                    }
                                    temp_Mcu.Tb1.Text = t1.ToString();
                                }


                                // The second reading follows the same rules, using Series[1] and
                                // Tb3.
                                if (t2 == 0.0)
                                {
                                    temp_Mcu.Tb3.Text = "None";
                                    temp_Mcu.chart1.Series[1].Points.Clear();
                                }
                                else
                                {
                                    temp_Mcu.chart1.Series[1].Points.AddY(t2);
                                    while (temp_Mcu.chart1.Series[1].Points.Count > 1000)
                                    {
                                        temp_Mcu.chart1.Series[1].Points.RemoveAt(0);
                                    }
                                    temp_Mcu.Tb3.Text = t2.ToString();
                                }

                            }
                        }
                        break;

                    // The 46-byte reply with command 0x40 refreshes SerialPort.MYbyte29, MYbyte12
                    // and GeneralParameters. It then raises UpdateDeviceInfo and may complete
                    // pending code 12.
                    case 46:
                        //查询通用参数
                        if (data[3].ToString("X2") == "40")
                        {

                            // data[29] is written both into MYbyte12 and into currenbut. The
                            // Length-7 and Length-5 offsets count back from the end of MYbyte12,
                            // so they depend on that buffer's size, not on the frame's.
                            SerialPort.MYbyte29 = data[30];
                            SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 7] = data[29];
                            currenbut = data[29];
                            SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 5] = data[32];
                            // Tbb2 first gets the Language(22) prefix, and the serial-number text
                            // is appended to it further down.
                            Tbb2.Text = Language(22);
                            string configText = "";
                            // lastIndex carries the counter between passes. Each loop steps with i
                            // = lastIndex + 1, which amounts to i++.
                            int lastIndex;
                            // Bytes 5 to 19, fifteen in all, are copied into MYbyte12 at the same
                            // indexes. They are also decoded one byte at a time as ASCII into
                            // configText.
                            for (int i = 5; i < 20; i = lastIndex + 1)
                            {
                                SerialPort.MYbyte12[i] = data[i];
                                configText += Encoding.ASCII.GetString(data, i, 1);
                                lastIndex = i;
                            }
                            string serialNumber = "";
                            // Bytes 21 to 28, eight in all, are decoded as ASCII into the
                            // serial-number text and copied into MYbyte12 at matching indexes.
                            // Byte 20 falls between the two loops and is not copied by either of
                            // them.
                            for (int i = 21; i <= 28; i = lastIndex + 1)
                            {
                                serialNumber += Encoding.ASCII.GetString(data, i, 1);
                                SerialPort.MYbyte12[i] = data[i];
                                lastIndex = i;
                            }

                            SerialPort.GeneralParameters[1] = Tbb2.Text;

                            // After this assignment GeneralParameters[1] holds only the serial
                            // number. Tbb2 shows the Language(22) prefix followed by that number.
                            SerialPort.GeneralParameters[1] = serialNumber;
                            Tbb2.Text = Tbb2.Text + SerialPort.GeneralParameters[1];
                            // Subscribers are notified only after GeneralParameters and MYbyte12
                            // have been filled, so they read this frame's values.
                            UpdateDeviceInfo?.Invoke(this, EventArgs.Empty);//刷新设备信息

                            // Code 12 is cleared and reported only if it was pending. Frames
                            // arriving while another code is pending update the data but post
                            // nothing here.
                            if (SerialPort.OPSPture == 12)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(33));//查询通用参数成功
                            }
                            // Until SystemRead is set, each reply is compared with the last one
                            // stored. A differing frame is stored with count 0. Each identical
                            // frame after it raises the count, and the fifth identical frame in a
                            // row, which finds the count at 3, sets SystemRead.
                            if (!SystemRead)
                            {
                                if (System_Value.SequenceEqual(data))
                                {
                                    if (System_Value_Count >= 3)
                                    {
                                        SystemRead = true;
                                    }
                                    else
                                    {
                                        System_Value_Count++;
                                    }
                                }
                                else
                                {
                                    // System_Value keeps a reference to this frame array, not a
                                    // copy. A mismatch restarts the run at count 0.
                                    System_Value = data;
                                    System_Value_Count = 0;
                                }
                            }
                        }
                        break;
                    // The 55-byte reply with command 0x41 holds three blocks laid out the same
                    // way, fifteen bytes apart. Each block fills indexes 7 to 13 of MYbyte17,
                    // MYbyte18 and MYbyte19 in turn.
                    case 55:
                        //查询驱动参数
                        if (data[3].ToString("X2") == "41")
                        {

                            // The first block supplies data[6], data[7], data[10] to data[12],
                            // data[16] and data[17], in that order, for MYbyte17 indexes 7 to 13.
                            SerialPort.MYbyte17[7] = data[6];
                            SerialPort.MYbyte17[8] = data[7];
                            SerialPort.MYbyte17[9] = data[10];
                            SerialPort.MYbyte17[10] = data[11];
                            SerialPort.MYbyte17[11] = data[12];
                            SerialPort.MYbyte17[12] = data[16];
                            SerialPort.MYbyte17[13] = data[17];
                            // The first block's last five fields are also mirrored into MYbyte32
                            // at indexes 9 to 13, and data[5] goes to MYbyte32[6].
                            SerialPort.MYbyte32[9] = data[10];
                            SerialPort.MYbyte32[10] = data[11];
                            SerialPort.MYbyte32[11] = data[12];
                            SerialPort.MYbyte32[12] = data[16];
                            SerialPort.MYbyte32[13] = data[17];
                            SerialPort.MYbyte32[6] = data[5];
                            // P1_data is the first two copied bytes, read big-endian with two
                            // decimals. For example, 0x01 0x2C gives 300/100 = 3.0.
                            SerialPort.P1_data = (SerialPort.MYbyte17[7] * 256 + SerialPort.MYbyte17[8]) / 100f;


                            // The second block has the same layout, shifted by 15 bytes, so
                            // data[21] pairs with data[6] of the first block.
                            SerialPort.MYbyte18[7] = data[21];
                            SerialPort.MYbyte18[8] = data[22];
                            SerialPort.MYbyte18[9] = data[25];
                            SerialPort.MYbyte18[10] = data[26];
                            SerialPort.MYbyte18[11] = data[27];
                            SerialPort.MYbyte18[12] = data[31];
                            SerialPort.MYbyte18[13] = data[32];
                            // P2_data is computed from MYbyte18 indexes 7 and 8, just as P1_data
                            // is from MYbyte17.
                            SerialPort.P2_data = (SerialPort.MYbyte18[7] * 256 + SerialPort.MYbyte18[8]) / 100f;


                            // The third block is shifted by 30 bytes and fills MYbyte19.
                            SerialPort.MYbyte19[7] = data[36];
                            SerialPort.MYbyte19[8] = data[37];
                            SerialPort.MYbyte19[9] = data[40];
                            SerialPort.MYbyte19[10] = data[41];
                            SerialPort.MYbyte19[11] = data[42];
                            SerialPort.MYbyte19[12] = data[46];
                            SerialPort.MYbyte19[13] = data[47];


                            // P3_data is computed the same way, from MYbyte19 indexes 7 and 8.
                            SerialPort.P3_data = (SerialPort.MYbyte19[7] * 256 + SerialPort.MYbyte19[8]) / 100f;




                            // The same five-identical-frames rule sets DriveRead, tracked with
                            // Drive_Value and Drive_Value_Count. Once DriveRead is true, later
                            // frames are no longer compared.
                            if (!DriveRead)
                            {
                                if (Drive_Value.SequenceEqual(data))
                                {
                                    if (Drive_Value_Count >= 3)
                                        DriveRead = true;
                                    else
                                        Drive_Value_Count++;
                                }
                                else
                                {
                                    Drive_Value = data;
                                    Drive_Value_Count = 0;

                                }
                            }


                            // This reply completes pending codes 14, 17, 18, 19 or 32 and leaves
                            // any other code pending. Codes 17 and 32 post the same message.
                            if (SerialPort.OPSPture == 14)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                // When SerialPort.P1 is 1, only the plain message is posted.
                                // Otherwise the message also carries the current text of Tbb4
                                // followed by A.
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
                    // A 54-byte frame completes the same pending codes 17, 18, 19 and 32 as the
                    // 55-byte drive reply. It copies no data and does not check data[3].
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
                    // The 93-byte reply with command 0x42 carries four 19-byte fields, at bytes
                    // 5–23, 26–44, 47–65 and 68–86. Each field is copied to indexes 6 to 24 of
                    // MYbyte20, MYbyte21, MYbyte22 and MYbyte23 in turn.
                    case 93:
                        //查询探测器参数
                        if (data[3].ToString("X2") == "42")
                        {
                            for (int i = 5; i <= 23; i++)
                            {
                                // Adding 1 to the index maps data[5] to MYbyte20[6]. The later
                                // loops subtract 20, 41 and 62 so that each field also starts at
                                // index 6.
                                SerialPort.MYbyte20[i + 1] = data[i];
                            }
                            for (int i = 26; i <= 44; i++)
                            {
                                SerialPort.MYbyte21[i - 20] = data[i];
                            }
                            for (int i = 47; i <= 65; i++)
                            {
                                SerialPort.MYbyte22[i - 41] = data[i];
                            }
                            for (int i = 68; i <= 86; i++)
                            {
                                SerialPort.MYbyte23[i - 62] = data[i];
                            }
                            // PDRead is set on every matching frame. This reply gets no repeat
                            // check like the one used for the general and drive replies.
                            PDRead = true;
                        }
                        break;
                    // The 62-byte reply with command 0x43 starts with a bit mask at data[5]. That
                    // mask is stored in MYbyte13[5] and MYbyte24[5], and its low four bits enable
                    // the temperature boxes.
                    case 62:
                        //查询温度参数
                        if (data[3].ToString("X2") == "43")
                        {
                            int MSB = data[5] & 128;
                            int b7 = data[5] & 64;
                            int b6 = data[5] & 32;
                            int b5 = data[5] & 16;
                            int b4 = data[5] & 8;
                            int b3 = data[5] & 4;
                            int b2 = data[5] & 2;
                            int b1 = data[5] & 1;
                            SerialPort.MYbyte13[5] = data[5];
                            // Bit 0 enables TTb1, bit 1 TTb2, bit 2 TTb3 and bit 3 TTb4. For
                            // example, data[5] = 0x05 enables TTb1 and TTb3 and disables the other
                            // two.
                            if (b1 != 0) { TTb1.Enabled = true; } else { TTb1.Enabled = false; }
                            if (b2 != 0) { TTb2.Enabled = true; } else { TTb2.Enabled = false; }
                            if (b3 != 0) { TTb3.Enabled = true; } else { TTb3.Enabled = false; }
                            if (b4 != 0) { TTb4.Enabled = true; } else { TTb4.Enabled = false; }
                            // MYbyte24 takes the mask at index 5 and bytes 8 and 9 at indexes 6
                            // and 7. The loop below then fills two 16-byte runs.
                            SerialPort.MYbyte24[5] = data[5];
                            SerialPort.MYbyte24[6] = data[8];
                            SerialPort.MYbyte24[7] = data[9];
                            // Each pass copies data[i] to MYbyte24[i-2] and data[i+16] to
                            // MYbyte24[i+14]. Bytes 10–25 therefore land at 8–23, and bytes 26–41
                            // at 24–39.
                            for (int i = 10; i <= 25; i++)
                            {
                                SerialPort.MYbyte24[i - 2] = data[i];
                                SerialPort.MYbyte24[i + 14] = data[i + 16];
                            }
                            // TempRead is set on each matching frame, and pending code 24 is
                            // completed only if it was waiting.
                            TempRead = true;
                            if (SerialPort.OPSPture == 24)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(55));//查询温度参数成功
                            }
                        }
                        break;
                    // The 73-byte status reply with command 0x44 feeds most of the live readouts:
                    // switch images, three scaled readings, PD values and faults, temperatures,
                    // humidity, the alarm word, per-stage on bits and two raw values. The whole
                    // branch runs inside try, so an exception at any step ends this frame's
                    // processing, while updates already made stay in place.
                    case 73:
                        //查询反馈参数
                        try
                        {
                        if (data[3].ToString("X2") == "44")
                        {

                            // Power keeps the raw bit byte. Bit 0 picks Bt1's image and bit 1
                            // picks Bt2's, with image 3 when the bit is set and image 0 when it is
                            // clear.
                            Power = data[5];
                            //光功率开关
                            if ((data[5] & 1) != 0)
                            {
                                Bt1.ImageIndex = 3;
                            }
                            else
                            {
                                Bt1.ImageIndex = 0;
                            }

                            if ((data[5] & 2) != 0)
                            {
                                Bt2.ImageIndex = 3;
                            }
                            else
                            {
                                Bt2.ImageIndex = 0;
                            }

                            float f1 = 0f;
                            float f2 = 0f;
                            float f3 = 0f;

                            // Three big-endian readings with two decimals sit seven bytes apart,
                            // at 12–13, 19–20 and 26–27. They are shown in ATb1, ATb2 and Atb3.
                            f1 = (data[12] * 256 + data[13]) / 100f;
                            f2 = (data[19] * 256 + data[20]) / 100f;
                            f3 = (data[26] * 256 + data[27]) / 100f;

                            // If any of the three readings is above zero, ovalShape4 turns green,
                            // both settings menu items are disabled and PM100Data.Make becomes ON.
                            // When all three are zero, each of these is reversed.
                            if (f1 > 0f || f2 > 0f || f3 > 0f)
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
                            ATb1.Text = f1.ToString();
                            ATb2.Text = f2.ToString();
                            Atb3.Text = f3.ToString();
                            // MaxPower is bytes 29–30 read big-endian, with no scaling applied
                            // here.
                            MaxPower = data[29] << 8 | data[30];

                            int PD1 = 0;
                            int PD2 = 0;
                            int PD3 = 0;
                            int PD4 = 0;
                            int PD5 = 0;
                            // PD1 to PD4 come from consecutive byte pairs across bytes 33–40. PD5
                            // comes from bytes 65–66, apart from the others.
                            PD1 = data[33] * 256 + data[34];
                            PD2 = data[35] * 256 + data[36];
                            PD3 = data[37] * 256 + data[38];
                            PD4 = data[39] * 256 + data[40];
                            PD5 = data[65] * 256 + data[66];

                            //新增PD读
                            dbManager.EnqueuePdData(PD1, PD2, PD3, PD4, PD5);
                            // The raw PD values are queued before the text boxes change, so the
                            // queued PD5 is the frame's value even when PdTb5 is disabled.
                            PdTb1.Text = PD1.ToString();
                            PdTb2.Text = PD2.ToString();
                            PdTb3.Text = PD3.ToString();
                            PdTb4.Text = PD4.ToString();
                            // When PdTb5 is disabled, its text is forced to 0, and that 0 is what
                            // the log below records.
                            if (PdTb5.Enabled)
                                PdTb5.Text = PD5.ToString();
                            else
                                PdTb5.Text = "0";

                            // For each frame the file is opened for append, receives one line of
                            // the form timestamp, " - ", value, and is closed at the end of the
                            // using block.
                            using (StreamWriter writer = new StreamWriter(filePath_PDTB5, append: true))
                            {
                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string entry = timestamp + " - " + PdTb5.Text;
                                writer.WriteLine(entry);
                            }

                            // The PD3 log records PdTb3's text, which was set from PD3 just above.
                            using (StreamWriter writer = new StreamWriter(filePath_PDTB3, append: true))
                            {
                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string entry = timestamp + " - " + PdTb3.Text;
                                writer.WriteLine(entry);
                            }

                            // Mask 112 keeps bits 4, 5 and 6 of each PD status byte. ovalShape3 is
                            // green only when none of the four bytes has any of those bits set,
                            // and red otherwise.
                            int pd1Status = 0;
                            int pd2Status = 0;
                            int pd3Status = 0;
                            int pd4Status = 0;
                            pd1Status = data[41] & 112;
                            pd2Status = data[42] & 112;
                            pd3Status = data[43] & 112;
                            pd4Status = data[44] & 112;
                            if (pd1Status == 0 && pd2Status == 0 && pd3Status == 0 && pd4Status == 0)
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

                            if ((data[41] & 64) != 0)
                            {
                                // PdError latches each fault bit. The message is posted once, when
                                // the bit first appears, and the latch clears on a frame with the
                                // bit off, so a fault that persists is not posted again on every
                                // frame. Column 0 holds bit 6, column 1 bit 5 and column 2 bit 4.
                                if (PdError[0, 0] == 0)
                                {
                                    // The message carries PdTb1's text, which was set from this
                                    // same frame, and the caret is scrolled so the new entry is
                                    // visible.
                                    Set_text(Language(51) + "--" + PdTb1.Text);
                                    Rtbox.ScrollToCaret();
                                    PdError[0, 0] = 1;
                                }
                            }
                            else
                            {
                                PdError[0, 0] = 0;
                            }

                            if ((data[41] & 32) != 0)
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
                            if ((data[41] & 16) != 0)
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

                            // Bit 0 of each status byte enables or disables that PD's text box.
                            // The value has already been written, so a disabled box still shows
                            // this frame's reading.
                            pd1Status = data[41] & 1;
                            if (pd1Status == 0)
                            {
                                PdTb1.Enabled = false;
                            }
                            else
                            {
                                PdTb1.Enabled = true;
                            }
                            //PD2
                            if ((data[42] & 64) != 0)
                            {
                                // PD2 uses row 1 of PdError and status byte data[42], with the
                                // same mapping from bits to columns as PD1.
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

                            if ((data[42] & 32) != 0)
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
                            if ((data[42] & 16) != 0)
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

                            pd2Status = data[42] & 1;
                            if (pd2Status == 0)
                            {
                                PdTb2.Enabled = false;
                            }
                            else
                            {
                                PdTb2.Enabled = true;
                            }
                            //PD3
                            if ((data[43] & 64) != 0)
                            {
                                // PD3 uses row 2 of PdError and status byte data[43].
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

                            if ((data[43] & 32) != 0)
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
                            if ((data[43] & 16) != 0)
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

                            pd3Status = data[43] & 1;
                            if (pd3Status == 0)
                            {
                                PdTb3.Enabled = false;
                            }
                            else
                            {
                                PdTb3.Enabled = true;
                            }
                            // PD4
                            if ((data[44] & 64) != 0)
                            {
                                // PD4 uses row 3 of PdError and status byte data[44].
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

                            if ((data[44] & 32) != 0)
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
                            if ((data[44] & 16) != 0)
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

                            pd4Status = data[44] & 1;
                            if (pd4Status == 0)
                            {
                                PdTb4.Enabled = false;
                            }
                            else
                            {
                                PdTb4.Enabled = true;
                            }



                            // The four temperatures at bytes 47–54 are computed in float, because
                            // of the 100f divisor, and then stored in double.
                            double t1 = 0.0;
                            double t2 = 0.0;
                            double t3 = 0.0;
                            double t4 = 0.0;
                            t1 = (data[47] * 256 + data[48]) / 100f;
                            t2 = (data[49] * 256 + data[50]) / 100f;
                            t3 = (data[51] * 256 + data[52]) / 100f;
                            t4 = (data[53] * 256 + data[54]) / 100f;

                            // These texts are written even when the 0x43 mask has disabled a box.
                            // The temperature alarm messages below quote them.
                            TTb1.Text = t1.ToString();
                            TTb2.Text = t2.ToString();
                            TTb3.Text = t3.ToString();
                            TTb4.Text = t4.ToString();

                            //新增温度读
                            dbManager.EnqueueTempData(t1, t2, t3, t4);

                            // Bytes 55–56 give a two-decimal value that is shown in label_RH and
                            // appended to the filePath_RH log, one line per frame.
                            label_RH.Text = ((data[55] * 256 + data[56]) / 100f).ToString();
                            using (StreamWriter writer = new StreamWriter(filePath_RH, true))
                            {
                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string entry = timestamp + " - " + label_RH.Text;
                                writer.WriteLine(entry);
                            }

                            // Bytes 45–46 form a 16-bit alarm word, so alarmHigh is byte 45 and
                            // alarmLow is byte 46. For example, 0x01 0x80 gives alarmHigh 1 and
                            // alarmLow 128.
                            int alarmHigh = 0;
                            int alarmLow = 0;
                            alarmHigh = (data[45] * 256 + data[46]) >> 8;
                            alarmLow = (data[45] * 256 + data[46]) & 0xff;
                            var alarmWord = (data[45] * 256 + data[46]) & 0xffff;

                            // PowerRatio is a big-endian 16-bit value from bytes 31 and 32.
                            PowerRatio = data[31] << 8 | data[32];
                            // The ratio is shown with one decimal. For example, 0x03 0xE8 gives
                            // 1000/10 = 100, shown as 100.
                            label_Ratio.Text = (PowerRatio / 10d).ToString();//label_Ratio

                            // Power1 is bytes 67–68. With PowerMode_Flag 1 it is divided by
                            // 1,000,000 and shown to three decimals, so 5000 shows 0.005. Any
                            // other flag divides it by 100, so 5000 shows 50.
                            Power1 = data[67] << 8 | data[68];
                            if (PowerMode_Flag == 1)
                            {
                                label_Power.Text = (Power1 / 1000000.0).ToString("F3");
                            }
                            else
                            {
                                label_Power.Text = (Power1 / 100.0).ToString();
                            }

                            int highBit7 = alarmHigh & 128;
                            int highBit6 = alarmHigh & 64;
                            int highBit5 = alarmHigh & 32;
                            int highBit4 = alarmHigh & 16;
                            int highBit3 = alarmHigh & 8;
                            int highBit2 = alarmHigh & 4;
                            int highBit1 = alarmHigh & 2;
                            int highBit0 = alarmHigh & 1;
                            int lowBit7 = alarmLow & 128;
                            int lowBit6 = alarmLow & 64;
                            int lowBit5 = alarmLow & 32;
                            int lowBit4 = alarmLow & 16;
                            int lowBit3 = alarmLow & 8;
                            int lowBit2 = alarmLow & 4;
                            int lowBit1 = alarmLow & 2;
                            int lowBit0 = alarmLow & 1;
                            // ovalShape1 turns red when any of the sixteen alarm bits is set,
                            // including bits whose messages are not latched.
                            if (alarmWord != 0)
                            {
                                ovalShape1.FillColor = Color.DarkRed;
                                ovalShape1.FillGradientColor = Color.Red;
                            }
                            else
                            {
                                ovalShape1.FillColor = Color.DarkGreen;
                                ovalShape1.FillGradientColor = Color.Lime;
                            }
                            // High-byte bits 4 to 7 have no latch and post their message on every
                            // frame while set. Bits 0 to 3 are latched in column 1 of TempError.
                            if (highBit7 != 0)
                            {
                                Set_text(Language(71));
                            }
                            if (highBit6 != 0)
                            {
                                Set_text(Language(70));
                            }
                            if (highBit5 != 0)
                            {
                                Set_text(Language(69));
                            }
                            if (highBit4 != 0)
                            {
                                Set_text(Language(68));
                            }
                            if (highBit3 != 0)
                            {
                                //温度4超上限
                                if (TempError[3, 1] == 0)
                                {
                                    // TempError[n, 1] latches the high-byte bit for the
                                    // temperature in row n: bit 3 uses row 3, down to bit 0 in row
                                    // 0. Each message quotes the matching TTb text.
                                    Set_text(Language(67) + "--" + TTb4.Text);
                                    TempError[3, 1] = 1; Rtbox.ScrollToCaret();
                                }
                            }
                            else
                            {
                                TempError[3, 1] = 0;
                            }
                            if (highBit2 != 0)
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

                            if (highBit1 != 0)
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

                            if (highBit0 != 0)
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
                            // Low-byte bits 4 to 7 also post on every frame while set. Bits 0 to 3
                            // are latched in column 0 of TempError, one row per temperature.
                            if (lowBit7 != 0)
                            {
                                Set_text(Language(63));
                            }
                            if (lowBit6 != 0)
                            {
                                Set_text(Language(62));
                            }
                            if (lowBit5 != 0)
                            {
                                Set_text(Language(61));
                            }
                            if (lowBit4 != 0)
                            {
                                Set_text(Language(60));
                            }
                            if (lowBit3 != 0)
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
                            if (lowBit2 != 0)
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

                            if (lowBit1 != 0)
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

                            if (lowBit0 != 0)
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

                            // data[9] carries three on bits. Bits 0, 1 and 2 drive ovalShape5, 6
                            // and 7 and Light1 to Light3 of batteryIndicator1, and the whole byte
                            // is also copied to MYbyte6[5].
                            int stage1On = 0;
                            int stage2On = 0;
                            int stage3On = 0;
                            SerialPort.MYbyte6[5] = data[9];
                            stage1On = data[9] & 1;
                            stage2On = data[9] & 2;
                            stage3On = data[9] & 4;
                            if (stage1On != 0)
                            {
                                button3.ImageIndex = 3;
                                ovalShape5.FillColor = Color.DarkGreen;
                                ovalShape5.FillGradientColor = Color.Lime;
                                // Enable_flag records that bit 0 was set on the previous frame, so
                                // that its drop can be detected.
                                Enable_flag = 1;
                                batteryIndicator1.Light1 = BatteryIndicator.LightState.Green;
                                batteryIndicator1.Invalidate();
                            }
                            else
                            {
                                button3.ImageIndex = 0;
                                ovalShape5.FillColor = Color.DimGray;
                                ovalShape5.FillGradientColor = Color.LightGray;
                                // SerialPort.P1 is set to 1 only on the first frame where bit 0
                                // drops after being set. Later frames with the bit still off find
                                // Enable_flag at 0 and skip this.
                                if (Enable_flag != 0)
                                {

                                    SerialPort.P1 = 1;
                                }
                                Enable_flag = 0;
                                batteryIndicator1.Light1 = BatteryIndicator.LightState.Off;
                            }
                            if (stage2On != 0)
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
                            if (stage3On != 0)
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

                            // Bytes 14–16 form a 24-bit value and bytes 17–18 a 16-bit value; for
                            // example, 0x01 0x00 0x00 gives 65536. Only element 0 of each array is
                            // filled.
                            float[] highvoltage = new float[3];
                            highvoltage[0] = data[14] * 65536 + data[15] * 256 + data[16];
                            float[] lowvoltage = new float[3];
                            lowvoltage[0] = data[17] * 256 + data[18];

                            // The two values are shown only while pdc exists; otherwise they are
                            // computed and not kept.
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
                    // A 22-byte frame is either the 0x40 emergency-stop reply or the 0x08 password
                    // reply. Here the 0x08 form reports an error, while the 25-byte 0x08 form
                    // reports success.
                    case 22:
                        //急停
                        if (data[3].ToString("X2") == "40")
                        {
                            // The emergency stop reply also triggers SetCurrent after the message,
                            // but only when operation 6 was pending.
                            if (SerialPort.OPSPture == 6)
                            {
                                Set_text(Language(24));
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                // OPSPture is already NOP when SetCurrent starts, and the message
                                // has already been posted.
                                SetCurrent();
                            }
                        }
                        //修改密码
                        else if (data[3].ToString("X2") == "08")
                        {
                            if (SerialPort.OPSPture == 25)
                            {
                                Set_text("Password Error");
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                            }
                        }
                        break;
                    // 24-byte frames complete either a device-ID set (0x4F, code 10) or a failed
                    // unlock (0x4C, code 16). A failed unlock clears SerialPort.password and shows
                    // a modal message box.
                    case 24:
                        if (data[3].ToString("X2") == "4F")
                        {
                            if (SerialPort.OPSPture == 10)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                Set_text(Language(32));//设置设备ID号成功
                            }
                        }
                        else if (data[3].ToString("X2") == "4C")
                        {
                            System.Console.WriteLine(data.Length);
                            if (SerialPort.OPSPture == 16)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                SerialPort.password = "";
                                MessageBox.Show("password error");
                            }
                        }
                        break;
                    // 25-byte frames with 0x08 complete a password change under code 25. With 0x43
                    // they complete code 29 or code 30, each with its own message.
                    case 25:
                        if (data[3].ToString("X2") == "08")
                        {
                            if (SerialPort.OPSPture == 25)
                            {
                                Set_text("Set Password  successfully");
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                            }
                        }
                        else if (data[3].ToString("X2") == "43")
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
                    // The 27-byte 0x4C reply answers a pending code 16. Its payload is read as
                    // ASCII, and only the exact text Parameter unlocked opens another window.
                    case 27:
                        string str = "";

                        if (data[3].ToString("X2") == "4C")
                        {
                            System.Console.WriteLine(data.Length);
                            if (SerialPort.OPSPture == 16)
                            {
                                // For a 27-byte frame this reads bytes 5 to 22, which is 18
                                // characters, the exact length of the expected text. The last four
                                // bytes are not part of the text.
                                for (int i = 5; i < data.Length - 4; i++)
                                {
                                    str += Encoding.ASCII.GetString(data, i, 1);
                                }
                                if (str == "Parameter unlocked")
                                {
                                    //密码正确，跳转对应界面
                                    if (SerialPort.FormSwitch == 1)
                                    {
                                        // SerialPort.FormSwitch values 1 to 6 each open one
                                        // window. Each branch resets FormSwitch to 0, so a
                                        // repeated unlock reply opens nothing more.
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
                                        // The PowerLevel window is stored in powerLevel, and the
                                        // 10-byte and 13-byte branches below fill its controls
                                        // while that field is not null.
                                        powerLevel = new PowerLevel();
                                        powerLevel.Show();
                                        SerialPort.FormSwitch = 0;
                                    }

                                }
                            }
                        }
                        break;
                    // The 29-byte 0xCD frame is read in order by advancing index: eight bytes into
                    // flagcode, then a 24-bit value and a status byte, a 16-bit value and a status
                    // byte, and another 16-bit value and a status byte.
                    case 29:
                        {
                            if (data[3].ToString("X2") == "CD")
                            {
                                int index = 5;
                                byte[] flagcode = new byte[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    flagcode[i] = data[index++];
                                }
                                // Operands are evaluated left to right, so the first data[index++]
                                // is the high byte. For example, bytes 13–15 = 0x00 0x01 0x02 give
                                // 0x000102 = 258, and the status byte is byte 16.
                                int 倍数1 = data[index++] << 16 | data[index++] << 8;
                                倍数1 |= data[index++];
                                int 倍数上限状态1 = data[index++];
                                Tlab1.Text = Language(79) + 倍数1.ToString() + ":" + 倍数上限状态1.ToString();

                                // The next 16-bit value is bytes 17–18. Its status byte, byte 19,
                                // is read inside the label expression.
                                int 倍数2 = data[index++] << 8 | data[index++];

                                toolStripStatusLabel2.Text = Language(84) + 倍数2.ToString() + ":" + data[index++].ToString();

                                // The last 16-bit value is bytes 20–21, with its status at byte
                                // 22. The status labels show value:status.
                                int 偏移量1 = data[index++] << 8 | data[index++];
                                toolStripStatusLabel1.Text = Language(85) + 偏移量1 + ":" + data[index++];
                            }
                        }
                        break;
                    // An 18-byte 0x4E frame reports a successful ROM save for pending code 27, and
                    // the 15-byte 0x4E frame reports a failure. Both use modal message boxes.
                    case 18:
                        if (data[3].ToString("X2") == "4E")
                        {
                            if (SerialPort.OPSPture == 27)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                MessageBox.Show("Save ROM OK");
                            }
                        }
                        break;
                    // A 15-byte frame is tested for 0x4E and for 0x61 with two separate ifs, but
                    // since data[3] holds one value, at most one of them matches.
                    case 15:
                        if (data[3].ToString("X2") == "4E")
                        {
                            if (SerialPort.OPSPture == 27)
                            {
                                SerialPort.OPSPture = SerialPort.OP.NOP;
                                MessageBox.Show("Save ROM Error");
                            }
                        }
                        if (data[3].ToString("X2") == "61")
                        {
                            // Here bytes 5–6 are divided by 100, while the 73-byte frame divides
                            // its ratio by 10. For example, 0x03 0xE8 shows as 10 here.
                            label_Ratio.Text = ((data[5] << 8 | data[6]) / 100d).ToString();
                            if ((data[7] & 1) != 0)
                            {
                                Bt1.ImageIndex = 3;
                            }
                            else
                            {
                                Bt1.ImageIndex = 0;
                            }
                            // PowerSet_Flag takes data[8] unchanged, and bit 0 of data[7] sets
                            // Bt1's image just as in the status frame.
                            PowerSet_Flag = data[8];
                        }
                        break;
                    // 10-byte frames carry a single value in data[5]. With 0x11 it goes to
                    // Send_Switch, with 0x26 it selects a PowerLevel combo entry, and with 0x27 it
                    // sets the probe checkbox.
                    case 10:
                        //查询开关量
                        if (data[3].ToString("X2") == "11")
                        {
                            Send_Switch = data[5];
                        }
                        //设置功率上限
                        else if (data[3].ToString("X2") == "26")
                        {
                            int level = data[5];
                            // When powerLevel is null, the reply is ignored.
                            if (powerLevel != null)
                            {
                                // Levels 0 to 5 select the combo entry with the same index. Any
                                // other value leaves the selection as it was, but label20 still
                                // copies the combo text and isInitializing is still cleared.
                                switch (level)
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
                        else if (data[3].ToString("X2") == "27")
                        {
                            int switchState = data[5];
                            if (powerLevel != null)
                            {
                                // Values other than 0 and 1 leave the checkbox and label21
                                // unchanged.
                                if (switchState == 0)
                                {
                                    powerLevel.checkBox_On.Checked = false;
                                    powerLevel.label21.Text = "关闭 ！";
                                }
                                else if (switchState == 1)
                                {
                                    powerLevel.checkBox_On.Checked = true;
                                    powerLevel.label21.Text = "开启 ！";
                                }

                            }
                        }

                        break;
                    // In a 17-byte 0x21 frame, bytes 5–6 are divided by 1000 for label_Power; for
                    // example, 0x13 0x88 = 5000 shows 5. data[10] goes to PowerSet2_Flag.
                    case 17:
                        if (data[3].ToString("X2") == "21")
                        {
                            label_Power.Text = ((data[5] << 8 | data[6]) / 1000d).ToString();//功率换算
                            PowerSet2_Flag = data[10];
                        }
                        break;
                    // The 61-byte 0x73 frame copies bytes 5 to 56 into Mybyte38 at the same
                    // indexes, then reads the flags at indexes 53 and 54.
                    case 61:
                        if (data[3].ToString("X2") == "73")//获取当前功率百分比的返回数据，数量为61
                        {

                            SerialPort.Mybyte38[0 + 5] = data[0 + 5];
                            SerialPort.Mybyte38[1 + 5] = data[1 + 5];
                            SerialPort.Mybyte38[2 + 5] = data[2 + 5];
                            SerialPort.Mybyte38[3 + 5] = data[3 + 5];
                            SerialPort.Mybyte38[4 + 5] = data[4 + 5];
                            SerialPort.Mybyte38[5 + 5] = data[5 + 5];
                            SerialPort.Mybyte38[6 + 5] = data[6 + 5];
                            SerialPort.Mybyte38[7 + 5] = data[7 + 5];
                            SerialPort.Mybyte38[8 + 5] = data[8 + 5];
                            SerialPort.Mybyte38[9 + 5] = data[9 + 5];
                            SerialPort.Mybyte38[10 + 5] = data[10 + 5];
                            SerialPort.Mybyte38[11 + 5] = data[11 + 5];
                            SerialPort.Mybyte38[12 + 5] = data[12 + 5];
                            SerialPort.Mybyte38[13 + 5] = data[13 + 5];
                            SerialPort.Mybyte38[14 + 5] = data[14 + 5];
                            SerialPort.Mybyte38[15 + 5] = data[15 + 5];
                            SerialPort.Mybyte38[16 + 5] = data[16 + 5];
                            SerialPort.Mybyte38[17 + 5] = data[17 + 5];
                            SerialPort.Mybyte38[18 + 5] = data[18 + 5];
                            SerialPort.Mybyte38[19 + 5] = data[19 + 5];
                            SerialPort.Mybyte38[20 + 5] = data[20 + 5];
                            SerialPort.Mybyte38[21 + 5] = data[21 + 5];
                            SerialPort.Mybyte38[22 + 5] = data[22 + 5];
                            SerialPort.Mybyte38[23 + 5] = data[23 + 5];
                            SerialPort.Mybyte38[24 + 5] = data[24 + 5];
                            SerialPort.Mybyte38[25 + 5] = data[25 + 5];
                            SerialPort.Mybyte38[26 + 5] = data[26 + 5];
                            SerialPort.Mybyte38[27 + 5] = data[27 + 5];
                            SerialPort.Mybyte38[28 + 5] = data[28 + 5];
                            SerialPort.Mybyte38[29 + 5] = data[29 + 5];
                            SerialPort.Mybyte38[30 + 5] = data[30 + 5];
                            SerialPort.Mybyte38[31 + 5] = data[31 + 5];
                            SerialPort.Mybyte38[32 + 5] = data[32 + 5];
                            SerialPort.Mybyte38[33 + 5] = data[33 + 5];
                            SerialPort.Mybyte38[34 + 5] = data[34 + 5];
                            SerialPort.Mybyte38[35 + 5] = data[35 + 5];
                            SerialPort.Mybyte38[36 + 5] = data[36 + 5];
                            SerialPort.Mybyte38[37 + 5] = data[37 + 5];
                            SerialPort.Mybyte38[38 + 5] = data[38 + 5];
                            SerialPort.Mybyte38[39 + 5] = data[39 + 5];
                            SerialPort.Mybyte38[40 + 5] = data[40 + 5];
                            SerialPort.Mybyte38[41 + 5] = data[41 + 5];
                            SerialPort.Mybyte38[42 + 5] = data[42 + 5];
                            SerialPort.Mybyte38[43 + 5] = data[43 + 5];
                            SerialPort.Mybyte38[44 + 5] = data[44 + 5];
                            SerialPort.Mybyte38[45 + 5] = data[45 + 5];
                            SerialPort.Mybyte38[46 + 5] = data[46 + 5];
                            SerialPort.Mybyte38[47 + 5] = data[47 + 5];
                            SerialPort.Mybyte38[48 + 5] = data[48 + 5];
                            SerialPort.Mybyte38[49 + 5] = data[49 + 5];
                            SerialPort.Mybyte38[50 + 5] = data[50 + 5];
                            SerialPort.Mybyte38[51 + 5] = data[51 + 5];
                            // When both flags are 1, the saved message is shown. When only index
                            // 54 is 1, the set message is shown. Any other combination shows
                            // nothing.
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
                    // For 13-byte frames, 0xD0 fills Form4A through its static update helpers, and
                    // 0x23 and 0x22 put a 16-bit threshold into the PowerLevel window.
                    case 13:
                        if (data[3].ToString("X2") == "D0")
                        {
                            // data[5] and data[6] are shown as decimal numbers. data[7] at 0 or 1
                            // sets label7 and one of the two radio buttons; any other value leaves
                            // all three as they were.
                            Form4A.UpdateLabelText("label2", data[5].ToString());
                            Form4A.UpdateLabelText("label3", data[6].ToString());
                            if (data[7] == 0)
                            {
                                Form4A.UpdateLabelText("label7", "关");
                                Form4A.UpdateRadioButtonChecked("radioButton31", false); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", true); // 更新关闭单选按钮  
                            }
                            else if (data[7] == 1)
                            {
                                Form4A.UpdateLabelText("label7", "开");
                                Form4A.UpdateRadioButtonChecked("radioButton31", true); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", false); // 更新关闭单选按钮 
                            }
                            // Only data[8] equal to 1 posts the saved confirmation; other values
                            // post nothing.
                            if (data[8] == 1)
                            {
                                Set_text("温度触发电流阈值 已保存");
                            }
                        }
                        else if (data[3].ToString("X2") == "23")
                        {
                            // A big-endian 16-bit value: for example, 0x01 0xF4 gives 500.
                            double threshold = data[5] << 8 | data[6];
                            if (powerLevel != null)
                                powerLevel.textBox_MinCurrent.Text = threshold.ToString();
                        }
                        else if (data[3].ToString("X2") == "22")
                        {
                            // 0x22 differs from 0x23 only in also posting a confirmation, and only
                            // when powerLevel is not null.
                            double threshold = data[5] << 8 | data[6];
                            if (powerLevel != null)
                            {
                                powerLevel.textBox_MinCurrent.Text = threshold.ToString();
                                Set_text("电流阈值 设置成功");
                            }
                        }
                        break;
                    // The 12-byte 0xD2 reply updates Form4A in the same way as the 13-byte 0xD0
                    // reply, but it does not check for the saved flag.
                    case 12:
                        //查询温度触发电流阈值
                        if (data[3].ToString("X2") == "D2")
                        {
                            Form4A.UpdateLabelText("label2", data[5].ToString());
                            Form4A.UpdateLabelText("label3", data[6].ToString());
                            if (data[7] == 0)
                            {
                                Form4A.UpdateLabelText("label7", "关");
                                Form4A.UpdateRadioButtonChecked("radioButton31", false); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", true); // 更新关闭单选按钮  
                            }
                            else if (data[7] == 1)
                            {
                                Form4A.UpdateLabelText("label7", "开");
                                Form4A.UpdateRadioButtonChecked("radioButton31", true); // 更新开启单选按钮
                                Form4A.UpdateRadioButtonChecked("radioButton32", false); // 更新关闭单选按钮 
                            }
                        }
                        break;

                    // The 19-byte 0xFD frame has the same three value fields as the 29-byte 0xCD
                    // frame but lacks the eight leading bytes, so it starts at index 5. It labels
                    // its second and third values with Language(83) and Language(84) instead of 84
                    // and 85.
                    case 19:
                        if (data[3].ToString("X2") == "FD")
                        {
                            int index = 5;
                            int 倍数1 = data[index++] << 16 | data[index++] << 8;
                            倍数1 |= data[index++];
                            int 倍数状态1 = data[index++];
                            Tlab1.Text = Language(79) + 倍数1.ToString() + ":" + 倍数状态1.ToString();
                            // Multiplying by 1 leaves the value unchanged; for example, bytes 0x00
                            // 0x0A give 10.
                            int 倍数2 = (data[index++] << 8 | data[index++]) * 1;
                            toolStripStatusLabel2.Text = Language(83) + 倍数2.ToString() + ":" + data[index++].ToString();
                            int 偏移量1 = (data[index++] << 8 | data[index++]) * 1;
                            toolStripStatusLabel1.Text = Language(84) + 偏移量1.ToString() + ":" + data[index++].ToString();
                        }
                        break;

                }
            }
        }
    }
}
