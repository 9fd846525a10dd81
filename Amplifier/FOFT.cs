using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class FOFT : Form
    {
        /// <summary>
        /// Public, so the owning window can handle Click and use timer1 and serialPort1; this form
        /// attaches no handlers itself.
        /// </summary>
        public Button button2;
        public System.Windows.Forms.Timer timer1;
        public System.IO.Ports.SerialPort serialPort1;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public FOFT()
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.button2 = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "FOFT符合";
            // 
            // button2
            // 
            this.button2.Location = new Point(20, 60);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 36);
            this.button2.TabIndex = 1;
            this.button2.Text = "开始";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // FOFT
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 520);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Name = "FOFT";
            this.Text = "FOFT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
