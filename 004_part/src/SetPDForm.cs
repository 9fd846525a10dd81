using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class SetPDForm : Form
    {
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public SetPDForm()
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
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "PD设置";
            // 
            // SetPDForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 300);
            this.Controls.Add(this.label1);
            this.Name = "SetPDForm";
            this.Text = "PD设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
