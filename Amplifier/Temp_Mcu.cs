/*
 * Window with two read-only text boxes, Tb1 and Tb3, for two temperatures, and chart1, which draws
 * them as a red and a blue line; no method here fills them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class Temp_Mcu : Form
    {
        public TextBox Tb1;
        public TextBox Tb3;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private Label label1;
        private Label label2;
        private Label label3;
        private System.ComponentModel.IContainer components = null;

        public Temp_Mcu()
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

        /// <summary>
        /// The Y axis does not start at zero, so small temperature swings stay visible, and the
        /// anchored chart resizes with the window.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label1 = new Label();
            this.label2 = new Label();
            this.Tb1 = new TextBox();
            this.label3 = new Label();
            this.Tb3 = new TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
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
            this.label1.Text = "MCU温度";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "温度1(℃)";
            // 
            // Tb1
            // 
            this.Tb1.Location = new Point(100, 60);
            this.Tb1.Name = "Tb1";
            this.Tb1.ReadOnly = true;
            this.Tb1.Size = new Size(100, 25);
            this.Tb1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(240, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "温度2(℃)";
            // 
            // Tb3
            // 
            this.Tb3.Location = new Point(320, 60);
            this.Tb3.Name = "Tb3";
            this.Tb3.ReadOnly = true;
            this.Tb3.Size = new Size(100, 25);
            this.Tb3.TabIndex = 4;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(20, 100);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = Color.Red;
            series1.Legend = "Legend1";
            series1.LegendText = "温度1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = Color.Blue;
            series2.Legend = "Legend1";
            series2.LegendText = "温度2";
            series2.Name = "Series2";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new Size(580, 400);
            this.chart1.TabIndex = 5;
            this.chart1.Text = "chart1";
            // 
            // Temp_Mcu
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 520);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.Tb3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Tb1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "Temp_Mcu";
            this.Text = "Temp_Mcu";
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
