using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class PowerLevel : Form
    {
        /// <summary>
        /// These controls are public for the main window to read and write. Item index i of
        /// comboBox_temp reads 等级 i, for 0 to 5.
        /// </summary>
        public ComboBox comboBox_temp;
        public Label label20;
        public Label label21;
        public CheckBox checkBox_On;
        public TextBox textBox_MinCurrent;
        // Cleared by the main window once the device's level has been loaded into comboBox_temp.
        public bool isInitializing = true;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private System.ComponentModel.IContainer components = null;

        public PowerLevel()
        {
            InitializeComponent();
        }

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
            this.label1 = new Label();
            this.comboBox_temp = new ComboBox();
            this.label2 = new Label();
            this.label20 = new Label();
            this.label3 = new Label();
            this.checkBox_On = new CheckBox();
            this.label4 = new Label();
            this.label21 = new Label();
            this.label5 = new Label();
            this.textBox_MinCurrent = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "功率等级";
            // 
            // comboBox_temp
            // 
            this.comboBox_temp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_temp.FormattingEnabled = true;
            this.comboBox_temp.Items.AddRange(new object[] {
            "等级 0",
            "等级 1",
            "等级 2",
            "等级 3",
            "等级 4",
            "等级 5"});
            this.comboBox_temp.Location = new Point(130, 20);
            this.comboBox_temp.Name = "comboBox_temp";
            this.comboBox_temp.Size = new Size(140, 23);
            this.comboBox_temp.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "当前等级";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(130, 63);
            this.label20.Name = "label20";
            this.label20.Size = new Size(15, 15);
            this.label20.TabIndex = 3;
            this.label20.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "温度触发";
            // 
            // checkBox_On
            // 
            this.checkBox_On.AutoSize = true;
            this.checkBox_On.Location = new Point(130, 101);
            this.checkBox_On.Name = "checkBox_On";
            this.checkBox_On.Size = new Size(59, 19);
            this.checkBox_On.TabIndex = 5;
            this.checkBox_On.Text = "开启";
            this.checkBox_On.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 143);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "触发状态";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(130, 143);
            this.label21.Name = "label21";
            this.label21.Size = new Size(15, 15);
            this.label21.TabIndex = 7;
            this.label21.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 183);
            this.label5.Name = "label5";
            this.label5.Size = new Size(97, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "触发电流阈值";
            // 
            // textBox_MinCurrent
            // 
            this.textBox_MinCurrent.Location = new Point(130, 180);
            this.textBox_MinCurrent.Name = "textBox_MinCurrent";
            this.textBox_MinCurrent.Size = new Size(140, 25);
            this.textBox_MinCurrent.TabIndex = 9;
            // 
            // PowerLevel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 230);
            this.Controls.Add(this.textBox_MinCurrent);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox_On);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_temp);
            this.Controls.Add(this.label1);
            this.Name = "PowerLevel";
            this.Text = "功率等级设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
