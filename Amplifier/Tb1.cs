/*
 * Holds the state of the main amplifier form: per-board read flags, receive buffer and queue,
 * error counters, seed-presence flags, child-form references and the designer's control fields,
 * plus the constructor and a few small handlers. Construction runs the field initializers first,
 * so the static directoryPath_PDTB1 must already be set, or Path.Combine throws on a null path.
 * After that, InitializeComponent builds the controls and three data files are emptied. reset()
 * puts most communication, timing and error-count state back to its starting values and leaves
 * Buffer, DataQue and the child forms as they are. The seed-presence flags and port name are
 * static, so every Tb1 instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using System.IO;
using System.IO.Ports;
using System.Data.SQLite;
using System.Media;
using System.Resources;
using Thorlabs.TLPM_32.Interop;
using System.Windows.Forms.DataVisualization.Charting;
using NLog;

namespace 多级参数放大
{
    public partial class Tb1 : Form
    {
        /// <summary>
        /// Public so code outside the form can read or set it; nothing in this part uses it.
        /// </summary>
        public string NoteText;
        #region 全局变量定义
        #region 系统变量
        #region 系统参数变量
        /// <summary>
        /// 系统参数发送数据缓冲区
        /// </summary>
        private byte[] BinaryData = null;
        /// <summary>
        /// 保存系统参数数据循环计数器
        /// </summary>
        private int System_Value_Count = 0;
        /// <summary>
        /// 模拟驱动：系统参数数组
        /// </summary>
        private byte[] System_Value = new byte[46];
        /// <summary>
        /// 定时保存数据时间间隔
        /// </summary>
        private int Temp_Save_Time = 0;
        #endregion
        /// <summary>
        /// Public mode and switch flags that other forms can read or set; this part never assigns
        /// them.
        /// </summary>
        public int PowerMode_Flag;
        /// <summary>
        /// 1 while the last status reply showed stage 1 on.
        /// </summary>
        public int Enable_flag;
        /// <summary>
        /// Set when the configuration chooses power mode.
        /// </summary>
        public bool TrackBar_flag;
        public int opticalSwitch_Flag;
        /// <summary>
        /// Separate references to child windows and helper objects, one field each, so every window
        /// keeps its own instance while the form is alive.
        /// </summary>
        private Seed.Fiber_DFB DFB1;
        private Seed.Fiber_DFB DFB2;
        private Seed.Fiber_DFB DFB3;
        private Seed.Fiber_DFB sm;
        private TempTwo temptwo;
        private TempOne tempone;
        private TCB_NE_AH tcb_ne_ah;
        private FOFT foft;
        private PDC pdc;
        private PulsePicker pulseForm;
        private Temp_Mcu temp_Mcu;
        private PowerLevel powerLevel;
        private byte currenbut;
        /// <summary>
        /// Static, so one port name is shared by all Tb1 instances and can be read without a form
        /// reference.
        /// </summary>
        public static string newPortName;
        /// <summary>
        /// Public power settings that other code reads and writes; this part gives them no starting
        /// values beyond the defaults.
        /// </summary>
        public int PowerSet_Flag;
        public int PowerSet2_Flag;
        public int MaxPower;
        public double Power1;
        public int PowerRatio;
        public Form4 Form4A;
        #region DFB参数变量
        /// <summary>
        /// DFB循环计数器
        /// </summary>
        private int Drive_Value_Count = 0;
        /// <summary>
        /// 驱动种子源参数数组
        /// </summary>
        private byte[] Drive_Value = new byte[55];
        #endregion
        #region PD参数变量
        /// <summary>
        /// PD的循环变量
        /// </summary>
        private int PD_Value_Count = 0;
        /// <summary>
        /// 光电流检测值
        /// </summary>
        private byte[] PD_Value = new byte[93];
        /// <summary>
        /// Read-only lookup table in ascending order. C# has no octal literals, so entries written
        /// with a leading zero, such as 0152, are plain decimal (152).
        /// </summary>
        private readonly short[] current_pd = new short[]{10, 15, 20, 27, 33, 41, 47, 55, 62, 68, 75, 82, 89, 96, 104, 110, 117, 124, 131, 138, 145, 
0152, 159, 166, 174, 180, 186, 194, 200, 207, 214, 221, 229, 235, 242, 249, 255, 263, 270, 277, 284, 291, 298, 305, 313, 319, 327, 334, 
0341, 348, 355, 362, 369, 375, 382, 389, 397, 403, 411, 418, 425, 431, 439, 446, 453, 460, 467, 473, 481, 487, 495, 503, 510, 517, 524, 
0530, 537, 545, 551, 559, 565, 571, 579, 586, 594, 600, 607, 614, 621, 628, 635, 642, 650, 657, 664};
        #endregion

        /// <summary>
        /// Puts session state back to the same values the field initializers give, so a new
        /// connection does not inherit flags, counters or partial config text. PowerLevelRead,
        /// Buffer and DataQue are not touched here.
        /// </summary>
        private void reset()
        { 
         // These three fields are static, so clearing them here clears them for every Tb1
         // instance.
         Seed1_exist=0;
         Seed2_exist=0;
         Seed3_exist=0;
         OpenData=0;
         Ch_Dk_Jc=false;
         Cpu_Time=0;
         Cpu_Flag=0;
         Cpu_Hours=0;
         Cpu_Minutes=0;
         Cpu_Write=false;
         Prec_Seed=0;
         ReadConfig=0;
         SaveCurrent=0;
         DriveRead=false;
         SystemRead=false;
         PDRead=false;
         TempRead=false;
         DataReceiving=false;
         ReadConfigData="";
         Power=0;
         Send_Switch=0;
         // Assigns a new array instead of overwriting the old one, so any code still holding the
         // previous array keeps its contents.
         MYbyte33 = new byte[] { 0x50, 0x00, 0x00, 0x47, 0x01, 0x00, 0x00, 0x00, 0x0D, 0x0A };
         // New arrays start at zero, which sets every PD and status error count back to 0 in one
         // step.
         PdError = new int[4, 3];
         TempError = new int[4, 2];
        }
        #endregion
        #region 数据来源变量
        #region 数据来源变量
        /// <summary>
        /// 收发数据源头1
        /// </summary>
        private int OpenData = 0;
        #endregion
        #endregion
        #region 读取int类型的数据变量
        /// <summary>
        /// 串口读取
        /// </summary>
        private List<byte> Buffer = new List<byte>(4096);
        /// <summary>
        /// 对话框开关标志
        /// </summary>
        private bool Ch_Dk_Jc = false;
        /// <summary>
        /// 驱动板路
        /// </summary>
        public bool DriveRead = false;
        /// <summary>
        /// 判断系统版路
        /// </summary>
        private bool SystemRead = false;
        /// <summary>
        /// 判断PD版路
        /// </summary>
        private bool PDRead = false;
        /// <summary>
        /// 判断温度版路
        /// </summary>
        private bool TempRead = false;
        /// <summary>
        /// 正在传输
        /// </summary>
        private bool DataReceiving = false;
        /// <summary>
        /// Not cleared by reset(), so its value carries over from one session to the next.
        /// </summary>
        private bool PowerLevelRead = false;
        /// <summary>
        /// PD错误计数
        /// </summary>
        private int[,] PdError = new int[4,3];
        /// <summary>
        /// 数据队列
        /// </summary>
        private Queue<byte[]> DataQue = new Queue<byte[]>();
        /// <summary>
        /// 状态组错误计数
        /// </summary>
        private int[,] TempError = new int[4,2];
        /// <summary>
        /// Clock and timing counters that reset() sets back to zero or false.
        /// </summary>
        private int Cpu_Time = 0;
        private int Cpu_Flag = 0;
        private int Cpu_Hours = 0;
        private int Cpu_Minutes = 0;
        private bool Cpu_Write = false;
        private int Prec_Seed = 0;
        private int ReadConfig = 0;
        private double SaveCurrent = 0;
        #endregion
        #region 读取string类型的数据变量
        /// <summary>
        /// Collects configuration text. reset() empties it so a new read does not append to old
        /// data.
        /// </summary>
        private string ReadConfigData = "";
        #endregion
        #region 读取byte类型的数据变量
        /// <summary>
        /// 上次功率发送的数值
        /// </summary>
        private byte[] MYbyte33 = new byte[] { 0x50, 0x00, 0x00, 0x47, 0x01, 0x00, 0x00, 0x00, 0x0D, 0x0A };
        #endregion
        #region 数据库连接字符串
        /// <summary>
        /// Each form instance creates its own DatabaseManager while its fields are initialised,
        /// before the constructor body runs.
        /// </summary>
        private DatabaseManager dbManager = new DatabaseManager();
        #endregion
        #region 通用发送包头
        /// <summary>
        /// 通用发送包头
        /// </summary>
        private byte[] Send_Data_x = new byte[] { 0x50, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x0D, 0x0A };
        #endregion
        #region 自动加载设备参数
        /// <summary>
        /// 自动加载设备参数
        /// </summary>
        private bool canLoadDeviceInfo = true;
        #endregion
        /// <summary>
        /// Starts true. Nothing in this part sets or reads it again.
        /// </summary>
        private bool error1 = true;
        /// <summary>
        /// 给定一个基础目录路径
        /// </summary>
        public static string directoryPath_PDTB1;

        // 构建文件路径
        public string filePath_Tmp1 = Path.Combine(directoryPath_PDTB1, "Tmp1.dat");
        /// <summary>
        /// These paths are built from the static directory while the instance is being constructed.
        /// Changing directoryPath_PDTB1 later does not update them.
        /// </summary>
        public string filePath_PDTB3 = Path.Combine(directoryPath_PDTB1, "PDtb3.dat");
        public string filePath_PDTB5 = Path.Combine(directoryPath_PDTB1, "PDtb5.dat");
        public  string filePath_RH = Path.Combine(directoryPath_PDTB1, "RH.dat");
        /// <summary>
        /// Reset to 0 and 0 by reset().
        /// </summary>
        private byte Power = 0;
        private int Send_Switch = 0;
        public static int Seed1_exist;
        public static int Seed2_exist;
        public static int Seed3_exist;
        /// <summary>
        /// Subscribers attach handlers here. This part never raises the event.
        /// </summary>
        public event EventHandler UpdateDeviceInfo;
        /// <summary>
        /// The label the user gives a device, kept per serial number in deviceInfo.txt.
        /// </summary>
        public class DeviceInfo
        {
            public string SerialNumber { get; set; }
            public string Text { get; set; }
        }
        #endregion
        #region 判断数输错误关闭复位
        /// <summary>
        /// If button3 shows image index 3, this calls PerformClick on it, which runs the same Click
        /// handler a user click would. In any other state it does nothing.
        /// </summary>
        private void ErrorCloseEnable()
        {
            if (button3.ImageIndex == 3)
            {
                button3.PerformClick();
            }
        }
        #endregion
        /// <summary>
        /// InitializeComponent has to run first so the controls exist. File.WriteAllText with an
        /// empty string creates each file if it is missing and otherwise cuts it to zero length.
        /// Tmp1.dat is not cleared here.
        /// </summary>
        public Tb1()
        {
            InitializeComponent();
            File.WriteAllText(filePath_PDTB3, string.Empty);
            File.WriteAllText(filePath_PDTB5, string.Empty);
            File.WriteAllText(filePath_RH, string.Empty);
        }

        /// <summary>
        /// Copies the bar's value into textBox1 on every change, so the text box always shows the
        /// current value.
        /// </summary>
        private void interactiveProgressBar1_ValueChanged(object sender, EventArgs e)
        {
            textBox1.Text = interactiveProgressBar1.Value.ToString();
        }

        /// <summary>
        /// Empty handler: clicking a menu-strip item does nothing here beyond the item's own
        /// handlers.
        /// </summary>
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {


        }

        /// <summary>
        /// 判断是否可以自动发送指令
        /// </summary>
        public bool AutoSend { get; set; }

        #region 窗体控件
        /// <summary>
        /// Designer container for components that need disposing. It stays null until the designer
        /// code assigns it.
        /// </summary>
        private IContainer components = null;
        private StatusStrip statusStrip1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label3;
        private GroupBox groupBox3;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Button button3;
        /// <summary>
        /// Forms timers raise Tick on the UI thread, so their handlers can update controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Button button2;
        private ToolStripStatusLabel Tbb2;
        private ImageList imageList1;
        private ToolStripMenuItem 菜单ToolStripMenuItem;
        private ToolStripMenuItem 保护复位ToolStripMenuItem;
        private ToolStripMenuItem 设置通用ToolStripMenuItem;
        private ToolStripMenuItem 设置驱动ToolStripMenuItem;
        private ToolStripMenuItem 设置PDToolStripMenuItem;
        private ToolStripMenuItem 设置温度ToolStripMenuItem;
        private ToolStripMenuItem 密码相关ToolStripMenuItem;
        private ToolStripMenuItem 退出程序ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private RichTextBox Rtbox;
        private Panel panel1;
        /// <summary>
        /// The worker's DoWork runs off the UI thread, so controls cannot be touched directly from
        /// that handler.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem 上海频准激光ToolStripMenuItem;
        private ToolStripStatusLabel TLabel1;
        private TextBox Tbb4;
        private Label PdTb1;
        private Label PdTb4;
        private Label PdTb3;
        private Label PdTb2;
        private Label Atb3;
        private Label ATb2;
        private Label ATb1;
        private Label TTb4;
        private Label TTb3;
        private Label TTb2;
        private Label TTb1;
        private ShapeContainer shapeContainer2;
        private OvalShape ovalShape4;
        private OvalShape ovalShape1;
        private OvalShape ovalShape3;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private OvalShape ovalShape7;
        private OvalShape ovalShape6;
        private OvalShape ovalShape5;
        private Label label19;
        private Label label18;
        private Label label17;
        private OvalShape ovalShape2;
        private System.Windows.Forms.Timer timer2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 简体中文ToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private Panel panel2;
        private Button Bt1;
        private TextBox Tb7;
        private TextBox Tb6;
        private TextBox Tb5;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem pM100DToolStripMenuItem;
        private ToolStripMenuItem nOVAIIToolStripMenuItem;
        private Button Bt2;
        private Label label2;
        private Label PdTb5;
        private ToolStripMenuItem powerMaxToolStripMenuItem;
        private Label label21;
        private Label label20;
        private Label label12;
        private System.Windows.Forms.Timer timer_Cpu;
        private ToolStripStatusLabel Tlab1;
        private ToolStripComboBox toolStripComboBox1;
        private ShapeContainer shapeContainer1;
        private OvalShape ovalShape8;
        private ToolStripMenuItem waveToolStripMenuItem;
        private ToolStripMenuItem precDFBToolStripMenuItem;
        private ToolStripMenuItem fiberDFBToolStripMenuItem;
        private GroupBox groupBox6;
        private Button button1;
        private Label Tx_Seed_3;
        private Label Tx_Seed_1;
        private NumericUpDown numericUpDown1;
        private Label Tx_Seed_2;
        private GroupBox groupBox7;
        private Button button5;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown2;
        private Button button4;
        private Label label4;
        private Label label22;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripMenuItem daldaDorToolStripMenuItem;
        private ToolStripMenuItem 统计ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem powerLevelConfigToolStripMenuItem;
        private Button button7;
        private Button button8;
        private TextBox textBox2;
        private Label label25;
        private Label label_Ratio;
        private TextBox textBox1;
        /// <summary>
        /// Custom control whose ValueChanged event drives interactiveProgressBar1_ValueChanged.
        /// </summary>
        private InteractiveProgressBar interactiveProgressBar1;
        private Button button6;
        private Label label23;
        private Label label_RH;
        private ToolStripMenuItem 电机ToolStripMenuItem;
        private ToolStripMenuItem 电机控制ToolStripMenuItem;
        private StatusStrip statusStrip2;
        private ToolStripMenuItem LaserPoint_6kw;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem 重置晶体工作点工作时间ToolStripMenuItem;
        private ToolStripMenuItem 重置晶体工作时间ToolStripMenuItem;
        private GroupBox groupBox8;
        private Label label1;
        /// <summary>
        /// Custom indicator control, declared here like the other designer-managed fields.
        /// </summary>
        private BatteryIndicator batteryIndicator1;
        private Label label_Power;
        #endregion
    }
}
