using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    /// <summary>
    /// A window of the larger program that this part opens but does not hold: a blank placeholder
    /// that shows its title in a label. Each such window derives from it under its own name.
    /// </summary>
    public class PlaceholderForm : Form
    {
        private Label label1;

        public PlaceholderForm(string title, string text, Size clientSize)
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
            this.label1.TabIndex = 0;
            this.label1.Text = title;
            // 
            // the window, named after its class
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = clientSize;
            this.Controls.Add(this.label1);
            this.Name = GetType().Name;
            this.Text = text;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
