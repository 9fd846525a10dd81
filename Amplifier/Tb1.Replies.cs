/*
 * Reassembles framed replies that arrive on SerialPort.serialPort1 and applies them to the main
 * window and to shared SerialPort state. DataReceivedHandler runs on the port's event thread. It
 * appends incoming bytes to Buffer, scans Buffer for frames that start with 0x50, checks an XOR
 * byte and keeps the last good frame. That frame goes into DataQue, and a delegate posted with
 * BeginInvoke dequeues it on the UI thread. There a switch on the frame's total length, together
 * with the command byte at index 3, decides how the fields are read. Many replies close a pending
 * request by matching SerialPort.OPSPture against a code, printing a message and writing OP.NOP
 * back; others fill SerialPort byte arrays or set read flags that other code uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic.PowerPacks;
using System.Data.SQLite;
using NLog;

namespace 多级参数放大
{
    public partial class Tb1 : Form
    {
        /// <summary>
        /// The frame layout the parser relies on: byte 0 is 0x50, byte 3 is the command, byte 4 is
        /// the payload length len, and the frame is len + 9 bytes long. The check byte sits at
        /// index len + 6 and is the XOR of bytes 1 through len + 4. Bytes stay in Buffer between
        /// calls, so a frame split across two data events is joined on the later call.
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceiving is raised on every event and lowered only when a frame passes its
            // check in this call. If bytes arrive but never complete a valid frame, it stays true.
            DataReceiving = true;
            OpenData = 0;
            // SendData runs once per data event, before any bytes are read, and its return value
            // replaces Send_Data_x. It runs even when no frame completes in this call.
            Send_Data_x = SendData(Send_Data_x);

            int count;
            bool frameFound;
            try
            {
                // Only the bytes counted by BytesToRead at this moment are read; bytes that arrive
                // later raise another event. Any exception from reading is dropped by the empty
                // catch, and the finally block still parses whatever Buffer already holds.
                count = SerialPort.serialPort1.BytesToRead;
                byte[] buffer = new byte[count];
                SerialPort.serialPort1.Read(buffer, 0, count);
                // Buffer keeps its contents between calls. A tail that is not yet a full frame
                // waits here for the next event.
                Buffer.AddRange(buffer);
            }
            catch
            {
            }
            finally
            {
                // Reset on each call, so only a frame parsed in this call is queued for the UI.
                frameFound = false;
                // At least five bytes are needed because the length byte is at index 4. The loop
                // ends when fewer than five bytes remain or when the frame at the front is still
                // incomplete.
                while (Buffer.Count >= 5)
                {
                    // The start byte is compared as a two-digit hex string, so this matches the
                    // value 0x50. Any other leading byte is dropped one at a time until a start
                    // byte reaches the front, which resyncs after noise or a partial frame.
                    if (Buffer[0].ToString("X2") == "50") //判断数据头
                    {
                        // The frame length follows from this byte as len + 9. For example, len 0
                        // gives a 9-byte frame, len 17 gives 26 and len 64 gives 73; these totals
                        // are the case labels of the switch below.
                        int len = Buffer[4];
                        // The frame is not all here yet. The loop stops without removing anything,
                        // and the start byte stays at the front for the next call.
                        if (Buffer.Count < len + 9)
                        {
                            break;
                        }
                        // The XOR runs from the byte after the start byte through index len + 4.
                        // For a 26-byte frame (len 17) that is bytes 1 to 21, compared with byte
                        // 23; bytes 22, 24 and 25 are not covered by the check.
                        byte verification = 0;
                        for (int i = 1; i < len + 5; i++) //进行异或校验
                        {
                            verification ^= Buffer[i];
                        }
                        // On a mismatch the whole declared frame length is dropped, not just the
                        // start byte, so parsing resumes at the byte after those len + 9 bytes.
                        if (verification != Buffer[len + 6])
                        {
                            Buffer.RemoveRange(0, len + 9);
                        }
                        else
                        {
                            // The copy is this one frame, so its Length, which the switch below
                            // dispatches on, is len + 9 whatever came after it.
                            BinaryData = new byte[len + 9];
                            Buffer.CopyTo(0, BinaryData, 0, len + 9);
                            frameFound = true;
                            // The frame's len + 9 bytes are removed, as on a mismatch. Anything
                            // left is parsed on the next pass of the loop.
                            Buffer.RemoveRange(0, len + 9);
                            // Cleared only after a frame passes its check, so a call that only
                            // drops bytes leaves the flag as set at entry.
                            DataReceiving = false;
                        }
                    }
                    else
                    {
                        // A leading byte that is not 0x50 is discarded and the loop tests the next
                        // one.
                        Buffer.RemoveAt(0);
                    }
                }
                // Each good frame overwrites BinaryData, so after the loop it holds the last frame
                // checked in this call. Only that frame is enqueued; earlier good frames from the
                // same call are not kept.
                if (frameFound)
                {
                    DataQue.Enqueue(BinaryData);
                    // BeginInvoke posts the delegate to the thread that owns the form and returns
                    // at once, so the port thread does not wait for UI work. All control updates
                    // below happen inside this delegate on the UI thread.
                    this.BeginInvoke((EventHandler)delegate
                    {
                        // There is one Enqueue per posted delegate, and each delegate takes one
                        // frame. The count check keeps Dequeue from throwing on an empty queue.
                        if (DataQue.Count != 0)
                        {
                            byte[] data = DataQue.Dequeue();
                            // The link lamp goes green and button3 is enabled for every frame that
                            // reaches the UI thread, before the switch, including lengths that no
                            // case handles.
                            ovalShape2.FillColor = Color.DarkGreen;
                            ovalShape2.FillGradientColor = Color.Lime;
                            button3.Enabled = true;
                            // A reply is chosen by its total length first and then by data[3],
                            // compared as two-digit hex text. 0x4C becomes "4C". Several lengths
                            // carry more than one command: 22, 24, 25, 15, 10 and 13 each test two
                            // or three codes.
                            switch (data.Length)// 设置功能成功返回
                            {
                                // A 9-byte frame has an empty payload (len 0). With command 0x50
                                // it serves as an acknowledgement for whichever of requests 20 to
                                // 23 is pending.
                                case 9:
                                    if (data[3].ToString("X2") == "50")
                                    {
                                        // OPSPture holds the pending request. Writing OP.NOP
                                        // back after reporting means a later frame of the same
                                        // shape does not repeat the message.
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
                                // The 26-byte 0x45 reply carries three pairs of temperatures. It
                                // is read only while the temp_Mcu window exists; otherwise the
                                // frame is ignored apart from the lamp update.
                                case 26:
                                    if (data[3].ToString("X2") == "45")
                                    {
                                        if (temp_Mcu != null)
                                        {
                                            double t1 = 0;
                                            double t2 = 0;
                                            // TC picks one pair, each value a big-endian 16-bit
                                            // count in hundredths. For TC 0 with data[6] = 0x09
                                            // and data[7] = 0xC4, t1 = 2500 / 100 = 25. A TC value
                                            // outside 0 to 2 leaves both readings at zero.
                                            if (SerialPort.TC == 0)
                                            {
                                                t1 = (data[6] << 8 | data[7]) / 100.0;
                                                t2 = (data[8] << 8 | data[9]) / 100.0;
                                            }//获取TEC1的温度
                                            else if (SerialPort.TC == 1)
                                            {
                                                t1 = (data[10] << 8 | data[11]) / 100.0;
                                                t2 = (data[12] << 8 | data[13]) / 100.0;
                                            }
                                            else if (SerialPort.TC == 2)
                                            {
                                                t1 = (data[14] << 8 | data[15]) / 100.0;
                                                t2 = (data[16] << 8 | data[17]) / 100.0;
                                            }
                                            // A zero reading is shown as "None", and its chart
                                            // series is cleared rather than getting a zero point.
                                            if (t1 == 0)
                                            {
                                                temp_Mcu.Tb1.Text = "None";
                                                temp_Mcu.chart1.Series[0].Points.Clear();
                                            }
                                            else
                                            {
                                                temp_Mcu.chart1.Series[0].Points.AddY(t1);
                                                // Each series is capped at 1000 points. The oldest
                                                // point is removed first, so the chart scrolls once
                                                // it is full.
                                                while (temp_Mcu.chart1.Series[0].Points.Count > 1000)
                                                {
                                                    this.temp_Mcu.chart1.Series[0].Points.RemoveAt(0);
                                                }
                                                temp_Mcu.Tb1.Text = t1.ToString();
                                            }
                                            // Same handling for the second reading of the chosen
                                            // pair, on series 1 and Tb3.
                                            if (t2 == 0)
                                            {
                                                temp_Mcu.Tb3.Text = "None";
                                                temp_Mcu.chart1.Series[1].Points.Clear();
                                            }
                                            else
                                            {
                                                temp_Mcu.chart1.Series[1].Points.AddY(t2);
                                                while (temp_Mcu.chart1.Series[1].Points.Count > 1000)
                                                {
                                                    this.temp_Mcu.chart1.Series[1].Points.RemoveAt(0);
                                                }
                                                temp_Mcu.Tb3.Text = t2.ToString();
                                            }
                                        }
                                    }
                                    break;
                                case 46:
                                    // The 46-byte 0x40 reply carries device identity and settings.
                                    // Its bytes are copied into MYbyte12 so that other code reads
                                    // the device's current values from there.
                                    if (data[3].ToString("X2") == "40")
                                    {
                                        SerialPort.MYbyte29 = data[30];
                                        // These two MYbyte12 slots are indexed from the end of the
                                        // array, so they stay the seventh-last and fifth-last
                                        // however long MYbyte12 is. data[29] is also kept in
                                        // currenbut.
                                        SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 7] = data[29];
                                        currenbut = data[29];
                                        SerialPort.MYbyte12[SerialPort.MYbyte12.Length - 5] = data[32];
                                        // Tbb2 starts with the Language(22) text, and the serial
                                        // number is appended to it further down.
                                        Tbb2.Text = Language(22);

                                        string configText = "";
                                        // Bytes 5 to 19 give 15 characters, decoded one byte at a
                                        // time with ASCII encoding, which turns any byte above
                                        // 0x7F into '?'. The raw bytes also go into MYbyte12 at
                                        // the same indices.
                                        for (int i = 5; i < 20; i++)//提取厂商代码（ASCII）
                                        {
                                            SerialPort.MYbyte12[i] = data[i];
                                            configText += Encoding.ASCII.GetString(data, i, 1);
                                        }
                                        // The configuration text that Read_config lays the window out by.
                                        ReadConfigData = configText;
                                        string serialNumber = "";
                                        // Bytes 21 to 28 give an 8-character serial number. Byte
                                        // 20 sits between the two text runs and is read by neither
                                        // loop.
                                        for (int i = 21; i <= 28; i++)//提取厂商代码（ASCII）
                                        {
                                            serialNumber += Encoding.ASCII.GetString(data, i, 1);
                                            SerialPort.MYbyte12[i] = data[i];
                                        }
                                        SerialPort.GeneralParameters[1] = Tbb2.Text;
                                        // This overwrites the value stored on the line above, so
                                        // GeneralParameters[1] ends up holding serialNumber.
                                        SerialPort.GeneralParameters[1] = serialNumber;
                                        Tbb2.Text = Tbb2.Text + SerialPort.GeneralParameters[1];
                                        // Subscribers are told after GeneralParameters has been
                                        // refreshed.
                                        UpdateDeviceInfo?.Invoke(this, EventArgs.Empty);
                                        // Request 12 is completed by this reply. Its message is
                                        // printed once, because OPSPture is reset before any later
                                        // frame arrives.
                                        if (SerialPort.OPSPture == 12)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(33));
                                        }
                                        // SystemRead becomes true once the same 46-byte frame has
                                        // arrived five times in a row. The first frame is stored
                                        // with count 0, the next three identical frames raise the
                                        // count to 3, and the fifth sets the flag. Any different
                                        // frame stores itself and restarts the count.
                                        if (!SystemRead)
                                        {
                                            if (Enumerable.SequenceEqual(System_Value, data))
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
                                                // The array itself is kept rather than a copy. Each
                                                // frame is a new array from the parser, so later
                                                // frames do not change it.
                                                System_Value = data;
                                                System_Value_Count = 0;
                                            }
                                        }
                                    }
                                    break;
                                case 55:
                                    // The 55-byte 0x41 reply holds three groups 15 bytes apart.
                                    // The same seven offsets of each group go into MYbyte17,
                                    // MYbyte18 and MYbyte19 at indices 7 to 13.
                                    if (data[3].ToString("X2") == "41")
                                    {
                                        SerialPort.MYbyte17[7] = data[6];
                                        SerialPort.MYbyte17[8] = data[7];
                                        SerialPort.MYbyte17[9] = data[10];
                                        SerialPort.MYbyte17[10] = data[11];
                                        SerialPort.MYbyte17[11] = data[12];
                                        SerialPort.MYbyte17[12] = data[16];
                                        SerialPort.MYbyte17[13] = data[17];

                                        // MYbyte32 takes five of the first group's bytes at the
                                        // same indices as MYbyte17, plus data[5] at index 6.
                                        SerialPort.MYbyte32[9] = data[10];
                                        SerialPort.MYbyte32[10] = data[11];
                                        SerialPort.MYbyte32[11] = data[12];
                                        SerialPort.MYbyte32[12] = data[16];
                                        SerialPort.MYbyte32[13] = data[17];
                                        SerialPort.MYbyte32[6] = data[5];

                                        // The first two bytes of each group form a big-endian
                                        // value in hundredths. Bytes 0x01 and 0xF4 give 500 / 100
                                        // = 5.00 for P1_data.
                                        SerialPort.P1_data = (SerialPort.MYbyte17[7] * 256 + SerialPort.MYbyte17[8]) / 100f;

                                        // Second group, offsets 15 higher than the first: 21, 22,
                                        // 25, 26, 27, 31 and 32.
                                        SerialPort.MYbyte18[7] = data[21];
                                        SerialPort.MYbyte18[8] = data[22];
                                        SerialPort.MYbyte18[9] = data[25];
                                        SerialPort.MYbyte18[10] = data[26];
                                        SerialPort.MYbyte18[11] = data[27];
                                        SerialPort.MYbyte18[12] = data[31];
                                        SerialPort.MYbyte18[13] = data[32];
                                        SerialPort.P2_data = (SerialPort.MYbyte18[7] * 256 + SerialPort.MYbyte18[8]) / 100f;
                                        // Third group, offsets 30 higher than the first: 36, 37,
                                        // 40, 41, 42, 46 and 47; P3_data comes from its first two
                                        // bytes.
                                        SerialPort.MYbyte19[7] = data[36];
                                        SerialPort.MYbyte19[8] = data[37];
                                        SerialPort.MYbyte19[9] = data[40];
                                        SerialPort.MYbyte19[10] = data[41];
                                        SerialPort.MYbyte19[11] = data[42];
                                        SerialPort.MYbyte19[12] = data[46];
                                        SerialPort.MYbyte19[13] = data[47];
                                        SerialPort.P3_data = (SerialPort.MYbyte19[7] * 256 + SerialPort.MYbyte19[8]) / 100f;

                                        // DriveRead follows the same rule as SystemRead: five
                                        // identical 55-byte frames in a row set it, and any change
                                        // restarts the count.
                                        if (!DriveRead)
                                        {
                                            if (Enumerable.SequenceEqual(Drive_Value, data))
                                            {
                                                if (Drive_Value_Count >= 3) DriveRead = true; else Drive_Value_Count++;
                                            }
                                            else
                                            {
                                                Drive_Value = data;
                                                Drive_Value_Count = 0;
                                            }
                                        }
                                        // Each pending request code maps to one message, and
                                        // OPSPture is reset so the message is not printed again.
                                        // Codes 17 and 32 share the Language(36) text.
                                        if (SerialPort.OPSPture == 14)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            // P1 is set to 1 elsewhere in this handler when the
                                            // first stage's enable bit goes from on to off. In
                                            // that case only the Language(24) text is printed;
                                            // otherwise the message includes the current value
                                            // from Tbb4 with an "A" suffix.
                                            if (SerialPort.P1 == 1)
                                            {
                                                Set_text(Language(24));      //电流设置成功
                                            }
                                            else
                                            {
                                                Set_text(Language(26) + " " + Tbb4.Text + "A " + Language(24));
                                            }
                                        }
                                        else if (SerialPort.OPSPture == 17)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(36));
                                        }
                                        else if (SerialPort.OPSPture == 18)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(37));
                                        }
                                        else if (SerialPort.OPSPture == 19)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(38));
                                        }
                                        else if (SerialPort.OPSPture == 32)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(36));
                                        }
                                    }
                                    break;
                                case 54:
                                    // A 54-byte frame is not checked for a command byte. Its
                                    // arrival alone completes requests 17, 18, 19 or 32 with the
                                    // same messages as the 55-byte reply.
                                    if (SerialPort.OPSPture == 17)
                                    {
                                        SerialPort.OPSPture = SerialPort.OP.NOP;
                                        Set_text(Language(36));
                                    }
                                    else if (SerialPort.OPSPture == 18)
                                    {
                                        SerialPort.OPSPture = SerialPort.OP.NOP;
                                        Set_text(Language(37));
                                    }
                                    else if (SerialPort.OPSPture == 19)
                                    {
                                        SerialPort.OPSPture = SerialPort.OP.NOP;
                                        Set_text(Language(38));
                                    }
                                    else if (SerialPort.OPSPture == 32)
                                    {
                                        SerialPort.OPSPture = SerialPort.OP.NOP;
                                        Set_text(Language(36));
                                    }
                                    break;
                                case 93:
                                    // The 93-byte 0x42 reply holds four 19-byte blocks that start
                                    // 21 bytes apart, at 5, 26, 47 and 68.
                                    if (data[3].ToString("X2") == "42")
                                    {
                                        for (int i = 5; i <= 23; i++)
                                        {
                                            // Every block lands at indices 6 to 24 of its array.
                                            // For the first block i + 1 maps 5 to 6 and 23 to 24;
                                            // the others subtract their start and add 6.
                                            SerialPort.MYbyte20[i + 1] = data[i];
                                        }
                                        for (int i = 26; i <= 44; i++)
                                        {
                                            SerialPort.MYbyte21[i - 26 + 6] = data[i];
                                        }
                                        for (int i = 47; i <= 65; i++)
                                        {
                                            SerialPort.MYbyte22[i - 47 + 6] = data[i];
                                        }
                                        for (int i = 68; i <= 86; i++)
                                        {
                                            SerialPort.MYbyte23[i - 68 + 6] = data[i];
                                        }
                                        // PDRead is set on the first such reply. Unlike SystemRead
                                        // and DriveRead it needs no repeated identical frames.
                                        PDRead = true;
                                    }
                                    break;
                                case 62:
                                    // The 62-byte 0x43 reply carries a mask byte at data[5] and
                                    // two 16-byte runs of settings.
                                    if (data[3].ToString("X2") == "43")
                                    {
                                        int b1;
                                        int b2;
                                        int b3;
                                        int b4;
                                        int b5;
                                        int b6;
                                        int b7;

                                        int MSB = data[5] & 0x80;
                                        b7 = data[5] & 0x40;
                                        b6 = data[5] & 0x20;
                                        b5 = data[5] & 0x10;
                                        b4 = data[5] & 0x08;
                                        b3 = data[5] & 0x04;
                                        b2 = data[5] & 0x02;
                                        b1 = data[5] & 0x01;
                                        SerialPort.MYbyte13[5] = data[5];

                                        // Bits 0 to 3 of data[5] enable the four temperature boxes
                                        // TTb1 to TTb4 in that order. A cleared bit disables its
                                        // box; the other bits computed above do not change the UI.
                                        if (b1 != 0)
                                        {
                                            TTb1.Enabled = true;
                                        }
                                        else
                                        {
                                            TTb1.Enabled = false;
                                        }
                                        if (b2 != 0)
                                        {
                                            TTb2.Enabled = true;
                                        }
                                        else
                                        {
                                            TTb2.Enabled = false;
                                        }
                                        if (b3 != 0)
                                        {
                                            TTb3.Enabled = true;
                                        }
                                        else
                                        {
                                            TTb3.Enabled = false;
                                        }
                                        if (b4 != 0)
                                        {
                                            TTb4.Enabled = true;
                                        }
                                        else
                                        {
                                            TTb4.Enabled = false;
                                        }
                                        // MYbyte24 layout: index 5 holds the mask byte, indices 6
                                        // and 7 hold data[8] and data[9], and bytes 6 and 7 of the
                                        // frame are not copied.
                                        SerialPort.MYbyte24[5] = data[5];
                                        SerialPort.MYbyte24[6] = data[8];
                                        SerialPort.MYbyte24[7] = data[9];

                                        // Two runs are copied together. data[10..25] goes to
                                        // MYbyte24[8..23] and data[26..41] goes to
                                        // MYbyte24[24..39]; at i = 10 the writes go to indices 8
                                        // and 24.
                                        for (int i = 10; i <= 25; i++)
                                        {
                                            SerialPort.MYbyte24[i - 2] = data[i];
                                            SerialPort.MYbyte24[i + 14] = data[i + 16];
                                        }
                                        TempRead = true;
                                        // Request 24 completes on this reply. TempRead is already
                                        // set by then whether or not a request was pending.
                                        if (SerialPort.OPSPture == 24)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(55));
                                            
                                        }
                                    }
                                    break;
                                case 73:

                                    // The whole 73-byte status case sits in this try. An exception
                                    // at any step ends this frame's handling at that point, and
                                    // the controls after it keep the values from the previous
                                    // frame.
                                    try
                                    {
                                        if (data[3].ToString("X2") == "44")
                                        {
                                            // Power keeps the raw flag byte. Bit 0 drives the
                                            // image on Bt1 and bit 1 the image on Bt2, with index
                                            // 3 for set and 0 for clear.
                                            Power = data[5];
                                            if ((data[5] & 0x01) != 0)
                                            {
                                                Bt1.ImageIndex = 3;//开启高功率
                                            }
                                            else
                                            {
                                                Bt1.ImageIndex = 0;//关闭高功率
                                            }
                                            if ((data[5] & 0x02) != 0)//外部控制
                                            {
                                                Bt2.ImageIndex = 3;
                                            }
                                            else
                                            {
                                                Bt2.ImageIndex = 0;
                                            }

                                            float f1 = 0;
                                            float f2 = 0;
                                            float f3 = 0;
                                            // Three big-endian values in hundredths at bytes
                                            // 12–13, 19–20 and 26–27. For example 0x03 and 0xE8
                                            // give 1000 / 100 = 10.
                                            f1 = ((data[12] * 256) + data[13]) / 100f;
                                            f2 = ((data[19] * 256) + data[20]) / 100f;
                                            f3 = ((data[26] * 256) + data[27]) / 100f;
                                            // Any of the three above zero marks output as on. The
                                            // lamp turns green, the two settings menus are
                                            // disabled and PM100Data.Make is "ON". All three at
                                            // zero re-enable the menus and set "OFF".
                                            if ((f1 > 0) || (f2 > 0) || (f3 > 0))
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
                                            // MaxPower is a raw big-endian 16-bit value from bytes
                                            // 29 and 30, with no scaling applied.
                                            MaxPower = data[29] << 8 | data[30];
                                            int PD1 = 0;
                                            int PD2 = 0;
                                            int PD3 = 0;
                                            int PD4 = 0;
                                            int PD5 = 0;
                                            // The five PD readings are raw big-endian 16-bit
                                            // counts. The first four sit in consecutive pairs from
                                            // byte 33 to 40, and the fifth comes from bytes 65 and
                                            // 66.
                                            PD1 = ((data[33] * 256) + data[34]);
                                            PD2 = ((data[35] * 256) + data[36]);
                                            PD3 = ((data[37] * 256) + data[38]);
                                            PD4 = ((data[39] * 256) + data[40]);
                                            PD5 = ((data[65] * 256) + data[66]);
                                            // The readings are queued to dbManager before the text
                                            // boxes change, so every status frame is stored even
                                            // if a later step throws.
                                            dbManager.EnqueuePdData(PD1, PD2, PD3, PD4, PD5);
                                            PdTb1.Text = PD1.ToString();
                                            PdTb2.Text = PD2.ToString();
                                            PdTb3.Text = PD3.ToString();
                                            PdTb4.Text = PD4.ToString();
                                            // A disabled PdTb5 shows "0" instead of the reading,
                                            // and the log below writes whatever PdTb5 shows, so
                                            // those lines hold 0.
                                            if (PdTb5.Enabled)
                                                PdTb5.Text = PD5.ToString();
                                            else
                                                PdTb5.Text = "0";
                                            //其中PdTb5为接收到的PM100数据，PdTb3是PM1000
                                            using (StreamWriter writer = new StreamWriter(filePath_PDTB5, true))
                                            {
                                                // The StreamWriter is opened in append mode, so one
                                                // line per status frame is added to the end of the
                                                // file (created if absent), for example "2024-01-02
                                                // 13:45:10 - 512". The file is closed again before
                                                // the next step.
                                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                string entry = timestamp + " - " + PdTb5.Text;

                                                writer.WriteLine(entry);
                                            }
                                            using (StreamWriter writer = new StreamWriter(filePath_PDTB3, true))
                                            {
                                                // The same timestamped line format for PdTb3,
                                                // written to its own file on each status frame.
                                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                string entry = timestamp + " - " + PdTb3.Text;

                                                writer.WriteLine(entry);
                                            }
                                            int pd1Status = 0;
                                            int pd2Status = 0;
                                            int pd3Status = 0;
                                            int pd4Status = 0;
                                            // Bits 4 to 6 of each PD status byte are the error
                                            // bits. The PD lamp is green only when all four
                                            // channels have those bits clear.
                                            pd1Status = data[41] & 0x70;
                                            pd2Status = data[42] & 0x70;
                                            pd3Status = data[43] & 0x70;
                                            pd4Status = data[44] & 0x70;
                                            if ((pd1Status == 0) && (pd2Status == 0) && (pd3Status == 0) && (pd4Status == 0))
                                            {
                                                ovalShape3.FillColor = Color.DarkGreen;
                                                ovalShape3.FillGradientColor = Color.Lime;
                                            }
                                            else
                                            {
                                                ovalShape3.FillColor = Color.DarkRed;
                                                ovalShape3.FillGradientColor = Color.Red;
                                            }
                                            // Each error bit is latched in PdError[channel,
                                            // column], with 0x40 in column 0, 0x20 in column 1 and
                                            // 0x10 in column 2. A message prints only when the bit
                                            // turns on. While it stays on nothing repeats, and
                                            // once it clears the latch resets so the next
                                            // occurrence prints again.
                                            if ((data[41] & 0x40) != 0)
                                            {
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
                                            if ((data[41] & 0x20) != 0)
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
                                            if ((data[41] & 0x10) != 0)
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
                                            // Bit 0 of the channel's status byte enables its PD
                                            // box, and a clear bit disables it.
                                            pd1Status = data[41] & 0x01;
                                            if (pd1Status == 0)
                                                PdTb1.Enabled = false;
                                            else
                                                PdTb1.Enabled = true;

                                            // Channel 2 repeats the same three latched bits using
                                            // data[42] and row 1 of PdError, with message texts
                                            // 52, 48 and 44.
                                            if ((data[42] & 0x40) != 0)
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
                                            if ((data[42] & 0x20) != 0)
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
                                            if ((data[42] & 0x10) != 0)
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
                                            pd2Status = data[42] & 0x01;
                                            if (pd2Status == 0)
                                                PdTb2.Enabled = false;
                                            else
                                                PdTb2.Enabled = true;

                                            // Channel 3 uses data[43] and row 2 of PdError, with
                                            // message texts 53, 49 and 45.
                                            if ((data[43] & 0x40) != 0)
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
                                            if ((data[43] & 0x20) != 0)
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
                                            if ((data[43] & 0x10) != 0)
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
                                            pd3Status = data[43] & 0x01;
                                            if (pd3Status == 0)
                                                PdTb3.Enabled = false;
                                            else
                                                PdTb3.Enabled = true;

                                            // Channel 4 uses data[44] and row 3 of PdError, with
                                            // message texts 54, 50 and 46.
                                            if ((data[44] & 0x40) != 0)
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
                                            if ((data[44] & 0x20) != 0)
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
                                            if ((data[44] & 0x10) != 0)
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
                                            pd4Status = data[44] & 0x01;

                                            if (pd4Status == 0)
                                                PdTb4.Enabled = false;
                                            else
                                                PdTb4.Enabled = true;
                                            double t1 = 0;
                                            double t2 = 0;
                                            double t3 = 0;
                                            double t4 = 0;
                                            // Four big-endian temperatures in hundredths from
                                            // bytes 47 to 54. The division is done in float and
                                            // the result is widened to double.
                                            t1 = ((data[47] * 256) + data[48]) / 100f;
                                            t2 = ((data[49] * 256) + data[50]) / 100f;
                                            t3 = ((data[51] * 256) + data[52]) / 100f;
                                            t4 = ((data[53] * 256) + data[54]) / 100f;
                                            TTb1.Text = t1.ToString();
                                            TTb2.Text = t2.ToString();
                                            TTb3.Text = t3.ToString();
                                            TTb4.Text = t4.ToString();
                                            // The temperatures go to dbManager after the boxes are
                                            // filled; this happens only if the earlier steps in
                                            // this case did not throw.
                                            dbManager.EnqueueTempData(t1, t2, t3, t4);
                                            // Humidity is bytes 55 and 56 in hundredths. The shown
                                            // text is also appended, with a timestamp, to the file
                                            // at filePath_RH.
                                            label_RH.Text = ((data[55] * 256 + data[56]) / 100f).ToString();
                                            using (StreamWriter writer = new StreamWriter(filePath_RH, true))
                                            {
                                                string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                                string entry = timestamp + " - " + label_RH.Text;

                                                writer.WriteLine(entry);
                                            }
                                            int alarmHigh = 0;
                                            int alarmLow = 0;
                                            int alarmWord = 0;
                                            // The alarm word at 45–46 is split into alarmHigh
                                            // (data[45]) and alarmLow (data[46]). alarmWord is the whole
                                            // word, so any bit set turns the alarm light red.
                                            alarmHigh = ((data[45] * 256) + data[46]) >> 8;
                                            alarmLow = ((data[45] * 256) + data[46]) & 0xFF;
                                            alarmWord = ((data[45] * 256) + data[46]) & 0xFFFF;
                                            PowerRatio = data[31] << 8 | data[32];
                                            // PowerRatio is in tenths: 1234 shows as 123.4.
                                            label_Ratio.Text = (PowerRatio / 10d).ToString();
                                            // Power1 is bytes 67 and 68. With PowerMode_Flag 1 it
                                            // is divided by 1,000,000 and shown to three decimals,
                                            // so 12345 shows "0.012". Any other mode divides by
                                            // 100, so 12345 shows "123.45".
                                            Power1 = data[67] << 8 | data[68];
                                            if (PowerMode_Flag == 1)
                                            {
                                                label_Power.Text = (Power1 / 1000000d).ToString("F3");
                                            }
                                            else
                                            {
                                                label_Power.Text = (Power1 / 100d).ToString();
                                            }

                                            int highBit7 = 0;
                                            int highBit6 = 0;
                                            int highBit5 = 0;
                                            int highBit4 = 0;
                                            int highBit3 = 0;
                                            int highBit2 = 0;
                                            int highBit1 = 0;
                                            int highBit0 = 0;
                                            int lowBit7 = 0;
                                            int lowBit6 = 0;
                                            int lowBit5 = 0;
                                            int lowBit4 = 0;
                                            int lowBit3 = 0;
                                            int lowBit2 = 0;
                                            int lowBit1 = 0;
                                            int lowBit0 = 0;
                                            highBit7 = alarmHigh & 0x80;
                                            highBit6 = alarmHigh & 0x40;
                                            highBit5 = alarmHigh & 0x20;
                                            highBit4 = alarmHigh & 0x10;
                                            highBit3 = alarmHigh & 0x08;
                                            highBit2 = alarmHigh & 0x04;
                                            highBit1 = alarmHigh & 0x02;
                                            highBit0 = alarmHigh & 0x01;
                                            lowBit7 = alarmLow & 0x80;
                                            lowBit6 = alarmLow & 0x40;
                                            lowBit5 = alarmLow & 0x20;
                                            lowBit4 = alarmLow & 0x10;
                                            lowBit3 = alarmLow & 0x08;
                                            lowBit2 = alarmLow & 0x04;
                                            lowBit1 = alarmLow & 0x02;
                                            lowBit0 = alarmLow & 0x01;

                                            // The alarm lamp follows the whole 16-bit word, red
                                            // when any bit is set, whether or not a message is
                                            // printed for that bit.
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
                                            // Bits 4 to 7 of the high byte are not latched, so
                                            // their messages are printed on every status frame
                                            // while the bit stays set.
                                            if (highBit7 != 0)
                                                Set_text(Language(71));
                                            if (highBit6 != 0)
                                                Set_text(Language(70));
                                            if (highBit5 != 0)
                                                Set_text(Language(69));
                                            if (highBit4 != 0)
                                                Set_text(Language(68));
                                            // Bits 0–3 of alarmHigh are per-channel temperature
                                            // alarms, latched in TempError[channel, 1] so each
                                            // prints once per occurrence.
                                            if (highBit3 != 0)
                                            {
                                                // Same latch rule as the PD errors: print once when
                                                // the bit rises, reset when it falls. The message
                                                // includes the matching channel's current
                                                // temperature text.
                                                if (TempError[3, 1] == 0)
                                                {
                                                    Set_text(Language(67) + "--" + TTb4.Text);
                                                    TempError[3, 1] = 1;
                                                    Rtbox.ScrollToCaret();
                                                }
                                            }
                                            else
                                            {
                                                TempError[3, 1] = 0;
                                            }
                                            if (highBit2 != 0)
                                            {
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
                                            // Bits 4 to 7 of the low byte also print on every
                                            // frame while set, with texts 63 down to 60.
                                            if (lowBit7 != 0)
                                                Set_text(Language(63));
                                            if (lowBit6 != 0)
                                                Set_text(Language(62));
                                            if (lowBit5 != 0)
                                                Set_text(Language(61));
                                            if (lowBit4 != 0)
                                                Set_text(Language(60));
                                            // Bits 0–3 of alarmLow are latched in TempError[channel,
                                            // 0], the second alarm column for the same four
                                            // channels.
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

                                            int stage1On = 0;
                                            int stage2On = 0;
                                            int stage3On = 0;
                                            // The stage byte is kept in MYbyte6[5]. Bits 0, 1 and
                                            // 2 report whether stages 1, 2 and 3 are enabled.
                                            SerialPort.MYbyte6[5] = data[9];
                                            stage1On = data[9] & 0x01;
                                            stage2On = data[9] & 0x02;
                                            stage3On = data[9] & 0x04;

                                            // Stage 1 on shows image 3 on button3, a green lamp
                                            // and a green first light on batteryIndicator1.
                                            // Enable_flag records that it was on.
                                            if (stage1On != 0)
                                            {
                                                button3.ImageIndex = 3;
                                                ovalShape5.FillColor = Color.DarkGreen;
                                                ovalShape5.FillGradientColor = Color.Lime;
                                                Enable_flag = 1;
                                                batteryIndicator1.Light1 = BatteryIndicator.LightState.Green;
                                                batteryIndicator1.Invalidate();
                                            }//激光器输出使能
                                            else
                                            {
                                                button3.ImageIndex = 0;
                                                ovalShape5.FillColor = Color.DimGray;
                                                ovalShape5.FillGradientColor = Color.LightGray;
                                                // Enable_flag holds the state seen on the previous
                                                // frame, so P1 is set to 1 only on a frame where
                                                // stage 1 goes from on to off, not on every frame
                                                // while it stays off.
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
                                            // TECADATA[0] is a 24-bit big-endian value from bytes
                                            // 14 to 16; 0x00, 0x01, 0x00 gives 256. TECBCURRENT[0]
                                            // is 16-bit from bytes 17 and 18. Neither is scaled.
                                            float[] TECADATA = new float[3];
                                            float[] TECBCURRENT = new float[3];
                                            TECADATA[0] = ((data[14] * 65536) + (data[15] * 256) + data[16]);
                                            TECBCURRENT[0] = (data[17] * 256) + data[18];

                                            // Both values are shown only while the pdc window
                                            // exists; otherwise they are dropped.
                                            if (pdc != null)
                                            {
                                                pdc.TB2.Text = TECADATA[0].ToString();
                                                pdc.TB3.Text = TECBCURRENT[0].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    break;
                                case 22: //状态查询返回码
                                    // A 22-byte 0x40 reply confirms request 6 and calls SetCurrent
                                    // afterwards. 0x08 with request 25 is reported as a password
                                    // error.
                                    if (data[3].ToString("X2") == "40")
                                    {
                                        if (SerialPort.OPSPture == 6)
                                        {
                                            // The message is printed and OPSPture reset before
                                            // SetCurrent runs, so SetCurrent starts with no
                                            // request pending.
                                            Set_text(Language(24));
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            SetCurrent();
                                        }
                                    }
                                    else if (data[3].ToString("X2") == "08")
                                    {
                                        if (SerialPort.OPSPture == 25)
                                        {
                                            Set_text("Password Error");
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                        }
                                    }
                                    break;

                                case 24://成功返回长度
                                    // In a 24-byte frame, 0x4F closes request 10 with the
                                    // Language(32) text, and 0x4C closes request 16 as a failed
                                    // check.
                                    if (data[3].ToString("X2") == "4F") //上位机 命令码
                                    {
                                        if (SerialPort.OPSPture == 10)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(32));//密码修改成功
                                        }
                                    }
                                    else if (data[3].ToString("X2") == "4C")
                                    {
                                        Console.WriteLine(data.Length);
                                        if (SerialPort.OPSPture == 16)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            // For a failed request 16 the stored password is
                                            // emptied and a message box reports the error. A
                                            // 27-byte 0x4C reply to the same request instead opens
                                            // a window.
                                            SerialPort.password = "";
                                            MessageBox.Show("password error");
                                            //密码错误
                                        }
                                    }
                                    break;
                                case 25://返回长度
                                    // In a 25-byte frame, 0x08 completes request 25. The 22-byte
                                    // 0x08 reply to that same request reports a password error, so
                                    // the frame length decides the outcome.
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
                                        // Command 0x43 in a 25-byte frame completes request 29 or
                                        // request 30, each with its own message.
                                        if (SerialPort.OPSPture == 29)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(34));//保存成功
                                        }
                                        else if (SerialPort.OPSPture == 30)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            Set_text(Language(35));//参数恢复成功
                                        }
                                    }
                                    break;

                                case 27://密码校验正确，进入字符串对应窗口
                                    // For request 16 the payload text runs from byte 5 to Length -
                                    // 5. In a 27-byte frame that is bytes 5 to 22, 18 characters,
                                    // the same length as "Parameter unlocked", which must match
                                    // exactly for a window to open.
                                    string str = "";
                                    if (data[3].ToString("X2") == "4C") //上位机 命令码
                                    {
                                        Console.WriteLine(data.Length);
                                        if (SerialPort.OPSPture == 16)
                                        {
                                            for (int i = 5; i < data.Length - 4; i++)
                                            {
                                                str += Encoding.ASCII.GetString(data, i, 1);
                                            }
                                            if (str == "Parameter unlocked")
                                            {
                                                // FormSwitch names the window to open for values 1
                                                // to 6 and is set back to 0 afterwards, so a
                                                // repeated unlock reply does not open a second copy.
                                                // Any other value opens nothing.
                                                if (SerialPort.FormSwitch == 1)
                                                {
                                                    Form2 fm = new Form2();
                                                    fm.Show();
                                                    SerialPort.FormSwitch = 0;
                                                }
                                                else if (SerialPort.FormSwitch == 2)
                                                {
                                                    SetDrive stm = new SetDrive();
                                                    stm.Show();
                                                    SerialPort.FormSwitch = 0;
                                                }
                                                else if (SerialPort.FormSwitch == 3)
                                                {
                                                    SetPDForm setPD = new SetPDForm();
                                                    setPD.Show();
                                                    SerialPort.FormSwitch = 0;
                                                }
                                                else if (SerialPort.FormSwitch == 4)
                                                {
                                                    TempForm temp = new TempForm();
                                                    temp.Show();
                                                    SerialPort.FormSwitch = 0;
                                                }
                                                else if (SerialPort.FormSwitch == 5)
                                                {
                                                    ChangePassword cg = new ChangePassword();
                                                    cg.Show();
                                                    SerialPort.FormSwitch = 0;
                                                }
                                                else if (SerialPort.FormSwitch == 6)
                                                {
                                                    // The power level window is kept in powerLevel, so
                                                    // later 10-byte and 13-byte replies can fill its
                                                    // controls while it is set.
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
                                        // Layout of the 29-byte 0xCD reply: 8 flag bytes at 5 to
                                        // 12, a 24-bit value at 13 to 15, one byte at 16, then two
                                        // pairs of a 16-bit value followed by one byte, at 17 to
                                        // 19 and 20 to 22.
                                        if (data[3].ToString("X2") == "CD") //状态查询命令码20
                                        {
                                            int index = 5;
                                            byte[] flagcode = new byte[8];
                                            int multiplier;
                                            int multiplierExtra;
                                            int time;
                                            int crystalExtra;
                                            int pointExtra;
                                            for (int i = 0; i < 8; i++)
                                            {
                                                flagcode[i] = data[index++];
                                            }
                                            // The 24-bit value is assembled big-endian: bytes
                                            // 0x01, 0x00, 0x00 give 65536. Each read advances
                                            // index, so the fields must be read in this order.
                                            multiplier = data[index++] << 16;
                                            multiplier |= data[index++] << 8;
                                            multiplier |= data[index++];
                                            multiplierExtra = data[index++];
                                            Tlab1.Text = Language(79) + multiplier.ToString() + ":" + multiplierExtra.ToString();
                                            time = data[index++] << 8;
                                            time |= data[index++];
                                            crystalExtra = data[index++];
                                            toolStripStatusLabel2.Text = Language(84) + time.ToString() + ":" + crystalExtra.ToString();
                                            time = data[index++] << 8;
                                            time |= data[index++];
                                            pointExtra = data[index++];
                                            toolStripStatusLabel1.Text = Language(85) + time.ToString() + ":" + pointExtra.ToString();
                                        }
                                    }
                                    break;
                                case 18: //返回码
                                    // An 18-byte 0x4E frame completes request 27 as saved, while a
                                    // 15-byte frame with the same command completes it as a
                                    // failure; only the length tells them apart.
                                    if (data[3].ToString("X2") == "4E") //上位机 命令码
                                    {
                                        if (SerialPort.OPSPture == 27)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            MessageBox.Show("Save ROM OK");
                                        }
                                    }
                                    break;
                                case 15: //返回码
                                    if (data[3].ToString("X2") == "4E") //上位机 命令码
                                    {
                                        if (SerialPort.OPSPture == 27)
                                        {
                                            SerialPort.OPSPture = SerialPort.OP.NOP;
                                            MessageBox.Show("Save ROM Error");
                                        }
                                    }
                                    // Command 0x61 sets the ratio label in hundredths, sets Bt1's
                                    // image from bit 0 of data[7] as the status frame does, and
                                    // stores data[8] in PowerSet_Flag.
                                    if (data[3].ToString("X2") == "61")
                                    {
                                        // The 0x61 value is in hundredths: 1234 shows as 12.34.
                                        label_Ratio.Text = ((data[5] << 8 | data[6]) / 100f).ToString();
                                        if ((data[7] & 0x01) != 0)
                                        {
                                            Bt1.ImageIndex = 3;//开启高功率
                                        }
                                        else
                                        {
                                            Bt1.ImageIndex = 0;//关闭高功率
                                        }
                                        PowerSet_Flag = data[8];
                                    }
                                    break;
                                case 10://返回码
                                    // The 10-byte replies use data[5] as their value. Command 0x11
                                    // stores it in Send_Switch, 0x26 is a level and 0x27 is an
                                    // on/off state for the power level window.
                                    if (data[3].ToString("X2") == "11")
                                    {
                                        Send_Switch = data[5];
                                    }
                                    else if (data[3].ToString("X2") == "26")
                                    {
                                        int level = data[5];
                                        if (powerLevel != null)
                                        {
                                            // Levels 0 to 5 select the matching combo entry. Any
                                            // other value leaves the selection as it was, and
                                            // label20 then copies whatever entry is selected.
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
                                            powerLevel.label20.Text = powerLevel.comboBox_temp.Text;
                                            // isInitializing is cleared only after the level from
                                            // the device has been shown, and only if the window
                                            // exists.
                                            powerLevel.isInitializing = false;
                                        }
                                    }
                                    else if (data[3].ToString("X2") == "27")
                                    {
                                        int switchState = data[5];
                                        if (powerLevel != null)
                                        {
                                            // Only 0 and 1 change the check box and its label; any
                                            // other state leaves both as they are.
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
                                case 17://返回码
                                    if (data[3].ToString("X2") == "21")
                                    {
                                        // The setpoint is in thousandths of a watt: 2500 shows as 2.5.
                                        label_Power.Text = ((data[5] << 8 | data[6]) / 1000f).ToString();
                                        // data[10] is stored in PowerSet2_Flag whether or not the
                                        // setpoint is zero.
                                        PowerSet2_Flag = data[10];
                                        if ((data[5] << 8 | data[6]) == 0)
                                        {
                                            //继电器关闭

                                        }
                                        else
                                        {
                                            if (PowerSet2_Flag == 1)
                                            {

                                            }
                                            else
                                            {

                                            }
                                        }
                                    }
                                    break;
                                case 61://返回码
                                    // The 61-byte 0x73 reply is copied byte for byte into Mybyte38
                                    // at the same indices, 5 through 56.
                                    if (data[3].ToString("X2") == "73")
                                    {
                                        SerialPort.Mybyte38[5] = data[5];
                                        SerialPort.Mybyte38[6] = data[6];
                                        SerialPort.Mybyte38[7] = data[7];
                                        SerialPort.Mybyte38[8] = data[8];
                                        SerialPort.Mybyte38[9] = data[9];
                                        SerialPort.Mybyte38[10] = data[10];
                                        SerialPort.Mybyte38[11] = data[11];
                                        SerialPort.Mybyte38[12] = data[12];
                                        SerialPort.Mybyte38[13] = data[13];
                                        SerialPort.Mybyte38[14] = data[14];
                                        SerialPort.Mybyte38[15] = data[15];
                                        SerialPort.Mybyte38[16] = data[16];
                                        SerialPort.Mybyte38[17] = data[17];
                                        SerialPort.Mybyte38[18] = data[18];
                                        SerialPort.Mybyte38[19] = data[19];
                                        SerialPort.Mybyte38[20] = data[20];
                                        SerialPort.Mybyte38[21] = data[21];
                                        SerialPort.Mybyte38[22] = data[22];
                                        SerialPort.Mybyte38[23] = data[23];
                                        SerialPort.Mybyte38[24] = data[24];
                                        SerialPort.Mybyte38[25] = data[25];
                                        SerialPort.Mybyte38[26] = data[26];
                                        SerialPort.Mybyte38[27] = data[27];
                                        SerialPort.Mybyte38[28] = data[28];
                                        SerialPort.Mybyte38[29] = data[29];
                                        SerialPort.Mybyte38[30] = data[30];
                                        SerialPort.Mybyte38[31] = data[31];
                                        SerialPort.Mybyte38[32] = data[32];
                                        SerialPort.Mybyte38[33] = data[33];
                                        SerialPort.Mybyte38[34] = data[34];
                                        SerialPort.Mybyte38[35] = data[35];
                                        SerialPort.Mybyte38[36] = data[36];
                                        SerialPort.Mybyte38[37] = data[37];
                                        SerialPort.Mybyte38[38] = data[38];
                                        SerialPort.Mybyte38[39] = data[39];
                                        SerialPort.Mybyte38[40] = data[40];
                                        SerialPort.Mybyte38[41] = data[41];
                                        SerialPort.Mybyte38[42] = data[42];
                                        SerialPort.Mybyte38[43] = data[43];
                                        SerialPort.Mybyte38[44] = data[44];
                                        SerialPort.Mybyte38[45] = data[45];
                                        SerialPort.Mybyte38[46] = data[46];
                                        SerialPort.Mybyte38[47] = data[47];
                                        SerialPort.Mybyte38[48] = data[48];
                                        SerialPort.Mybyte38[49] = data[49];
                                        SerialPort.Mybyte38[50] = data[50];
                                        SerialPort.Mybyte38[51] = data[51];
                                        SerialPort.Mybyte38[52] = data[52];
                                        SerialPort.Mybyte38[53] = data[53];
                                        SerialPort.Mybyte38[54] = data[54];
                                        SerialPort.Mybyte38[55] = data[55];
                                        SerialPort.Mybyte38[56] = data[56];
                                        // Bytes 53 and 54 both equal to 1 show the saved message.
                                        // Byte 54 alone equal to 1 shows the set message, and any
                                        // other combination shows nothing.
                                        if (SerialPort.Mybyte38[53] == 1 && SerialPort.Mybyte38[54] == 1)
                                        {
                                                MessageBox.Show("功率百分比保存成功");
                                        }
                                        else
                                        {
                                            if (SerialPort.Mybyte38[54] == 1)
                                            {
                                                MessageBox.Show("功率百分比设置成功");
                                            }
                                        }
                                            

                                    }
                                    break;
                                case 13://返回码
                                    // The 13-byte 0xD0 reply updates controls on Form4A by name.
                                    // data[5] and data[6] are shown as plain numbers, and data[7]
                                    // sets the label and the paired radio buttons for 0 or 1; any
                                    // other value changes neither.
                                    if (data[3].ToString("X2") == "D0")
                                    {
                                        Form4A.UpdateLabelText("label2", data[5].ToString());
                                        Form4A.UpdateLabelText("label3", data[6].ToString());
                                        // The two radio buttons are always set opposite to each
                                        // other, so exactly one is checked after a 0 or 1.
                                        if (data[7] == 0)
                                        {
                                            Form4A.UpdateLabelText("label7", "关");
                                            Form4A.UpdateRadioButtonChecked("radioButton31", false);
                                            Form4A.UpdateRadioButtonChecked("radioButton32", true);
                                        }
                                        else if (data[7] == 1)
                                        {
                                            Form4A.UpdateLabelText("label7", "开");
                                            Form4A.UpdateRadioButtonChecked("radioButton31", true);
                                            Form4A.UpdateRadioButtonChecked("radioButton32", false);
                                        }
                                        // A data[8] value of 1 additionally prints the fixed saved
                                        // message.
                                        if (data[8] == 1)
                                        {
                                            Set_text("温度触发电流阈值 已保存");
                                        }
                                    }
                                    else if (data[3].ToString("X2") == "23")
                                    {
                                        if (powerLevel != null)
                                        {
                                            // The threshold is a raw big-endian 16-bit value: 0x01
                                            // and 0x2C give 300. Command 0x23 only shows it, while
                                            // 0x22 also prints the fixed confirmation message.
                                            double threshold = data[5] << 8 | data[6];
                                            powerLevel.textBox_MinCurrent.Text = threshold.ToString();
                                        }
                                    }
                                    else if (data[3].ToString("X2") == "22")
                                    {
                                        if (powerLevel != null)
                                        {
                                            double threshold = data[5] << 8 | data[6];
                                            powerLevel.textBox_MinCurrent.Text = threshold.ToString();
                                            Set_text("电流阈值 设置成功");
                                        }
                                    }
                                    break;
                                case 12://返回码
                                    // The 12-byte 0xD2 reply updates the same Form4A controls as
                                    // the 0xD0 reply but has no saved-message byte.
                                    if (data[3].ToString("X2") == "D2")
                                    {
                                        Form4A.UpdateLabelText("label2", data[5].ToString());
                                        Form4A.UpdateLabelText("label3", data[6].ToString());
                                        if (data[7] == 0)
                                        {
                                            Form4A.UpdateLabelText("label7", "关");
                                            Form4A.UpdateRadioButtonChecked("radioButton31", false);
                                            Form4A.UpdateRadioButtonChecked("radioButton32", true);
                                        }
                                        else if (data[7] == 1)
                                        {
                                            Form4A.UpdateLabelText("label7", "开");
                                            Form4A.UpdateRadioButtonChecked("radioButton31", true);
                                            Form4A.UpdateRadioButtonChecked("radioButton32", false);
                                        }
                                    }
                                    break;
                                case 19://返回码
                                    // The 19-byte 0xFD reply uses the 0xCD layout without the 8
                                    // flag bytes: a 24-bit value at 5 to 7, one byte at 8, then
                                    // 16-bit values at 9–10 and 12–13, each followed by one byte
                                    // at 11 and 14.
                                    if (data[3].ToString("X2") == "FD")
                                    {
                                        int index = 5;
                                        int multiplier;
                                        int multiplierExtra;
                                        int time;
                                        int crystalExtra;
                                        int pointExtra;

                                        multiplier = data[index++] << 16;
                                        multiplier |= data[index++] << 8;
                                        multiplier |= data[index++];
                                        multiplierExtra = data[index++];

                                        Tlab1.Text = Language(79) + multiplier.ToString() + ":" + multiplierExtra.ToString();

                                        time = data[index++] << 8;
                                        time |= data[index++];
                                        crystalExtra = data[index++];

                                        // The status labels here take their prefixes from
                                        // Language(83) and Language(84), while the 0xCD reply uses
                                        // 84 and 85.
                                        toolStripStatusLabel2.Text = Language(83) + time.ToString() + ":" + crystalExtra.ToString();

                                        time = data[index++] << 8;
                                        time |= data[index++];
                                        pointExtra = data[index++];

                                        toolStripStatusLabel1.Text = Language(84) + time.ToString() + ":" + pointExtra.ToString();
                                    }
                                    break;
                                // Frames of any other length only change the lamp and button3
                                // before the switch.
                                default:
                                    break;
                            }
                        }
                    }
                    );
                }
            }
        }
    }
}
