using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class PDC : Form
    {
        /// <summary>
        /// Public and read-only so the owning window can fill them; this form never writes them.
        /// </summary>
        public TextBox TB2;
        public TextBox TB3;
        private Label label1;
        private Label label2;
        private Label label3;
        private System.ComponentModel.IContainer components = null;

        public PDC()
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
            this.label2 = new Label();
            this.TB2 = new TextBox();
            this.label3 = new Label();
            this.TB3 = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "PDC";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "高压";
            // 
            // TB2
            // 
            this.TB2.Location = new Point(80, 60);
            this.TB2.Name = "TB2";
            this.TB2.ReadOnly = true;
            this.TB2.Size = new Size(120, 25);
            this.TB2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "低压";
            // 
            // TB3
            // 
            this.TB3.Location = new Point(80, 100);
            this.TB3.Name = "TB3";
            this.TB3.ReadOnly = true;
            this.TB3.Size = new Size(120, 25);
            this.TB3.TabIndex = 4;
            // 
            // PDC
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 520);
            this.Controls.Add(this.TB3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TB2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PDC";
            this.Text = "PDC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
