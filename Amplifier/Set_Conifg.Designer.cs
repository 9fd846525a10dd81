namespace 多级参数放大
{
    partial class Set_Conifg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.RB52 = new System.Windows.Forms.RadioButton();
            this.rb51 = new System.Windows.Forms.RadioButton();
            this.Rb4 = new System.Windows.Forms.RadioButton();
            this.Rb5 = new System.Windows.Forms.RadioButton();
            this.Rb3 = new System.Windows.Forms.RadioButton();
            this.Rb2 = new System.Windows.Forms.RadioButton();
            this.Rb1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Cb8 = new System.Windows.Forms.CheckBox();
            this.Cb6 = new System.Windows.Forms.CheckBox();
            this.Cb3 = new System.Windows.Forms.CheckBox();
            this.Cb7 = new System.Windows.Forms.CheckBox();
            this.Cb5 = new System.Windows.Forms.CheckBox();
            this.Cb2 = new System.Windows.Forms.CheckBox();
            this.Cb1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Cb11 = new System.Windows.Forms.CheckBox();
            this.Cb10 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.Rb10 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.Rb9 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Rb8 = new System.Windows.Forms.RadioButton();
            this.Rb7 = new System.Windows.Forms.RadioButton();
            this.Rb6 = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBox_AutoSend = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.RB52);
            this.groupBox1.Controls.Add(this.rb51);
            this.groupBox1.Controls.Add(this.Rb4);
            this.groupBox1.Controls.Add(this.Rb5);
            this.groupBox1.Controls.Add(this.Rb3);
            this.groupBox1.Controls.Add(this.Rb2);
            this.groupBox1.Controls.Add(this.Rb1);
            this.groupBox1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(16, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(552, 155);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "温控配置";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(351, 98);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(162, 24);
            this.radioButton1.TabIndex = 8;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Pulse Picker";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged_1);
            // 
            // RB52
            // 
            this.RB52.AutoSize = true;
            this.RB52.Location = new System.Drawing.Point(236, 98);
            this.RB52.Margin = new System.Windows.Forms.Padding(4);
            this.RB52.Name = "RB52";
            this.RB52.Size = new System.Drawing.Size(93, 24);
            this.RB52.TabIndex = 7;
            this.RB52.TabStop = true;
            this.RB52.Text = "占空比";
            this.RB52.UseVisualStyleBackColor = true;
            this.RB52.CheckedChanged += new System.EventHandler(this.RB52_CheckedChanged);
            // 
            // rb51
            // 
            this.rb51.AutoSize = true;
            this.rb51.Location = new System.Drawing.Point(432, 48);
            this.rb51.Margin = new System.Windows.Forms.Padding(4);
            this.rb51.Name = "rb51";
            this.rb51.Size = new System.Drawing.Size(51, 24);
            this.rb51.TabIndex = 6;
            this.rb51.TabStop = true;
            this.rb51.Text = "无";
            this.rb51.UseVisualStyleBackColor = true;
            this.rb51.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // Rb4
            // 
            this.Rb4.AutoSize = true;
            this.Rb4.Location = new System.Drawing.Point(16, 98);
            this.Rb4.Margin = new System.Windows.Forms.Padding(4);
            this.Rb4.Name = "Rb4";
            this.Rb4.Size = new System.Drawing.Size(129, 24);
            this.Rb4.TabIndex = 5;
            this.Rb4.TabStop = true;
            this.Rb4.Text = "TCB-NE-AH";
            this.Rb4.UseVisualStyleBackColor = true;
            this.Rb4.CheckedChanged += new System.EventHandler(this.Rb4_CheckedChanged);
            // 
            // Rb5
            // 
            this.Rb5.AutoSize = true;
            this.Rb5.Location = new System.Drawing.Point(171, 98);
            this.Rb5.Margin = new System.Windows.Forms.Padding(4);
            this.Rb5.Name = "Rb5";
            this.Rb5.Size = new System.Drawing.Size(52, 24);
            this.Rb5.TabIndex = 4;
            this.Rb5.TabStop = true;
            this.Rb5.Text = "TF";
            this.Rb5.UseVisualStyleBackColor = true;
            this.Rb5.CheckedChanged += new System.EventHandler(this.Rb5_CheckedChanged);
            // 
            // Rb3
            // 
            this.Rb3.AutoSize = true;
            this.Rb3.Location = new System.Drawing.Point(293, 48);
            this.Rb3.Margin = new System.Windows.Forms.Padding(4);
            this.Rb3.Name = "Rb3";
            this.Rb3.Size = new System.Drawing.Size(118, 24);
            this.Rb3.TabIndex = 3;
            this.Rb3.TabStop = true;
            this.Rb3.Text = "TCM-M207";
            this.Rb3.UseVisualStyleBackColor = true;
            this.Rb3.CheckedChanged += new System.EventHandler(this.Rb3_CheckedChanged);
            // 
            // Rb2
            // 
            this.Rb2.AutoSize = true;
            this.Rb2.Location = new System.Drawing.Point(171, 48);
            this.Rb2.Margin = new System.Windows.Forms.Padding(4);
            this.Rb2.Name = "Rb2";
            this.Rb2.Size = new System.Drawing.Size(72, 24);
            this.Rb2.TabIndex = 2;
            this.Rb2.TabStop = true;
            this.Rb2.Text = "温控";
            this.Rb2.UseVisualStyleBackColor = true;
            this.Rb2.CheckedChanged += new System.EventHandler(this.Rb2_CheckedChanged);
            // 
            // Rb1
            // 
            this.Rb1.AutoSize = true;
            this.Rb1.Location = new System.Drawing.Point(16, 48);
            this.Rb1.Margin = new System.Windows.Forms.Padding(4);
            this.Rb1.Name = "Rb1";
            this.Rb1.Size = new System.Drawing.Size(118, 24);
            this.Rb1.TabIndex = 1;
            this.Rb1.TabStop = true;
            this.Rb1.Text = "TCM-M115";
            this.Rb1.UseVisualStyleBackColor = true;
            this.Rb1.CheckedChanged += new System.EventHandler(this.Rb1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.Cb8);
            this.groupBox2.Controls.Add(this.Cb6);
            this.groupBox2.Controls.Add(this.Cb3);
            this.groupBox2.Controls.Add(this.Cb7);
            this.groupBox2.Controls.Add(this.Cb5);
            this.groupBox2.Controls.Add(this.Cb2);
            this.groupBox2.Controls.Add(this.Cb1);
            this.groupBox2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(16, 178);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(592, 179);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "系统配置";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(416, 86);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 24);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "英文版";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // Cb8
            // 
            this.Cb8.AutoSize = true;
            this.Cb8.Location = new System.Drawing.Point(416, 54);
            this.Cb8.Margin = new System.Windows.Forms.Padding(4);
            this.Cb8.Name = "Cb8";
            this.Cb8.Size = new System.Drawing.Size(157, 24);
            this.Cb8.TabIndex = 7;
            this.Cb8.Text = "开启设置密码";
            this.Cb8.UseVisualStyleBackColor = true;
            this.Cb8.CheckedChanged += new System.EventHandler(this.Cb8_CheckedChanged);
            // 
            // Cb6
            // 
            this.Cb6.AutoSize = true;
            this.Cb6.Location = new System.Drawing.Point(236, 119);
            this.Cb6.Margin = new System.Windows.Forms.Padding(4);
            this.Cb6.Name = "Cb6";
            this.Cb6.Size = new System.Drawing.Size(157, 24);
            this.Cb6.TabIndex = 6;
            this.Cb6.Text = "开启设置温度";
            this.Cb6.UseVisualStyleBackColor = true;
            this.Cb6.CheckedChanged += new System.EventHandler(this.Cb6_CheckedChanged);
            // 
            // Cb3
            // 
            this.Cb3.AutoSize = true;
            this.Cb3.Location = new System.Drawing.Point(39, 119);
            this.Cb3.Margin = new System.Windows.Forms.Padding(4);
            this.Cb3.Name = "Cb3";
            this.Cb3.Size = new System.Drawing.Size(137, 24);
            this.Cb3.TabIndex = 5;
            this.Cb3.Text = "开启设置PD";
            this.Cb3.UseVisualStyleBackColor = true;
            this.Cb3.CheckedChanged += new System.EventHandler(this.Cb3_CheckedChanged);
            // 
            // Cb7
            // 
            this.Cb7.AutoSize = true;
            this.Cb7.Location = new System.Drawing.Point(236, 54);
            this.Cb7.Margin = new System.Windows.Forms.Padding(4);
            this.Cb7.Name = "Cb7";
            this.Cb7.Size = new System.Drawing.Size(157, 24);
            this.Cb7.TabIndex = 4;
            this.Cb7.Text = "开启设置驱动";
            this.Cb7.UseVisualStyleBackColor = true;
            this.Cb7.CheckedChanged += new System.EventHandler(this.Cb7_CheckedChanged);
            // 
            // Cb5
            // 
            this.Cb5.AutoSize = true;
            this.Cb5.Location = new System.Drawing.Point(236, 86);
            this.Cb5.Margin = new System.Windows.Forms.Padding(4);
            this.Cb5.Name = "Cb5";
            this.Cb5.Size = new System.Drawing.Size(157, 24);
            this.Cb5.TabIndex = 2;
            this.Cb5.Text = "开启设置通用";
            this.Cb5.UseVisualStyleBackColor = true;
            this.Cb5.CheckedChanged += new System.EventHandler(this.Cb5_CheckedChanged);
            // 
            // Cb2
            // 
            this.Cb2.AutoSize = true;
            this.Cb2.Location = new System.Drawing.Point(39, 86);
            this.Cb2.Margin = new System.Windows.Forms.Padding(4);
            this.Cb2.Name = "Cb2";
            this.Cb2.Size = new System.Drawing.Size(157, 24);
            this.Cb2.TabIndex = 1;
            this.Cb2.Text = "开启错误复位";
            this.Cb2.UseVisualStyleBackColor = true;
            this.Cb2.CheckedChanged += new System.EventHandler(this.Cb2_CheckedChanged);
            // 
            // Cb1
            // 
            this.Cb1.AutoSize = true;
            this.Cb1.Location = new System.Drawing.Point(39, 54);
            this.Cb1.Margin = new System.Windows.Forms.Padding(4);
            this.Cb1.Name = "Cb1";
            this.Cb1.Size = new System.Drawing.Size(157, 24);
            this.Cb1.TabIndex = 0;
            this.Cb1.Text = "开启配置菜单";
            this.Cb1.UseVisualStyleBackColor = true;
            this.Cb1.CheckedChanged += new System.EventHandler(this.Cb1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.Cb11);
            this.groupBox3.Controls.Add(this.Cb10);
            this.groupBox3.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(15, 364);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(593, 101);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "烤机配置";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // Cb11
            // 
            this.Cb11.AutoSize = true;
            this.Cb11.Location = new System.Drawing.Point(352, 52);
            this.Cb11.Margin = new System.Windows.Forms.Padding(4);
            this.Cb11.Name = "Cb11";
            this.Cb11.Size = new System.Drawing.Size(97, 24);
            this.Cb11.TabIndex = 1;
            this.Cb11.Text = "NOVAII";
            this.Cb11.UseVisualStyleBackColor = true;
            this.Cb11.CheckedChanged += new System.EventHandler(this.Cb11_CheckedChanged);
            // 
            // Cb10
            // 
            this.Cb10.AutoSize = true;
            this.Cb10.Location = new System.Drawing.Point(40, 52);
            this.Cb10.Margin = new System.Windows.Forms.Padding(4);
            this.Cb10.Name = "Cb10";
            this.Cb10.Size = new System.Drawing.Size(97, 24);
            this.Cb10.TabIndex = 0;
            this.Cb10.Text = "TM100D";
            this.Cb10.UseVisualStyleBackColor = true;
            this.Cb10.CheckedChanged += new System.EventHandler(this.Cb10_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_AutoSend);
            this.groupBox4.Controls.Add(this.checkBox6);
            this.groupBox4.Controls.Add(this.checkBox5);
            this.groupBox4.Controls.Add(this.checkBox4);
            this.groupBox4.Controls.Add(this.Rb10);
            this.groupBox4.Controls.Add(this.checkBox3);
            this.groupBox4.Controls.Add(this.checkBox2);
            this.groupBox4.Controls.Add(this.Rb9);
            this.groupBox4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox4.Location = new System.Drawing.Point(573, 15);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(313, 154);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "电流设置配置";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(195, 96);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(94, 24);
            this.checkBox6.TabIndex = 6;
            this.checkBox6.Text = "光开关";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(149, 54);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(149, 24);
            this.checkBox5.TabIndex = 5;
            this.checkBox5.Text = "功率≤100mw";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(20, 123);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(73, 24);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = "电机";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // Rb10
            // 
            this.Rb10.AutoSize = true;
            this.Rb10.Location = new System.Drawing.Point(149, 31);
            this.Rb10.Name = "Rb10";
            this.Rb10.Size = new System.Drawing.Size(157, 24);
            this.Rb10.TabIndex = 3;
            this.Rb10.Text = "开启功率模式";
            this.Rb10.UseVisualStyleBackColor = true;
            this.Rb10.CheckedChanged += new System.EventHandler(this.Rb10_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(20, 96);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(148, 24);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "DFB种子窗口";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox3_MouseClick);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(20, 64);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(117, 24);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Wave窗口";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox2_MouseClick);
            // 
            // Rb9
            // 
            this.Rb9.AutoSize = true;
            this.Rb9.Location = new System.Drawing.Point(20, 31);
            this.Rb9.Margin = new System.Windows.Forms.Padding(4);
            this.Rb9.Name = "Rb9";
            this.Rb9.Size = new System.Drawing.Size(136, 24);
            this.Rb9.TabIndex = 0;
            this.Rb9.Text = "电流单设置";
            this.Rb9.UseVisualStyleBackColor = true;
            this.Rb9.CheckedChanged += new System.EventHandler(this.Rb9_CheckedChanged_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(16, 481);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(339, 46);
            this.button1.TabIndex = 9;
            this.button1.Text = "保存配置";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Rb8);
            this.groupBox5.Controls.Add(this.Rb7);
            this.groupBox5.Controls.Add(this.Rb6);
            this.groupBox5.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox5.Location = new System.Drawing.Point(616, 178);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(267, 179);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "功率稳定配置";
            // 
            // Rb8
            // 
            this.Rb8.AutoSize = true;
            this.Rb8.Location = new System.Drawing.Point(69, 128);
            this.Rb8.Margin = new System.Windows.Forms.Padding(4);
            this.Rb8.Name = "Rb8";
            this.Rb8.Size = new System.Drawing.Size(51, 24);
            this.Rb8.TabIndex = 14;
            this.Rb8.TabStop = true;
            this.Rb8.Text = "无";
            this.Rb8.UseVisualStyleBackColor = true;
            this.Rb8.CheckedChanged += new System.EventHandler(this.Rb8_CheckedChanged);
            // 
            // Rb7
            // 
            this.Rb7.AutoSize = true;
            this.Rb7.Location = new System.Drawing.Point(71, 95);
            this.Rb7.Margin = new System.Windows.Forms.Padding(4);
            this.Rb7.Name = "Rb7";
            this.Rb7.Size = new System.Drawing.Size(156, 24);
            this.Rb7.TabIndex = 13;
            this.Rb7.TabStop = true;
            this.Rb7.Text = "功率稳定二路";
            this.Rb7.UseVisualStyleBackColor = true;
            this.Rb7.CheckedChanged += new System.EventHandler(this.Rb7_CheckedChanged);
            // 
            // Rb6
            // 
            this.Rb6.AutoSize = true;
            this.Rb6.Location = new System.Drawing.Point(69, 62);
            this.Rb6.Margin = new System.Windows.Forms.Padding(4);
            this.Rb6.Name = "Rb6";
            this.Rb6.Size = new System.Drawing.Size(156, 24);
            this.Rb6.TabIndex = 12;
            this.Rb6.TabStop = true;
            this.Rb6.Text = "功率稳定一路";
            this.Rb6.UseVisualStyleBackColor = true;
            this.Rb6.CheckedChanged += new System.EventHandler(this.Rb6_CheckedChanged_1);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBox_AutoSend
            // 
            this.checkBox_AutoSend.AutoSize = true;
            this.checkBox_AutoSend.Location = new System.Drawing.Point(195, 123);
            this.checkBox_AutoSend.Name = "checkBox_AutoSend";
            this.checkBox_AutoSend.Size = new System.Drawing.Size(144, 30);
            this.checkBox_AutoSend.TabIndex = 7;
            this.checkBox_AutoSend.Text = "主动查询";
            this.checkBox_AutoSend.UseVisualStyleBackColor = true;
            this.checkBox_AutoSend.CheckedChanged += new System.EventHandler(this.checkBox_AutoSend_CheckedChanged);
            // 
            // Set_Conifg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 532);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(927, 579);
            this.MinimumSize = new System.Drawing.Size(927, 579);
            this.Name = "Set_Conifg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set_Conifg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Set_Conifg_FormClosed);
            this.Load += new System.EventHandler(this.Set_Conifg_Load);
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
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox Cb2;
        private System.Windows.Forms.CheckBox Cb1;
        private System.Windows.Forms.CheckBox Cb6;
        private System.Windows.Forms.CheckBox Cb3;
        private System.Windows.Forms.CheckBox Cb7;
        private System.Windows.Forms.CheckBox Cb5;
        private System.Windows.Forms.CheckBox Cb8;
        private System.Windows.Forms.RadioButton Rb3;
        private System.Windows.Forms.RadioButton Rb2;
        private System.Windows.Forms.RadioButton Rb1;
        private System.Windows.Forms.RadioButton Rb4;
        private System.Windows.Forms.RadioButton Rb5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox Cb11;
        private System.Windows.Forms.CheckBox Cb10;
        private System.Windows.Forms.CheckBox Rb9;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton Rb8;
        private System.Windows.Forms.RadioButton Rb7;
        private System.Windows.Forms.RadioButton Rb6;
        private System.Windows.Forms.RadioButton rb51;
        private System.Windows.Forms.RadioButton RB52;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox Rb10;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox_AutoSend;
    }
}
