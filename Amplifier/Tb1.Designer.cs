namespace 多级参数放大
{
    partial class Tb1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.菜单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保护复位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置通用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置驱动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置PDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置温度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.密码相关ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.简体中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pM100DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nOVAIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerMaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.precDFBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiberDFBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daldaDorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.powerLevelConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电机控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LaserPoint_6kw = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上海频准激光ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置晶体工作时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置晶体工作点工作时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Tbb2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Tlab1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.ovalShape1 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape2 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape3 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape4 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape5 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape6 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShape7 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ATb1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ATb2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Atb3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TTb1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TTb2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TTb3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TTb4 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label_RH = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.PdTb1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.PdTb2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.PdTb3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.PdTb4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PdTb5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Tbb4 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.Bt1 = new System.Windows.Forms.Button();
            this.Bt2 = new System.Windows.Forms.Button();
            this.Tb5 = new System.Windows.Forms.TextBox();
            this.Tb6 = new System.Windows.Forms.TextBox();
            this.Tb7 = new System.Windows.Forms.TextBox();
            this.interactiveProgressBar1 = new 多级参数放大.InteractiveProgressBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_Ratio = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.batteryIndicator1 = new 多级参数放大.BatteryIndicator();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ovalShape8 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Power = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Tx_Seed_1 = new System.Windows.Forms.Label();
            this.Tx_Seed_2 = new System.Windows.Forms.Label();
            this.Tx_Seed_3 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.button4 = new System.Windows.Forms.Button();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Rtbox = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer_Cpu = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.SuspendLayout();
            // 
            // 菜单ToolStripMenuItem
            // 
            this.菜单ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保护复位ToolStripMenuItem,
            this.设置通用ToolStripMenuItem,
            this.设置驱动ToolStripMenuItem,
            this.设置PDToolStripMenuItem,
            this.设置温度ToolStripMenuItem,
            this.密码相关ToolStripMenuItem,
            this.退出程序ToolStripMenuItem});
            this.菜单ToolStripMenuItem.Name = "菜单ToolStripMenuItem";
            this.菜单ToolStripMenuItem.Text = "菜单";
            // 
            // 保护复位ToolStripMenuItem
            // 
            this.保护复位ToolStripMenuItem.Name = "保护复位ToolStripMenuItem";
            this.保护复位ToolStripMenuItem.Text = "保护复位";
            // 
            // 设置通用ToolStripMenuItem
            // 
            this.设置通用ToolStripMenuItem.Name = "设置通用ToolStripMenuItem";
            this.设置通用ToolStripMenuItem.Text = "设置通用";
            this.设置通用ToolStripMenuItem.Click += new System.EventHandler(this.设置通用ToolStripMenuItem_Click);
            // 
            // 设置驱动ToolStripMenuItem
            // 
            this.设置驱动ToolStripMenuItem.Name = "设置驱动ToolStripMenuItem";
            this.设置驱动ToolStripMenuItem.Text = "设置驱动";
            this.设置驱动ToolStripMenuItem.Click += new System.EventHandler(this.设置驱动ToolStripMenuItem_Click);
            // 
            // 设置PDToolStripMenuItem
            // 
            this.设置PDToolStripMenuItem.Name = "设置PDToolStripMenuItem";
            this.设置PDToolStripMenuItem.Text = "设置PD";
            this.设置PDToolStripMenuItem.Click += new System.EventHandler(this.设置PDToolStripMenuItem_Click);
            // 
            // 设置温度ToolStripMenuItem
            // 
            this.设置温度ToolStripMenuItem.Name = "设置温度ToolStripMenuItem";
            this.设置温度ToolStripMenuItem.Text = "设置温度";
            this.设置温度ToolStripMenuItem.Click += new System.EventHandler(this.设置温度ToolStripMenuItem_Click);
            // 
            // 密码相关ToolStripMenuItem
            // 
            this.密码相关ToolStripMenuItem.Name = "密码相关ToolStripMenuItem";
            this.密码相关ToolStripMenuItem.Text = "密码相关";
            this.密码相关ToolStripMenuItem.Click += new System.EventHandler(this.密码相关ToolStripMenuItem_Click);
            // 
            // 退出程序ToolStripMenuItem
            // 
            this.退出程序ToolStripMenuItem.Name = "退出程序ToolStripMenuItem";
            this.退出程序ToolStripMenuItem.Text = "退出程序";
            this.退出程序ToolStripMenuItem.Click += new System.EventHandler(this.button11_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.简体中文ToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "语言";
            // 
            // 简体中文ToolStripMenuItem
            // 
            this.简体中文ToolStripMenuItem.Name = "简体中文ToolStripMenuItem";
            this.简体中文ToolStripMenuItem.Text = "简体中文";
            this.简体中文ToolStripMenuItem.Click += new System.EventHandler(this.简体中文ToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pM100DToolStripMenuItem,
            this.nOVAIIToolStripMenuItem,
            this.powerMaxToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "功率计";
            this.toolStripMenuItem2.Visible = false;
            // 
            // pM100DToolStripMenuItem
            // 
            this.pM100DToolStripMenuItem.Name = "pM100DToolStripMenuItem";
            this.pM100DToolStripMenuItem.Text = "PM100D";
            // 
            // nOVAIIToolStripMenuItem
            // 
            this.nOVAIIToolStripMenuItem.Name = "nOVAIIToolStripMenuItem";
            this.nOVAIIToolStripMenuItem.Text = "NOVAII";
            // 
            // powerMaxToolStripMenuItem
            // 
            this.powerMaxToolStripMenuItem.Name = "powerMaxToolStripMenuItem";
            this.powerMaxToolStripMenuItem.Text = "PowerMax";
            // 
            // waveToolStripMenuItem
            // 
            this.waveToolStripMenuItem.Name = "waveToolStripMenuItem";
            this.waveToolStripMenuItem.Text = "波长";
            this.waveToolStripMenuItem.Click += new System.EventHandler(this.waveToolStripMenuItem_Click);
            // 
            // precDFBToolStripMenuItem
            // 
            this.precDFBToolStripMenuItem.Name = "precDFBToolStripMenuItem";
            this.precDFBToolStripMenuItem.Text = "精密DFB";
            this.precDFBToolStripMenuItem.Click += new System.EventHandler(this.precDFBToolStripMenuItem_Click);
            // 
            // fiberDFBToolStripMenuItem
            // 
            this.fiberDFBToolStripMenuItem.Name = "fiberDFBToolStripMenuItem";
            this.fiberDFBToolStripMenuItem.Text = "光纤DFB";
            this.fiberDFBToolStripMenuItem.Click += new System.EventHandler(this.fiberDFBToolStripMenuItem_Click);
            // 
            // daldaDorToolStripMenuItem
            // 
            this.daldaDorToolStripMenuItem.Name = "daldaDorToolStripMenuItem";
            this.daldaDorToolStripMenuItem.Text = "DaldaDor";
            // 
            // 统计ToolStripMenuItem
            // 
            this.统计ToolStripMenuItem.Name = "统计ToolStripMenuItem";
            this.统计ToolStripMenuItem.Text = "统计";
            this.统计ToolStripMenuItem.Click += new System.EventHandler(this.统计ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Gentec";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // powerLevelConfigToolStripMenuItem
            // 
            this.powerLevelConfigToolStripMenuItem.Name = "powerLevelConfigToolStripMenuItem";
            this.powerLevelConfigToolStripMenuItem.Text = "功率等级";
            this.powerLevelConfigToolStripMenuItem.Click += new System.EventHandler(this.powerLevelConfigToolStripMenuItem_Click);
            // 
            // 电机ToolStripMenuItem
            // 
            this.电机ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.电机控制ToolStripMenuItem});
            this.电机ToolStripMenuItem.Name = "电机ToolStripMenuItem";
            this.电机ToolStripMenuItem.Text = "电机";
            this.电机ToolStripMenuItem.Visible = false;
            // 
            // 电机控制ToolStripMenuItem
            // 
            this.电机控制ToolStripMenuItem.Name = "电机控制ToolStripMenuItem";
            this.电机控制ToolStripMenuItem.Text = "电机控制";
            this.电机控制ToolStripMenuItem.Click += new System.EventHandler(this.电机控制ToolStripMenuItem_Click);
            // 
            // LaserPoint_6kw
            // 
            this.LaserPoint_6kw.Name = "LaserPoint_6kw";
            this.LaserPoint_6kw.Text = "6kW";
            this.LaserPoint_6kw.Click += new System.EventHandler(this.LaserPoint_6kw_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上海频准激光ToolStripMenuItem});
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // 上海频准激光ToolStripMenuItem
            // 
            this.上海频准激光ToolStripMenuItem.Name = "上海频准激光ToolStripMenuItem";
            this.上海频准激光ToolStripMenuItem.Text = "关于本程序";
            // 
            // 重置晶体工作时间ToolStripMenuItem
            // 
            this.重置晶体工作时间ToolStripMenuItem.Name = "重置晶体工作时间ToolStripMenuItem";
            this.重置晶体工作时间ToolStripMenuItem.Text = "重置晶体工作时间";
            this.重置晶体工作时间ToolStripMenuItem.Click += new System.EventHandler(this.重置晶体工作时间ToolStripMenuItem_Click);
            // 
            // 重置晶体工作点工作时间ToolStripMenuItem
            // 
            this.重置晶体工作点工作时间ToolStripMenuItem.Name = "重置晶体工作点工作时间ToolStripMenuItem";
            this.重置晶体工作点工作时间ToolStripMenuItem.Text = "重置晶体工作点工作时间";
            this.重置晶体工作点工作时间ToolStripMenuItem.Click += new System.EventHandler(this.重置晶体工作点工作时间ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.菜单ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.waveToolStripMenuItem,
            this.precDFBToolStripMenuItem,
            this.fiberDFBToolStripMenuItem,
            this.daldaDorToolStripMenuItem,
            this.统计ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.powerLevelConfigToolStripMenuItem,
            this.电机ToolStripMenuItem,
            this.LaserPoint_6kw,
            this.关于ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(672, 28);
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // TLabel1
            // 
            this.TLabel1.Name = "TLabel1";
            this.TLabel1.Text = "端口：";
            // 
            // Tbb2
            // 
            this.Tbb2.Name = "Tbb2";
            this.Tbb2.Text = "设备：";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "COM";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(150, 27);
            this.toolStripTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyDown);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1});
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Text = "未备注";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "MCU1",
            "MCU2",
            "MCU3"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(80, 27);
            this.toolStripComboBox1.Visible = false;
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged_1);
            this.toolStripComboBox1.Click += new System.EventHandler(this.toolStripComboBox1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TLabel1,
            this.Tbb2,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.toolStripComboBox1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 553);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(672, 25);
            // 
            // Tlab1
            // 
            this.Tlab1.Name = "Tlab1";
            this.Tlab1.Text = "倍数：";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "晶体工作时间：";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "工作点工作时间：";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.重置晶体工作时间ToolStripMenuItem,
            this.重置晶体工作点工作时间ToolStripMenuItem});
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Text = "重置";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tlab1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.toolStripSplitButton1});
            this.statusStrip2.Location = new System.Drawing.Point(0, 528);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(672, 25);
            this.statusStrip2.Visible = false;
            // 
            // ovalShape1
            // 
            this.ovalShape1.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape1.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape1.Location = new System.Drawing.Point(5, 4);
            this.ovalShape1.Name = "ovalShape1";
            this.ovalShape1.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape2
            // 
            this.ovalShape2.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape2.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape2.Location = new System.Drawing.Point(5, 29);
            this.ovalShape2.Name = "ovalShape2";
            this.ovalShape2.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape3
            // 
            this.ovalShape3.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape3.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape3.Location = new System.Drawing.Point(5, 54);
            this.ovalShape3.Name = "ovalShape3";
            this.ovalShape3.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape4
            // 
            this.ovalShape4.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape4.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape4.Location = new System.Drawing.Point(5, 79);
            this.ovalShape4.Name = "ovalShape4";
            this.ovalShape4.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape5
            // 
            this.ovalShape5.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape5.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape5.Location = new System.Drawing.Point(5, 104);
            this.ovalShape5.Name = "ovalShape5";
            this.ovalShape5.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape6
            // 
            this.ovalShape6.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape6.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape6.Location = new System.Drawing.Point(5, 129);
            this.ovalShape6.Name = "ovalShape6";
            this.ovalShape6.Size = new System.Drawing.Size(18, 18);
            // 
            // ovalShape7
            // 
            this.ovalShape7.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape7.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape7.Location = new System.Drawing.Point(5, 154);
            this.ovalShape7.Name = "ovalShape7";
            this.ovalShape7.Size = new System.Drawing.Size(18, 18);
            // 
            // shapeContainer2
            // 
            this.shapeContainer2.Location = new System.Drawing.Point(5, 18);
            this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.ovalShape1,
            this.ovalShape2,
            this.ovalShape3,
            this.ovalShape4,
            this.ovalShape5,
            this.ovalShape6,
            this.ovalShape7});
            this.shapeContainer2.Size = new System.Drawing.Size(30, 180);
            this.shapeContainer2.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 24);
            this.label13.Name = "label13";
            this.label13.Text = "故障";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(40, 49);
            this.label14.Name = "label14";
            this.label14.Text = "COM";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(40, 74);
            this.label15.Name = "label15";
            this.label15.Text = "PD报警";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(40, 99);
            this.label16.Name = "label16";
            this.label16.Text = "泵浦";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(40, 124);
            this.label17.Name = "label17";
            this.label17.Text = "P1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(40, 149);
            this.label18.Name = "label18";
            this.label18.Text = "P2";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(40, 174);
            this.label19.Name = "label19";
            this.label19.Text = "P3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.shapeContainer2);
            this.groupBox1.Location = new System.Drawing.Point(10, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 200);
            this.groupBox1.Text = "状态";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 33);
            this.label3.Name = "label3";
            this.label3.Text = "A1";
            // 
            // ATb1
            // 
            this.ATb1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ATb1.Location = new System.Drawing.Point(50, 30);
            this.ATb1.Name = "ATb1";
            this.ATb1.Size = new System.Drawing.Size(85, 24);
            this.ATb1.Text = "0";
            this.ATb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 83);
            this.label5.Name = "label5";
            this.label5.Text = "A2";
            // 
            // ATb2
            // 
            this.ATb2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ATb2.Location = new System.Drawing.Point(50, 80);
            this.ATb2.Name = "ATb2";
            this.ATb2.Size = new System.Drawing.Size(85, 24);
            this.ATb2.Text = "0";
            this.ATb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 133);
            this.label6.Name = "label6";
            this.label6.Text = "A3";
            // 
            // Atb3
            // 
            this.Atb3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Atb3.Location = new System.Drawing.Point(50, 130);
            this.Atb3.Name = "Atb3";
            this.Atb3.Size = new System.Drawing.Size(85, 24);
            this.Atb3.Text = "0";
            this.Atb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Atb3.Click += new System.EventHandler(this.Atb3_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Atb3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.ATb2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.ATb1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(195, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 200);
            this.groupBox2.Text = "电流(A)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 28);
            this.label7.Name = "label7";
            this.label7.Text = "T1";
            // 
            // TTb1
            // 
            this.TTb1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TTb1.Location = new System.Drawing.Point(50, 25);
            this.TTb1.Name = "TTb1";
            this.TTb1.Size = new System.Drawing.Size(85, 24);
            this.TTb1.Text = "0";
            this.TTb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 63);
            this.label8.Name = "label8";
            this.label8.Text = "T2";
            // 
            // TTb2
            // 
            this.TTb2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TTb2.Location = new System.Drawing.Point(50, 60);
            this.TTb2.Name = "TTb2";
            this.TTb2.Size = new System.Drawing.Size(85, 24);
            this.TTb2.Text = "0";
            this.TTb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 98);
            this.label9.Name = "label9";
            this.label9.Text = "T3";
            // 
            // TTb3
            // 
            this.TTb3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TTb3.Location = new System.Drawing.Point(50, 95);
            this.TTb3.Name = "TTb3";
            this.TTb3.Size = new System.Drawing.Size(85, 24);
            this.TTb3.Text = "0";
            this.TTb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 133);
            this.label10.Name = "label10";
            this.label10.Text = "T4";
            // 
            // TTb4
            // 
            this.TTb4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TTb4.Location = new System.Drawing.Point(50, 130);
            this.TTb4.Name = "TTb4";
            this.TTb4.Size = new System.Drawing.Size(85, 24);
            this.TTb4.Text = "0";
            this.TTb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 168);
            this.label23.Name = "label23";
            this.label23.Text = "RH%";
            // 
            // label_RH
            // 
            this.label_RH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_RH.Location = new System.Drawing.Point(50, 165);
            this.label_RH.Name = "label_RH";
            this.label_RH.Size = new System.Drawing.Size(85, 24);
            this.label_RH.Text = "0";
            this.label_RH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(155, 28);
            this.label11.Name = "label11";
            this.label11.Text = "PD1";
            // 
            // PdTb1
            // 
            this.PdTb1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PdTb1.Location = new System.Drawing.Point(205, 25);
            this.PdTb1.Name = "PdTb1";
            this.PdTb1.Size = new System.Drawing.Size(90, 24);
            this.PdTb1.Text = "0";
            this.PdTb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(155, 63);
            this.label12.Name = "label12";
            this.label12.Text = "PD2";
            // 
            // PdTb2
            // 
            this.PdTb2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PdTb2.Location = new System.Drawing.Point(205, 60);
            this.PdTb2.Name = "PdTb2";
            this.PdTb2.Size = new System.Drawing.Size(90, 24);
            this.PdTb2.Text = "0";
            this.PdTb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(155, 98);
            this.label20.Name = "label20";
            this.label20.Text = "PD3";
            // 
            // PdTb3
            // 
            this.PdTb3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PdTb3.Location = new System.Drawing.Point(205, 95);
            this.PdTb3.Name = "PdTb3";
            this.PdTb3.Size = new System.Drawing.Size(90, 24);
            this.PdTb3.Text = "0";
            this.PdTb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(155, 133);
            this.label21.Name = "label21";
            this.label21.Text = "PD4";
            // 
            // PdTb4
            // 
            this.PdTb4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PdTb4.Location = new System.Drawing.Point(205, 130);
            this.PdTb4.Name = "PdTb4";
            this.PdTb4.Size = new System.Drawing.Size(90, 24);
            this.PdTb4.Text = "0";
            this.PdTb4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 168);
            this.label2.Name = "label2";
            this.label2.Text = "PD5";
            // 
            // PdTb5
            // 
            this.PdTb5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PdTb5.Location = new System.Drawing.Point(205, 165);
            this.PdTb5.Name = "PdTb5";
            this.PdTb5.Size = new System.Drawing.Size(90, 24);
            this.PdTb5.Text = "0";
            this.PdTb5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PdTb5);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.PdTb4);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.PdTb3);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.PdTb2);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.PdTb1);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label_RH);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.TTb4);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.TTb3);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.TTb2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.TTb1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(350, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 200);
            this.groupBox3.Text = "温度与光电";
            // 
            // Tbb4
            // 
            this.Tbb4.Location = new System.Drawing.Point(10, 22);
            this.Tbb4.Name = "Tbb4";
            this.Tbb4.Size = new System.Drawing.Size(130, 25);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(10, 52);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 35);
            this.button2.Text = "设置电流";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.ImageIndex = 0;
            this.button3.ImageList = this.imageList1;
            this.button3.Location = new System.Drawing.Point(149, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(123, 68);
            this.button3.Text = "激光开关";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Bt1
            // 
            this.Bt1.ImageIndex = 0;
            this.Bt1.ImageList = this.imageList1;
            this.Bt1.Location = new System.Drawing.Point(170, 25);
            this.Bt1.Name = "Bt1";
            this.Bt1.Size = new System.Drawing.Size(100, 40);
            this.Bt1.Text = "功率模式";
            this.Bt1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Bt1.UseVisualStyleBackColor = true;
            this.Bt1.Visible = false;
            // 
            // Bt2
            // 
            this.Bt2.ImageIndex = 0;
            this.Bt2.ImageList = this.imageList1;
            this.Bt2.Location = new System.Drawing.Point(195, 15);
            this.Bt2.Name = "Bt2";
            this.Bt2.Size = new System.Drawing.Size(60, 40);
            this.Bt2.Text = "电流模式";
            this.Bt2.UseVisualStyleBackColor = true;
            this.Bt2.Visible = false;
            // 
            // Tb5
            // 
            this.Tb5.Location = new System.Drawing.Point(10, 20);
            this.Tb5.Name = "Tb5";
            this.Tb5.Size = new System.Drawing.Size(80, 25);
            this.Tb5.Visible = false;
            // 
            // Tb6
            // 
            this.Tb6.Location = new System.Drawing.Point(95, 20);
            this.Tb6.Name = "Tb6";
            this.Tb6.Size = new System.Drawing.Size(80, 25);
            this.Tb6.Visible = false;
            // 
            // Tb7
            // 
            this.Tb7.Location = new System.Drawing.Point(180, 20);
            this.Tb7.Name = "Tb7";
            this.Tb7.Size = new System.Drawing.Size(80, 25);
            this.Tb7.Visible = false;
            // 
            // interactiveProgressBar1
            // 
            this.interactiveProgressBar1.Location = new System.Drawing.Point(10, 90);
            this.interactiveProgressBar1.Maximum = 1000;
            this.interactiveProgressBar1.Minimum = 0;
            this.interactiveProgressBar1.Name = "interactiveProgressBar1";
            this.interactiveProgressBar1.Size = new System.Drawing.Size(150, 20);
            this.interactiveProgressBar1.ValueChanged += new System.EventHandler(this.interactiveProgressBar1_ValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(165, 88);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(55, 25);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label_Ratio
            // 
            this.label_Ratio.AutoSize = true;
            this.label_Ratio.Location = new System.Drawing.Point(225, 91);
            this.label_Ratio.Name = "label_Ratio";
            this.label_Ratio.Text = "0";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(10, 30);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(115, 25);
            this.textBox2.Visible = false;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged_1);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(145, 30);
            this.label25.Name = "label25";
            this.label25.Text = "W";
            this.label25.Visible = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(10, 60);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 35);
            this.button6.Text = "设置";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(130, 60);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(60, 35);
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Gray;
            this.button8.Location = new System.Drawing.Point(70, 60);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(60, 35);
            this.button8.Text = "光开关";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Visible = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // batteryIndicator1
            // 
            this.batteryIndicator1.Location = new System.Drawing.Point(10, 98);
            this.batteryIndicator1.Name = "batteryIndicator1";
            this.batteryIndicator1.Size = new System.Drawing.Size(90, 12);
            this.batteryIndicator1.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.batteryIndicator1);
            this.groupBox4.Controls.Add(this.button8);
            this.groupBox4.Controls.Add(this.button7);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Controls.Add(this.label_Ratio);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.interactiveProgressBar1);
            this.groupBox4.Controls.Add(this.Tb7);
            this.groupBox4.Controls.Add(this.Tb6);
            this.groupBox4.Controls.Add(this.Tb5);
            this.groupBox4.Controls.Add(this.Bt2);
            this.groupBox4.Controls.Add(this.Bt1);
            this.groupBox4.Controls.Add(this.button3);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.Tbb4);
            this.groupBox4.Location = new System.Drawing.Point(10, 232);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(280, 115);
            this.groupBox4.Text = "激光控制";
            // 
            // ovalShape8
            // 
            this.ovalShape8.FillColor = System.Drawing.Color.DimGray;
            this.ovalShape8.FillGradientColor = System.Drawing.Color.LightGray;
            this.ovalShape8.Location = new System.Drawing.Point(5, 5);
            this.ovalShape8.Name = "ovalShape8";
            this.ovalShape8.Size = new System.Drawing.Size(18, 18);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.ovalShape8});
            this.shapeContainer1.Size = new System.Drawing.Size(30, 30);
            this.shapeContainer1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.shapeContainer1);
            this.panel1.Location = new System.Drawing.Point(140, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(30, 30);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "输出功率(W)";
            // 
            // label_Power
            // 
            this.label_Power.AutoSize = true;
            this.label_Power.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.label_Power.Location = new System.Drawing.Point(10, 55);
            this.label_Power.Name = "label_Power";
            this.label_Power.Text = "0";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label_Power);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.panel1);
            this.groupBox8.Location = new System.Drawing.Point(295, 232);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(180, 115);
            // 
            // Tx_Seed_1
            // 
            this.Tx_Seed_1.AutoSize = true;
            this.Tx_Seed_1.Location = new System.Drawing.Point(10, 20);
            this.Tx_Seed_1.Name = "Tx_Seed_1";
            this.Tx_Seed_1.Text = "Seed 1";
            // 
            // Tx_Seed_2
            // 
            this.Tx_Seed_2.AutoSize = true;
            this.Tx_Seed_2.Location = new System.Drawing.Point(10, 40);
            this.Tx_Seed_2.Name = "Tx_Seed_2";
            this.Tx_Seed_2.Text = "Seed 2";
            // 
            // Tx_Seed_3
            // 
            this.Tx_Seed_3.AutoSize = true;
            this.Tx_Seed_3.Location = new System.Drawing.Point(10, 60);
            this.Tx_Seed_3.Name = "Tx_Seed_3";
            this.Tx_Seed_3.Text = "Seed 3";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(10, 82);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(90, 25);
            this.numericUpDown1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyUp);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(105, 80);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(65, 28);
            this.button1.Text = "设置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button1);
            this.groupBox6.Controls.Add(this.numericUpDown1);
            this.groupBox6.Controls.Add(this.Tx_Seed_3);
            this.groupBox6.Controls.Add(this.Tx_Seed_2);
            this.groupBox6.Controls.Add(this.Tx_Seed_1);
            this.groupBox6.Location = new System.Drawing.Point(480, 232);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(180, 115);
            this.groupBox6.Text = "DFB";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 20);
            this.label22.Name = "label22";
            this.label22.Text = "Current:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 40);
            this.label4.Name = "label4";
            this.label4.Text = "Temp:";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(10, 60);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(90, 25);
            this.numericUpDown2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown2_KeyUp);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(105, 58);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(65, 26);
            this.button4.Text = "设置";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(10, 87);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(90, 25);
            this.numericUpDown3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown3_KeyUp);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(105, 86);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(65, 26);
            this.button5.Text = "设置";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button5);
            this.groupBox7.Controls.Add(this.numericUpDown3);
            this.groupBox7.Controls.Add(this.button4);
            this.groupBox7.Controls.Add(this.numericUpDown2);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Location = new System.Drawing.Point(480, 232);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(180, 115);
            this.groupBox7.Text = "Seed";
            // 
            // Rtbox
            // 
            this.Rtbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rtbox.Name = "Rtbox";
            this.Rtbox.ReadOnly = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Rtbox);
            this.groupBox5.Location = new System.Drawing.Point(10, 350);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(649, 200);
            this.groupBox5.Text = "信息";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(680, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(630, 520);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The button art is missing: four blank placeholders (0 off, 3 on).
            this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 24));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 24));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 24));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(24, 24));
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 100;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer_Cpu
            // 
            this.timer_Cpu.Enabled = true;
            this.timer_Cpu.Interval = 1000;
            this.timer_Cpu.Tick += new System.EventHandler(this.timer_Cpu_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Tb1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(672, 578);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Tb1";
            this.Text = "多级参数放大";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
