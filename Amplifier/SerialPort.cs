using System;
using System.Collections.Concurrent;
using Basiclibrary;

namespace 多级参数放大
{
    /// <summary>
    /// The link to the amplifier controller, shared by every window: the port, the frames sent to
    /// the device, the operation waiting for its reply and the texts of both languages. Inside
    /// this namespace the name wins over System.IO.Ports.SerialPort.
    /// </summary>
    public static class SerialPort
    {
        /// <summary>
        /// Codes of OPSPture that name no pending operation.
        /// </summary>
        public static class OP
        {
            public const int NOP = 28;
        }

        public static System.IO.Ports.SerialPort serialPort1 = new System.IO.Ports.SerialPort();
        /// <summary>
        /// The request whose reply is awaited; the reply handler reports it and sets it back to
        /// OP.NOP.
        /// </summary>
        public static int OPSPture = OP.NOP;
        /// <summary>
        /// Which settings window the device's unlock reply opens (1 to 6).
        /// </summary>
        public static int FormSwitch = 0;
        /// <summary>
        /// The MCU whose temperature pair the MCU panel shows (0 to 2).
        /// </summary>
        public static int TC = 0;
        /// <summary>
        /// Row of Language_Set_Form1: 0 Chinese, 1 English.
        /// </summary>
        public static int Language = 0;
        public static string[] GeneralParameters = new string[] { "", "" };
        public static string password = "";
        /// <summary>
        /// Frames waiting to be sent, with their check bytes filled.
        /// </summary>
        public static ConcurrentQueue<byte[]> Ch_Ml_Fs = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// The current in amperes last sent; -1 once timer1 has switched the stages against it.
        /// </summary>
        public static float P0_data = -1;
        /// <summary>
        /// Current limits of stages 1 to 3 in amperes, from the drive reply.
        /// </summary>
        public static float P1_data = 0;
        public static float P2_data = 0;
        public static float P3_data = 0;
        public static int P1 = 0;
        /// <summary>
        /// The start flag of the general reply; 0 allows emission to start.
        /// </summary>
        public static byte MYbyte29 = 0;
        public static DataProcessing MYini = new DataProcessing();

        /// <summary>
        /// General query.
        /// </summary>
        public static byte[] MYbyte0 = new byte[] { 0x50, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x0D, 0x0A };
        /// <summary>
        /// Holds the stage-enable bits of the last status reply at [5]; not sent.
        /// </summary>
        public static byte[] MYbyte6 = Frame(0x00, 1);
        /// <summary>
        /// General parameters: configuration text [5..19], serial number [21..28], [29], [31].
        /// </summary>
        public static byte[] MYbyte12 = Frame(0x10, 27);
        public static byte[] MYbyte13 = Frame(0x13, 1);
        /// <summary>
        /// Password, eight ASCII characters at [5..12].
        /// </summary>
        public static byte[] MYbyte16 = Frame(0x0C, 8);
        /// <summary>
        /// Drive parameters of stages 1 to 3, [7..13].
        /// </summary>
        public static byte[] MYbyte17 = Frame(0x31, 9);
        public static byte[] MYbyte18 = Frame(0x32, 9);
        public static byte[] MYbyte19 = Frame(0x33, 9);
        /// <summary>
        /// Parameters of PD 1 to 4, [6..24].
        /// </summary>
        public static byte[] MYbyte20 = Frame(0x20, 20);
        public static byte[] MYbyte21 = Frame(0x21, 20);
        public static byte[] MYbyte22 = Frame(0x22, 20);
        public static byte[] MYbyte23 = Frame(0x23, 20);
        /// <summary>
        /// Temperature parameters, [5..39].
        /// </summary>
        public static byte[] MYbyte24 = Frame(0x24, 35);
        /// <summary>
        /// Save to ROM.
        /// </summary>
        public static byte[] MYbyte27 = new byte[] { 0x50, 0x00, 0x00, 0x0E, 0x00, 0x0E, 0x0E, 0x0D, 0x0A };
        /// <summary>
        /// Set current: [6] mode, [7..8] current in hundredths of an ampere, [9..13] stage-1 drive
        /// bytes.
        /// </summary>
        public static byte[] MYbyte32 = Frame(0x34, 9);
        /// <summary>
        /// Power-level query.
        /// </summary>
        public static byte[] MYbyte33 = new byte[] { 0x50, 0x00, 0x00, 0x06, 0x00, 0x06, 0x06, 0x0D, 0x0A };
        /// <summary>
        /// Power percentages, [5..56].
        /// </summary>
        public static byte[] Mybyte38 = Frame(0x38, 52);

        /// <summary>
        /// An empty frame: header, command, payload length, room for the payload and the two
        /// check bytes, CR LF.
        /// </summary>
        private static byte[] Frame(byte command, int length)
        {
            byte[] frame = new byte[length + 9];
            frame[0] = 0x50;
            frame[3] = command;
            frame[4] = (byte)length;
            frame[length + 7] = 0x0D;
            frame[length + 8] = 0x0A;
            return frame;
        }

