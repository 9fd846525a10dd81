using System;
using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class Form4 : Form
    {
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label label6;
        private Label label7;
        private GroupBox groupBox1;
        private RadioButton radioButton31;
        private RadioButton radioButton32;
        private System.ComponentModel.IContainer components = null;

        public Form4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the text of the label named labelName, searching child containers too. Safe to
        /// call from the serial-port thread; unknown names and a closed window are ignored.
        /// </summary>
        public void UpdateLabelText(string labelName, string text)
        {
            // Checked first so that a call arriving after the window has closed does not reach
            // Invoke.
            if (this.IsDisposed)
                return;
            // Invoke blocks the serial-port thread until the UI thread has applied the text.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateLabelText(labelName, text)));
                return;
            }
            // Names are matched exactly, the search recurses into containers, and the first match
            // wins.
            Control[] found = this.Controls.Find(labelName, true);
            if (found.Length > 0 && found[0] is Label label)
            {
                label.Text = text;
            }
        }

        /// <summary>
        /// Sets Checked of the radio button named radioButtonName, searching child containers
        /// too. Safe to call from the serial-port thread; unknown names and a closed window are
        /// ignored.
        /// </summary>
        public void UpdateRadioButtonChecked(string radioButtonName, bool isChecked)
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateRadioButtonChecked(radioButtonName, isChecked)));
                return;
            }
            // The recursive search is needed because radioButton31 and radioButton32 sit inside
            // groupBox1, not on the form.
            Control[] found = this.Controls.Find(radioButtonName, true);
            if (found.Length > 0 && found[0] is RadioButton radioButton)
            {
                // Both buttons share groupBox1, so checking one clears the other.
                radioButton.Checked = isChecked;
            }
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
            this.label2 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.radioButton31 = new RadioButton();
            this.radioButton32 = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "参数1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(110, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "参数2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(110, 50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(15, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 80);
            this.label6.Name = "label6";
            this.label6.Size = new Size(67, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "电机状态";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(110, 80);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 15);
            this.label7.TabIndex = 5;
            this.label7.Text = "-";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton32);
            this.groupBox1.Controls.Add(this.radioButton31);
            this.groupBox1.Location = new Point(20, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(200, 60);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "电机开关";
            // 
            // radioButton31
            // 
            this.radioButton31.AutoSize = true;
            this.radioButton31.Location = new Point(20, 25);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new Size(43, 19);
            this.radioButton31.TabIndex = 0;
            this.radioButton31.TabStop = true;
            this.radioButton31.Text = "开";
            this.radioButton31.UseVisualStyleBackColor = true;
            // 
            // radioButton32
            // 
            this.radioButton32.AutoSize = true;
            this.radioButton32.Location = new Point(100, 25);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new Size(43, 19);
            this.radioButton32.TabIndex = 1;
            this.radioButton32.TabStop = true;
            this.radioButton32.Text = "关";
            this.radioButton32.UseVisualStyleBackColor = true;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 190);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Form4";
            this.Text = "电机控制";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
