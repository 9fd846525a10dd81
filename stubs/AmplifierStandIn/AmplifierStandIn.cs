// A stand-in for the amplifier controller, the device at the other end of the program's serial
// port. It speaks the frames of the program's serial protocol so the
// program can be run and tested without the device: it reads request frames on standard input,
// checks their check bytes, answers each request with exactly one reply frame built from its
// state, writes the replies on standard output (binary, flushed after each frame) and logs every
// request it reads, decoded, one line each, on standard error. socat makes it look like a serial
// port:
//
//     socat pty,link=/dev/ttyUSB0,raw,echo=0 exec:"mono AmplifierStandIn.exe [config text] [serial number]"
//
// Frame: 0x50 0x00 0x00 CMD LEN <LEN payload bytes> SUM XOR 0x0D 0x0A (LEN + 9 bytes). SUM is the
// low byte of the sum of bytes 1 .. LEN+4, XOR the xor of the same bytes. Numbers are big-endian.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace AmplifierStandIn
{
    internal static class Program
    {
        // ---- state ----
        static string config = "000000000000000";     // 15 ASCII chars, the general reply [5..19]
        static string serial = "SN000001";            // 8 ASCII chars, the general reply [21..28]
        static byte currentButton = 0;                // general reply [29]
        static byte startFlag = 0;                    // general reply [30]; 0 = start allowed
        static byte generalByte32 = 0x01;             // general reply [32]
        static readonly int[] limit = { 200, 300, 400 };   // stage current limits, hundredths A
        // Per stage, the drive bytes at block +5, +6, +7, +11, +12 of the 0x41 reply.
        static readonly byte[][] drive = {
            new byte[] { 0x00, 0x64, 0x0A, 0x00, 0x32 },
            new byte[] { 0x00, 0x96, 0x0A, 0x00, 0x32 },
            new byte[] { 0x00, 0xC8, 0x0A, 0x00, 0x32 } };
        static byte driveMode = 0;                    // drive reply [5]
        static int setCurrent = 0;                    // hundredths A (0x34 [7..8])
        static int stageBits = 0;                     // bits 0-2 (0x30 [5])
        static bool highPower = false;                // status [5] bit0, ratio reply [7] bit0
        const int MaxPower = 10000;                   // thousandths W
        static int powerSetpoint = 0;                 // thousandths W (0x11 [5..6])
        static int ratio = 1000;                      // 0..1000 (0x51 [5..6])
        static int opticalSwitch = 0;                 // 0x5E [5], 1 or 0
        const string Password = "12345678";
        static int powerLevelStep = 0;                // which 0x06 reply comes next
        static int tempIndex = 2, levelOn = 1, minCurrent = 150;   // power-level window
        static int motorCount1 = 12, motorCount2 = 3, motorOn = 0;  // motor window

        static Stream output;
        static DateTime lastReply = DateTime.MinValue;

        static int Main(string[] args)
        {
            if (args.Length > 0) config = Fixed(args[0], 15, '0');
            if (args.Length > 1) serial = Fixed(args[1], 8, ' ');
            output = Console.OpenStandardOutput();
            Log("stand-in ready: config \"" + config + "\", serial \"" + serial + "\"");

            // A reader thread hands chunks over, so that a partial frame left alone for a while
            // can be given up on and the reader can resynchronise.
            var chunks = new BlockingCollection<byte[]>();
            var reader = new Thread(() =>
            {
                Stream input = Console.OpenStandardInput();
                byte[] buf = new byte[4096];
                int n;
                try { while ((n = input.Read(buf, 0, buf.Length)) > 0) { var c = new byte[n]; Array.Copy(buf, c, n); chunks.Add(c); } }
                catch (IOException) { }
                chunks.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            var buffer = new List<byte>();
            while (true)
            {
                byte[] chunk;
                bool got;
                try { got = chunks.TryTake(out chunk, 500); }
                catch (InvalidOperationException) { break; }
                if (got)
                    buffer.AddRange(chunk);
                else if (chunks.IsCompleted)
                    break;
                else if (buffer.Count > 0)
                {
                    // Nothing more came: the bytes waiting cannot become a frame.
                    Log("incomplete frame dropped (" + buffer.Count + " bytes: " + Hex(buffer, 0, Math.Min(buffer.Count, 16)) + ")");
                    Resync(buffer, 1);
                }
                Parse(buffer);
            }
            Log("input closed, " + (buffer.Count > 0 ? buffer.Count + " bytes left over, " : "") + "exiting");
            return 0;
        }

        // Takes every whole frame from the front of buffer and answers it.
        static void Parse(List<byte> buffer)
        {
            while (buffer.Count > 0)
            {
                if (buffer[0] != 0x50) { Resync(buffer, 0); continue; }
                if (buffer.Count < 5) return;
                int len = buffer[4];
                if (buffer.Count < len + 9) return;
                byte[] f = buffer.GetRange(0, len + 9).ToArray();
                byte sum = 0, xor = 0;
                for (int i = 1; i < len + 5; i++) { sum += f[i]; xor ^= f[i]; }
                bool terminated = f[len + 7] == 0x0D && f[len + 8] == 0x0A;
                if (!terminated || f[len + 5] != sum || f[len + 6] != xor)
                {
                    Log(string.Format("bad frame dropped ({0}): {1}",
                        !terminated ? "bad terminator" : f[len + 5] != sum
                            ? string.Format("SUM 0x{0:X2}, expected 0x{1:X2}", f[len + 5], sum)
                            : string.Format("XOR 0x{0:X2}, expected 0x{1:X2}", f[len + 6], xor),
                        Hex(f, 0, f.Length)));
                    // With the terminator in place only the check bytes are wrong, so the whole
                    // frame goes; otherwise LEN itself is suspect and the next 0x50 is tried.
                    if (terminated) buffer.RemoveRange(0, len + 9); else Resync(buffer, 1);
                    continue;
                }
                buffer.RemoveRange(0, len + 9);
                Answer(f);
            }
        }

        // Drops bytes from the front, from index start on, up to the next 0x50.
        static void Resync(List<byte> buffer, int start)
        {
            int next = buffer.IndexOf(0x50, Math.Min(start, buffer.Count));
            int drop = next < 0 ? buffer.Count : next;
            if (drop > start)
                Log("skipped " + (drop - start) + " byte(s) outside a frame: " + Hex(buffer, start, Math.Min(drop - start, 16)));
            buffer.RemoveRange(0, drop);
        }

        // Decodes one checked request, updates the state, logs it and sends one reply.
        static void Answer(byte[] f)
        {
            byte cmd = f[3];
            int len = f[4];
            Func<int, int> P = i => i < 5 + len ? f[i] : 0;       // a payload byte, 0 if absent
            Func<int, int> W = i => P(i) << 8 | P(i + 1);          // a big-endian word
            string note = "";
            byte[] reply;
            switch (cmd)
            {
                case 0x00:
                    note = "general query";
                    reply = General();
                    break;
                case 0x10:
                {
                    config = Ascii(f, 5, 15, len);
                    string sn = Ascii(f, 21, 8, len);
                    if (sn.Trim('\0', ' ').Length > 0) serial = sn;
                    currentButton = (byte)P(29);
                    generalByte32 = (byte)P(31);
                    note = "general parameters: config \"" + config + "\" serial \"" + serial + "\"";
                    reply = General();
                    break;
                }
                case 0x01:
                    note = "drive query";
                    reply = Drive();
                    break;
                case 0x34:
                    setCurrent = W(7);
                    note = string.Format(CultureInfo.InvariantCulture, "set current {0:F2} A", setCurrent / 100.0);
                    reply = Drive();
                    break;
                case 0x31: case 0x32: case 0x33:
                {
                    int s = cmd - 0x31;
                    limit[s] = W(7);
                    drive[s] = new[] { (byte)P(9), (byte)P(10), (byte)P(11), (byte)P(12), (byte)P(13) };
                    note = string.Format(CultureInfo.InvariantCulture, "stage {0} drive: limit {1:F2} A, bytes {2}",
                        s + 1, limit[s] / 100.0, Hex(drive[s], 0, 5));
                    reply = Drive();
                    break;
                }
                case 0x02:
                    note = "PD query";
                    reply = PdParameters();
                    break;
                case 0x03:
                    note = "temperature query";
                    reply = TemperatureParameters();
                    break;
                case 0x04:
                    note = "status query";
                    reply = Status();
                    break;
                case 0x05:
                    note = "MCU temperature query";
                    reply = McuTemperatures();
                    break;
                case 0x06:
                    reply = PowerLevel(out note);
                    break;
                case 0x0C:
                {
                    string given = Ascii(f, 5, 8, len);
                    bool right = given == Password;
                    note = "password " + given + (right ? " right" : " wrong");
                    reply = right ? Frame(0x4C, 18, r => Put(r, 5, "Parameter unlocked"))
                                  : Frame(0x4C, 15, r => Put(r, 5, "Password error!"));
                    break;
                }
                case 0x0E:
                    note = "save to ROM";
                    reply = Frame(0x4E, 9, r => Put(r, 5, "ROM saved"));
                    break;
                case 0x30:
                    stageBits = P(5) & 0x07;
                    note = string.Format("stage enable 0x{0:X2} (stage 1 {1}, stage 2 {2}, stage 3 {3})",
                        P(5), OnOff(stageBits & 1), OnOff(stageBits & 2), OnOff(stageBits & 4));
                    reply = Frame(0x40, 13, r => r[5] = (byte)stageBits);
                    break;
                case 0x11:
                {
                    int asked = W(5);
                    bool accepted = asked <= MaxPower;
                    powerSetpoint = accepted ? asked : MaxPower;
                    note = string.Format(CultureInfo.InvariantCulture, "power setpoint {0:F3} W{1}",
                        asked / 1000.0, accepted ? "" : " (limited to MaxPower)");
                    reply = Frame(0x21, 8, r => { PutWord(r, 5, powerSetpoint); r[10] = (byte)(accepted ? 1 : 0); });
                    break;
                }
                case 0x51:
                {
                    int asked = W(5);
                    bool accepted = asked <= 1000;
                    ratio = accepted ? asked : 1000;
                    note = string.Format(CultureInfo.InvariantCulture, "ratio {0} ({1:F1} %){2}",
                        asked, ratio / 10.0, accepted ? "" : " (limited to 1000)");
                    reply = Frame(0x61, 6, r => { PutWord(r, 5, ratio); r[7] = (byte)(highPower ? 1 : 0); r[8] = (byte)(accepted ? 1 : 0); });
                    break;
                }
                case 0x5E:
                    opticalSwitch = P(5) != 0 ? 1 : 0;
                    note = "optical switch " + OnOff(opticalSwitch);
                    reply = Frame(0x11, 1, r => r[5] = (byte)opticalSwitch);
                    break;
                case 0xC2:
                    note = "motor query";
                    reply = Frame(0xD0, 4, r => { r[5] = (byte)motorCount1; r[6] = (byte)motorCount2; r[7] = (byte)motorOn; r[8] = 0; });
                    break;
                default:
                    note = "unknown request, answered with an empty 0x" + ((cmd | 0x40) & 0xFF).ToString("X2");
                    reply = Frame((byte)(cmd | 0x40), 0, r => { });
                    break;
            }
            Log(string.Format("0x{0:X2} {1}", cmd, note));
            Send(reply);
        }

        // ---- replies ----

        // 46 bytes, CMD 0x40: [5..19] config text, [21..28] serial, [29], [30], [32].
        static byte[] General()
        {
            return Frame(0x40, 37, r =>
            {
                Put(r, 5, config);
                Put(r, 21, serial);
                r[29] = currentButton;
                r[30] = startFlag;
                r[32] = generalByte32;
            });
        }

        // 55 bytes, CMD 0x41: a 15-byte block per stage at 5, 20, 35; +1..+2 the current limit.
        static byte[] Drive()
        {
            return Frame(0x41, 46, r =>
            {
                for (int s = 0; s < 3; s++)
                {
                    int b = 5 + 15 * s;
                    PutWord(r, b + 1, limit[s]);
                    r[b + 5] = drive[s][0]; r[b + 6] = drive[s][1]; r[b + 7] = drive[s][2];
                    r[b + 11] = drive[s][3]; r[b + 12] = drive[s][4];
                }
                r[5] = driveMode;   // block 1 byte +0
            });
        }

        // 93 bytes, CMD 0x42: four 19-byte PD blocks at 5, 26, 47, 68.
        static byte[] PdParameters()
        {
            return Frame(0x42, 84, r =>
            {
                for (int k = 0; k < 4; k++)
                {
                    int b = 5 + 21 * k;
                    r[b] = 0x01;                       // enabled
                    PutWord(r, b + 1, 50 + 10 * k);    // low alarm level
                    PutWord(r, b + 3, 4000);           // high alarm level
                    PutWord(r, b + 5, 100 + 5 * k);    // offset
                    PutWord(r, b + 7, 1000);           // scale, thousandths
                }
            });
        }

        // 62 bytes, CMD 0x43: [5] bits 0-3 enable T1-T4; two 16-byte blocks at 10 and 26.
        static byte[] TemperatureParameters()
        {
            return Frame(0x43, 53, r =>
            {
                r[5] = 0x0F;
                for (int k = 0; k < 4; k++)
                {
                    PutWord(r, 10 + 4 * k, 4000);      // high limit 40.00 °C
                    PutWord(r, 12 + 4 * k, 1000);      // low limit 10.00 °C
                    PutWord(r, 26 + 4 * k, 2500 + 50 * k);   // target
                }
            });
        }

        // The stage currents, hundredths A: the set current fills the enabled stages in turn.
        static int[] StageCurrents()
        {
            int[] c = new int[3];
            int below = 0;
            for (int s = 0; s < 3; s++)
            {
                int share = Math.Min(setCurrent - below, limit[s]);
                c[s] = (stageBits & (1 << s)) != 0 && share > 0 ? share : 0;
                below += limit[s];
            }
            return c;
        }

        // 73 bytes, CMD 0x44: the front panel.
        static byte[] Status()
        {
            int[] c = StageCurrents();
            int total = c[0] + c[1] + c[2];                       // hundredths A
            bool microwatts = (HexPair(4) & 0x20) != 0;           // option "power in µW"
            return Frame(0x44, 64, r =>
            {
                r[5] = (byte)(highPower ? 1 : 0);
                r[9] = (byte)stageBits;
                PutWord(r, 12, c[0]);
                PutWord(r, 19, c[1]);
                PutWord(r, 26, c[2]);
                r[14] = 0x00; r[15] = 0x61; r[16] = 0xA8;         // TEC A data 25000
                PutWord(r, 17, 150);                              // TEC B current
                PutWord(r, 29, MaxPower);
                PutWord(r, 31, ratio);
                PutWord(r, 33, 100 + 50 * total / 100);           // PD1..PD4
                PutWord(r, 35, 105 + 52 * total / 100);
                PutWord(r, 37, 110 + 48 * total / 100);
                PutWord(r, 39, 95 + 55 * total / 100);
                r[41] = r[42] = r[43] = r[44] = 0x01;             // enabled, no alarm
                PutWord(r, 45, 0);                                // alarm word
                PutWord(r, 47, 2500);                             // T1..T4
                PutWord(r, 49, 2550);
                PutWord(r, 51, 2600);
                PutWord(r, 53, 2650);
                PutWord(r, 55, 4520);                             // humidity 45.20 %
                PutWord(r, 65, 120 + 45 * total / 100);           // PD5
                // 0.5 W per A in hundredths W; 5 mW per A in millionths W in µW mode.
                PutWord(r, 67, Math.Min(65535, microwatts ? total * 50 : total / 2));
            });
        }

        // 26 bytes, CMD 0x45: three TEC pairs at [6..9], [10..13], [14..17], hundredths.
        static byte[] McuTemperatures()
        {
            return Frame(0x45, 17, r =>
            {
                PutWord(r, 6, 2510); PutWord(r, 8, 2480);
                PutWord(r, 10, 2630); PutWord(r, 12, 2590);
                PutWord(r, 14, 2750); PutWord(r, 16, 2700);
            });
        }

        // 0x06: 10-byte 0x26, 10-byte 0x27 and 13-byte 0x23, one per request, in turn.
        static byte[] PowerLevel(out string note)
        {
            int step = powerLevelStep;
            powerLevelStep = (powerLevelStep + 1) % 3;
            switch (step)
            {
                case 0:
                    note = "power-level query (temperature index " + tempIndex + ")";
                    return Frame(0x26, 1, r => r[5] = (byte)tempIndex);
                case 1:
                    note = "power-level query (on/off " + levelOn + ")";
                    return Frame(0x27, 1, r => r[5] = (byte)levelOn);
                default:
                    note = "power-level query (minimum current " + minCurrent + ")";
                    return Frame(0x23, 4, r => PutWord(r, 5, minCurrent));
            }
        }

        // ---- frames ----

        // A reply of LEN payload bytes: fill writes the payload, then the check bytes go in.
        static byte[] Frame(byte cmd, int len, Action<byte[]> fill)
        {
            // Filled in a larger scratch array, so that a byte written outside the payload shows.
            byte[] scratch = new byte[len + 9 + 80];
            scratch[0] = 0x50; scratch[3] = cmd; scratch[4] = (byte)len;
            fill(scratch);
            for (int i = len + 5; i < scratch.Length; i++)
                if (scratch[i] != 0)
                    throw new InvalidOperationException(string.Format("reply 0x{0:X2}: byte {1} lies outside the payload", cmd, i));
            byte[] r = new byte[len + 9];
            Array.Copy(scratch, r, len + 5);
            byte sum = 0, xor = 0;
            for (int i = 1; i < len + 5; i++) { sum += r[i]; xor ^= r[i]; }
            r[len + 5] = sum; r[len + 6] = xor; r[len + 7] = 0x0D; r[len + 8] = 0x0A;
            return r;
        }

        // Writes a reply, at least 30 ms after the previous one: of two replies that arrive
        // together the program handles only the last.
        static void Send(byte[] reply)
        {
            double since = (DateTime.UtcNow - lastReply).TotalMilliseconds;
            if (since < 30) Thread.Sleep(30 - (int)since);
            output.Write(reply, 0, reply.Length);
            output.Flush();
            lastReply = DateTime.UtcNow;
        }

        static void Put(byte[] r, int at, string ascii)
        {
            byte[] b = Encoding.ASCII.GetBytes(ascii);
            Array.Copy(b, 0, r, at, b.Length);
        }

        static void PutWord(byte[] r, int at, int value)
        {
            r[at] = (byte)(value >> 8);
            r[at + 1] = (byte)value;
        }

        // count ASCII characters from f[at], only those inside the payload.
        static string Ascii(byte[] f, int at, int count, int len)
        {
            var sb = new StringBuilder();
            for (int i = at; i < at + count; i++)
                sb.Append(i < 5 + len ? (char)(f[i] & 0x7F) : '0');
            return sb.ToString();
        }

        // The two characters of the configuration text at i read as a hex number (0 if not).
        static int HexPair(int i)
        {
            int v;
            return int.TryParse(config.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        static string Fixed(string s, int n, char pad)
        {
            return s.Length >= n ? s.Substring(0, n) : s.PadRight(n, pad);
        }

        static string OnOff(int bit) { return bit != 0 ? "on" : "off"; }

        static string Hex(IList<byte> b, int start, int count)
        {
            var sb = new StringBuilder();
            for (int i = start; i < start + count; i++) sb.Append(i > start ? " " : "").Append(b[i].ToString("X2"));
            return sb.ToString();
        }

        static void Log(string line)
        {
            Console.Error.WriteLine("[stand-in] " + line);
            Console.Error.Flush();
        }
    }
}
