/*
 * Loads a text log of timestamped readings, plots each reading against elapsed hours and shows
 * summary statistics in a grid. Picking a file runs LoadData2, then PlotData, then
 * ComputeStatistics, and binds the results as StatisticEntry rows. The refresh button rereads the
 * file held in filePath, keeps only points between the two pickers, and runs the same steps.
 * PlotData writes the first and last timestamps back into the pickers, so a refresh starts from
 * the range last shown. The handlers share state through the dataPoints and filePath fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class Statistic : Form
    {
        /// <summary>
        /// Replaced by each handler with the full list from the file, never with a time-filtered
        /// subset.
        /// </summary>
        public List<DataPoint2> dataPoints;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private DataGridView dataGridViewStats;
        private Button button1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button button2;
        /// <summary>
        /// The refresh handler reads whatever path is stored here, so refreshing before any file is
        /// chosen reads this default path.
        /// </summary>
        public string filePath = @"C:\烤机记录\OperatorA.txt";
        private System.ComponentModel.IContainer components = null;

        public Statistic()
        {
            InitializeComponent();
            dateTimePicker1.CustomFormat = "yyy/MM/dd HH:mm";
            dateTimePicker2.CustomFormat = "yyy/MM/dd HH:mm";
            // The X values are elapsed hours, so this format labels the axis with whole numbers.
            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0";
        }

        // 用于分开两个连续数据文件的函数
        public List<DataPoint2> LoadData(string filePath)
        {
            // Reads space-separated lines where fields 0 and 1 hold the date and time and field 3
            // holds the value; field 2 is read past. Elapsed hours are only computed after every
            // line is read, because they are measured from the earliest valid timestamp.
            List<DataPoint2> dataPoints = new List<DataPoint2>();
            // Stays MaxValue if no line is kept; the list is then empty, so the second loop never
            // uses it.
            DateTime minStartTime = DateTime.MaxValue;

            // Step 1: Read all lines, parse valid lines, find earliest valid timestamp
            int lineNum = 0;
            try
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    // Counts every line, skipped ones included, so logged numbers match 1-based
                    // file lines.
                    lineNum++;
                    try
                    {
                        // Split the line
                        string[] parts = line.Split(' ');

                        // Parse timestamp
                        DateTime timestamp = DateTime.ParseExact(parts[0] + " " + parts[1], "yyyy/M/d H:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                        // Parse value
                        if (!double.TryParse(parts[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double value))
                        {
                            Console.WriteLine($"Line {lineNum}: {line} (Error: Invalid number format)");
                            continue;
                        }

                        // Filter invalid values
                        if (value < 1)
                        {
                            // Drops zero, negative and fractional readings under 1, and they do
                            // not move minStartTime.
                            Console.WriteLine($"Line {lineNum}: {line} (Error: Value is less than 1)");
                            continue;
                        }

                        // Track earliest valid timestamp
                        if (timestamp < minStartTime)
                            minStartTime = timestamp;

                        // Add to data points
                        dataPoints.Add(new DataPoint2 { TimeStamp = timestamp, Value = value });
                    }
                    catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException)
                    {
                        // A line that fails to parse or has too few fields is logged and skipped;
                        // only errors outside the per-line handler, such as reading the file, are
                        // rethrown.
                        Console.WriteLine($"Line {lineNum}: {line} (Error: {ex.Message})");
                    }
                }

                // Step 2: Compute HoursFromStart for each point
                foreach (var point in dataPoints)
                {
                    // Measured from the earliest kept timestamp, not the first line, so
                    // out-of-order lines still get non-negative hours; with the earliest at 08:00,
                    // a point at 09:30 gets 1.5.
                    point.HoursFromStart = (point.TimeStamp - minStartTime).TotalHours;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error processing file: " + ex.Message);
                // Logged and rethrown so the caller still sees errors from reading the file.
                throw;
            }
            return dataPoints;
        }

        // 用于有连续记录N个文件的程序
        public List<DataPoint2> LoadData2(string filePath)
        {
            // Any line holding a CJK ideograph is treated as a marker, and it and up to ten lines
            // before it are dropped. For example, a marker at index 5 removes 0–5. A later one at
            // 12 starts at 2, is moved to 6, and removes 6–12.
            List<string> lines = File.ReadAllLines(filePath).ToList();
            HashSet<int> linesToRemove = new HashSet<int>();
            int lastIndex = -11; // Initialize to ensure i-10 starts from 0 for i=10

            // Find lines with Chinese characters and mark 10 lines above
            for (int i = 0; i < lines.Count; i++)
            {
                if (ContainsChinese(lines[i]))
                {
                    int startIndex = Math.Max(0, i - 10);
                    // If start overlaps the last marked range, start right after it
                    if (startIndex <= lastIndex + 1)
                    {
                        startIndex = lastIndex + 1;
                    }
                    // Mark lines from startIndex to i
                    for (int j = startIndex; j <= i; j++)
                    {
                        linesToRemove.Add(j);
                    }
                    lastIndex = i;
                }
            }

            // Keep only non-marked lines
            var validLines = lines.Where((line, index) => !linesToRemove.Contains(index)).ToList();

            // Lines are comma-separated as timestamp, sequence number and value.
            List<DataPoint2> dataPoints = new List<DataPoint2>();
            DateTime startTime = DateTime.MaxValue;
            DateTime endTime = DateTime.MaxValue;
            // Starting at -1 means any first sequence passes, though the first-entry branch
            // handles that line anyway.
            int previousSeq = -1;
            double accumulatedHours = 0;
            foreach (string line in validLines)
            {
                try
                {
                    var parts = line.Split(',');

                    DateTime timestamp = DateTime.ParseExact(parts[0], "yyyy/M/d H:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    // int.Parse and double.Parse throw FormatException, which only skips the line.
                    // A line with fewer than three fields throws IndexOutOfRangeException, which
                    // is not caught here and reaches the caller.
                    int seq = int.Parse(parts[1]);
                    double value = double.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);

                    if (startTime == DateTime.MaxValue)
                    {
                        // Initialize start time for the first valid entry
                        startTime = timestamp;
                        endTime = timestamp;
                    }
                    else if (seq != previousSeq + 1)
                    {
                        // Non-consecutive sequence number, update startTime
                        accumulatedHours += (endTime - startTime).TotalHours;
                        startTime = timestamp;
                    }
                    endTime = timestamp;

                    double hoursFromStart = (timestamp - startTime).TotalHours+accumulatedHours;

                    dataPoints.Add(new DataPoint2
                    {
                        TimeStamp = timestamp,
                        Value = value,
                        Sequence = seq,
                        HoursFromStart = hoursFromStart
                    });

                    // Updated only after a line parses, so a skipped line does not count as a
                    // break.
                    previousSeq = seq;
                }
                catch (FormatException ex)
                {
                    Console.WriteLine($"Line {line} (Error: {ex.Message})");
                }
            }
            return dataPoints;
        }

        /// <summary>
        /// Matches only the CJK Unified Ideographs block, so characters from the extension blocks
        /// do not mark a line.
        /// </summary>
        private bool ContainsChinese(string input)
        {
            // Regular expression to match CJK Unified Ideographs range
            return Regex.IsMatch(input, @"\p{IsCJKUnifiedIdeographs}");
        }

        // 画图函数,输入数据文件第一个时间的点，获取每个点的HoursFromStart,绘制图像
        private void PlotData(List<DataPoint2> dataPoints)
        {
            // An empty list leaves the chart and pickers as they were.
            if (dataPoints == null || dataPoints.Count == 0)
                return;

            // Setting the pickers here is what gives a later refresh its default filter range.
            dateTimePicker1.Value = dataPoints.Min(p => p.TimeStamp);
            dateTimePicker2.Value = dataPoints.Max(p => p.TimeStamp);

            // Removes the designer's red FastLine series and plots a Line series named Power in
            // its place.
            chart1.Series.Clear();
            var series = chart1.Series.Add("Power");
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;

            foreach (var point in dataPoints)
            {
                series.Points.AddXY(point.HoursFromStart, point.Value);
            }
        }

        // 统计模块
        public StatisticsResult ComputeStatistics(List<DataPoint2> dataPoints)
        {
            // Max, Min and Average throw InvalidOperationException on an empty list, for example
            // when the picker range holds no points. The handlers then report it in a message box.
            double max = dataPoints.Max(p => p.Value);
            double min = dataPoints.Min(p => p.Value);
            double average = dataPoints.Average(p => p.Value);

            // Median
            var sortedValues = dataPoints.OrderBy(p => p.Value).Select(p => p.Value).ToList();
            // With [1,3,5] the middle element is 3; with [1,3,5,7] the two middle elements are
            // averaged, giving 4.
            double median = sortedValues.Count % 2 == 1
                ? sortedValues[sortedValues.Count / 2]
                : (sortedValues[sortedValues.Count / 2 - 1] + sortedValues[sortedValues.Count / 2]) / 2.0;

            // Standard Deviation and Coefficient of Variation
            double sumSqDiff = sortedValues.Sum(val => (val - average) * (val - average));
            // Divides by the count, not count minus one, so values 2 and 4 give a mean of 3 and a
            // deviation of 1.
            double stdDev = Math.Sqrt(sumSqDiff / sortedValues.Count);
            double cv = stdDev / average;
            // Peak-to-peak spread relative to the mean; max 12, min 8 and mean 10 give 0.4.
            double pp = (max - min) / average;

            // Time span
            DateTime minTime = dataPoints.Min(p => p.TimeStamp);
            DateTime maxTime = dataPoints.Max(p => p.TimeStamp);
            // Wall-clock span from the first to the last timestamp, gaps included, unlike
            // HoursFromStart from LoadData2.
            TimeSpan totalTime = maxTime - minTime;

            return new StatisticsResult
            {
                Max = max,
                Min = min,
                Average = average,
                Median = median,
                StdDev = stdDev,
                CV = cv,
                PP = pp,
                TotalTime = totalTime
            };
        }

        /// <summary>
        /// Carries raw numbers; rounding and text formatting happen in the click handlers.
        /// </summary>
        public class StatisticsResult
        {
            public double Max { get; set; }
            public double Min { get; set; }
            public double Average { get; set; }
            public double Median { get; set; }
            public double StdDev { get; set; }
            public double CV { get; set; }
            public double PP { get; set; }
            public TimeSpan TotalTime { get; set; }
        }

        private void Statistic_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

            // 创建并配置文件选择对话框
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "选择数据文件";
                openFileDialog.Filter = "数据文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Stored so that refresh rereads this same file.
                    filePath = openFileDialog.FileName;


                    // Restored in the finally block, whether loading succeeds or fails.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        dataPoints = LoadData2(filePath);
                        PlotData(dataPoints);
                        var stats = ComputeStatistics(dataPoints);
                        // Max, Min and Median use default formatting, while the rest are rounded
                        // to six decimals. The row labelled RMS shows stats.CV. Total time is the
                        // floored hours plus the span's minutes and seconds, so 26.5 hours shows
                        // as 26:30:00.
                        var statsList = new List<StatisticEntry>
                        {
                            new StatisticEntry { Name = "最大值", Value = stats.Max.ToString() },
                            new StatisticEntry { Name = "最小值", Value = stats.Min.ToString() },
                            new StatisticEntry { Name = "平均值", Value = Math.Round(stats.Average,6).ToString("F6") },
                            new StatisticEntry { Name = "中位数", Value = stats.Median.ToString() },
                            new StatisticEntry { Name = "标准差", Value = Math.Round(stats.StdDev,6).ToString("F6") },
                            new StatisticEntry {Name = "RMS",Value = Math.Round(stats.CV,6).ToString("F6") },
                            new StatisticEntry {Name = "P-P", Value = Math.Round(stats.PP,6).ToString("F6") },
                            new StatisticEntry { Name = "总时间", Value = $"{Math.Floor(stats.TotalTime.TotalHours)}:{(stats.TotalTime):mm\\:ss}" }
                        };
                        // The grid builds its Name and Value columns from StatisticEntry's public
                        // properties.
                        dataGridViewStats.DataSource = statsList;

                        dataGridViewStats.AutoResizeColumns();

                        // Set after AutoResizeColumns so the columns then stretch to fill the grid
                        // width.
                        dataGridViewStats.AutoSizeColumnsMode =
                                    DataGridViewAutoSizeColumnsMode.Fill;



                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"无法加载数据: {ex.Message}", "错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // Cancelling the dialog leaves the chart, grid and filePath unchanged.
                    MessageBox.Show("没有选择文件");
                }
            }
        }



        private void button2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Read before reloading, because PlotData overwrites both pickers with the
                // filtered range.
                DateTime startTime = dateTimePicker1.Value;
                DateTime endTime = dateTimePicker2.Value;

                // Reread from disk on each refresh, so lines added to the file since the last load
                // are included.
                dataPoints = LoadData2(filePath);

                // Both bounds are inclusive. Kept points retain the HoursFromStart values computed
                // over the whole file, so the X axis does not restart at zero.
                var filteredPoints = dataPoints.Where(point => point.TimeStamp >= startTime && point.TimeStamp <= endTime).ToList();

                PlotData(filteredPoints);

                var stats = ComputeStatistics(filteredPoints);
                var statsList = new List<StatisticEntry>
                {
                    new StatisticEntry { Name = "最大值", Value = stats.Max.ToString() },
                    new StatisticEntry { Name = "最小值", Value = stats.Min.ToString() },
                    new StatisticEntry { Name = "平均值", Value = Math.Round(stats.Average,6).ToString("F6") },
                    new StatisticEntry { Name = "中位数", Value = stats.Median.ToString() },
                    new StatisticEntry { Name = "标准差", Value = Math.Round(stats.StdDev,6).ToString("F6") },
                    new StatisticEntry {Name = "RMS",Value = Math.Round(stats.CV,6).ToString("F6") },
                    new StatisticEntry {Name = "P-P", Value = Math.Round(stats.PP,6).ToString("F6") },
                    new StatisticEntry { Name = "总时间(h)", Value = $"{Math.Floor(stats.TotalTime.TotalHours)}:{(stats.TotalTime):mm\\:ss}" }                  
                };
                dataGridViewStats.DataSource = statsList;

                dataGridViewStats.AutoResizeColumns();

                dataGridViewStats.AutoSizeColumnsMode =
                            DataGridViewAutoSizeColumnsMode.Fill;


            }
            catch (Exception ex)
            {
                MessageBox.Show($"无法加载数据: {ex.Message}", "错误",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Disposes designer-created components, then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the chart on the left and the grid, file button, pickers and refresh button on
        /// the right. Non-zero axis origins let the axes fit the data range, and the user can
        /// select along X. The series added here is replaced by the first plot.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridViewStats = new DataGridView();
            this.button1 = new Button();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStats)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.chart1.BackColor = Color.SlateGray;
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.HorizontalCenter;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.CursorX.IntervalOffset = 50D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = Color.White;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(2, 3);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = Color.Red;
            series1.Legend = "Legend1";
            series1.LegendText = "Power";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new Size(847, 491);
            this.chart1.TabIndex = 12;
            this.chart1.Text = "chart1";
            // 
            // dataGridViewStats
            // 
            this.dataGridViewStats.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)));
            this.dataGridViewStats.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStats.Location = new Point(867, 3);
            this.dataGridViewStats.Name = "dataGridViewStats";
            this.dataGridViewStats.RowTemplate.Height = 27;
            this.dataGridViewStats.Size = new Size(235, 353);
            this.dataGridViewStats.TabIndex = 13;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.Location = new Point(867, 362);
            this.button1.Name = "button1";
            this.button1.Size = new Size(226, 36);
            this.button1.TabIndex = 14;
            this.button1.Text = "选择数据文件";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(867, 416);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(184, 25);
            this.dateTimePicker1.TabIndex = 15;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(867, 462);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new Size(184, 25);
            this.dateTimePicker2.TabIndex = 16;
            // 
            // button2
            // 
            this.button2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button2.Location = new Point(1058, 416);
            this.button2.Name = "button2";
            this.button2.Size = new Size(35, 70);
            this.button2.TabIndex = 17;
            this.button2.Text = "刷新";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // Statistic
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1114, 498);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridViewStats);
            this.Controls.Add(this.chart1);
            this.Name = "Statistic";
            this.Text = "Statistic";
            this.Load += new EventHandler(this.Statistic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStats)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One grid row; both properties are strings, so values must be formatted before binding.
    /// </summary>
    public class StatisticEntry
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// Sequence is filled only by LoadData2, and LoadData leaves it 0. HoursFromStart counts from
    /// the earliest point in LoadData but excludes gaps between sequence runs in LoadData2.
    /// </summary>
    public class DataPoint2
    {
        public DateTime TimeStamp { get; set; }
        public double Value { get; set; }
        public int Sequence { get; set; }
        public double HoursFromStart { get; set; }
    }

}