        /// <summary>
        /// Opens serialPort1 on its PortName and starts the link afresh. A port that cannot be
        /// opened stays closed.
        /// </summary>
        public static void Initialize()
        {
            OPSPture = OP.NOP;
            Ch_Ml_Fs = new ConcurrentQueue<byte[]>();
            try
            {
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The texts of the main window: row 0 Chinese, row 1 English.
        /// </summary>
        public static string[,] Language_Set_Form1 = new string[2, 88]
        {
            {
                "激光开关", "故障", "菜单", "PD报警", "泵浦",                                  // 0-4
                "语言", "关于", "激光控制", "电流(A)", "温度与光电",                            // 5-9
                "状态", "设置电流", "保护复位", "设置通用", "设置驱动",                          // 10-14
                "设置PD", "设置温度", "密码相关", "退出程序", "关于本程序",                       // 15-19
                "端口：", "", "设备：", "", "电流设置成功",                                    // 20-24
                "", "设置", "二级已开启", "", "三级已开启",                                    // 25-29
                "", "已达到设定电流", "密码修改成功", "通用参数读取成功", "保存成功",              // 30-34
                "参数恢复成功", "运行模式设置成功", "耦合模式设置成功", "内部耦合模式设置成功", "通用参数已恢复出厂设置", // 35-39
                "驱动参数已恢复出厂设置", "PD参数已恢复出厂设置", "温度参数已恢复出厂设置", "PD1报警 0x10", "PD2报警 0x10", // 40-44
                "PD3报警 0x10", "PD4报警 0x10", "PD1报警 0x20", "PD2报警 0x20", "PD3报警 0x20",   // 45-49
                "PD4报警 0x20", "PD1报警 0x40", "PD2报警 0x40", "PD3报警 0x40", "PD4报警 0x40",   // 50-54
                "温度参数读取成功", "温度1过低", "温度2过低", "温度3过低", "温度4过低",            // 55-59
                "报警 低字节位4", "报警 低字节位5", "报警 低字节位6", "报警 低字节位7", "温度1过高", // 60-64
                "温度2过高", "温度3过高", "温度4过高", "报警 高字节位4", "报警 高字节位5",          // 65-69
                "报警 高字节位6", "报警 高字节位7", "", "", "",                                // 70-74
                "", "通信中断，串口已关闭", "功率模式", "电流模式", "倍数：",                      // 75-79
                "功率等级设置", "电机", "电机控制", "光开关", "晶体工作时间：",                    // 80-84
                "工作点工作时间：", "重置晶体工作时间", "重置晶体工作点工作时间"                    // 85-87
            },
            {
                "Emission", "Fault", "Menu", "PD alarm", "Pump",                               // 0-4
                "Language", "About", "Laser control", "Current (A)", "Temperature and PD",     // 5-9
                "Status", "Set current", "Protection reset", "General settings", "Drive settings", // 10-14
                "PD settings", "Temperature settings", "Password", "Exit", "About this program", // 15-19
                "Port: ", "", "Device: ", "", "Current set successfully",                      // 20-24
                "", "Set", "Stage 2 on", "", "Stage 3 on",                                     // 25-29
                "", "Set current reached", "Password changed", "General parameters read", "Saved", // 30-34
                "Parameters restored", "Run mode set", "Coupling mode set", "Internal coupling mode set", "General parameters reset to factory", // 35-39
                "Drive parameters reset to factory", "PD parameters reset to factory", "Temperature parameters reset to factory", "PD1 alarm 0x10", "PD2 alarm 0x10", // 40-44
                "PD3 alarm 0x10", "PD4 alarm 0x10", "PD1 alarm 0x20", "PD2 alarm 0x20", "PD3 alarm 0x20", // 45-49
                "PD4 alarm 0x20", "PD1 alarm 0x40", "PD2 alarm 0x40", "PD3 alarm 0x40", "PD4 alarm 0x40", // 50-54
                "Temperature parameters read", "Temperature 1 low", "Temperature 2 low", "Temperature 3 low", "Temperature 4 low", // 55-59
                "Alarm low byte bit 4", "Alarm low byte bit 5", "Alarm low byte bit 6", "Alarm low byte bit 7", "Temperature 1 high", // 60-64
                "Temperature 2 high", "Temperature 3 high", "Temperature 4 high", "Alarm high byte bit 4", "Alarm high byte bit 5", // 65-69
                "Alarm high byte bit 6", "Alarm high byte bit 7", "", "", "",                  // 70-74
                "", "Link lost, port closed", "Power mode", "Current mode", "Multiplier: ",    // 75-79
                "Power level settings", "Motor", "Motor control", "Optical switch", "Crystal time: ", // 80-84
                "Working point time: ", "Reset crystal working time", "Reset crystal working point time" // 85-87
            }
        };
    }
}
