using System;
using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    /// <summary>
    /// Asks for the device password; OK hands the text to the GetPassword callback.
    /// </summary>
    public class PasswordForm : Form
    {
        private readonly GetPassword getPassword;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private Button button2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// title becomes the caption. getPassword is called only on OK, never on Cancel or Escape.
        /// </summary>
        public PasswordForm(string title, GetPassword getPassword)
        {
            InitializeComponent();
            this.Text = title;
            this.getPassword = getPassword;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The text is passed as typed, including an empty box; the box holds at most 8
            // characters.
            getPassword(textBox1.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "密码 Password";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(15, 38);
            this.textBox1.MaxLength = 8;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new Size(250, 25);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new Point(109, 75);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(190, 75);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 28);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(280, 115);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
