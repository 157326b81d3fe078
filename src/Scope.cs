/*
 * Implements an oscilloscope-style Windows Forms control that plots up to ten scrolling curves,
 * plus a small dialog with two radio buttons. Scope_Load must run before the other Scope methods,
 * because it allocates the curve slots and sets the shared horizontal layout. CreateCurve then
 * enables a slot, and AddData pushes samples into it newest-first and requests a repaint.
 * Horizontal zoom and offset are static on Curve, so every curve shares them, while vertical zoom
 * and offset belong to each curve. Scope_Paint redraws everything into a fresh bitmap and hands it
 * to pictureBox1; the picture can be saved as a BMP and curve 0's samples as comma-separated text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace 串口测试
{
    /// <summary>
    /// Drawing works in a fixed logical space of 500 by 500 units with a 25-unit margin, scaled to
    /// the control's size, so callers pass raw values and never deal with pixels.
    /// </summary>
    public class Scope : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public Scope()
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(800, 580);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Scope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "Scope";
            this.Size = new System.Drawing.Size(800, 580);
            this.Load += new System.EventHandler(this.Scope_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Scope_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds one curve's sample history and its vertical transform; the static members hold the
        /// horizontal layout common to all curves.
        /// </summary>
        internal class Curve
        {
            public bool show = false;               /* curve show flag */
            public PointF[] data_raw;               /* original data */
            public PointF[] data_show;              /* data to be shown */
            public Pen pen;                         /* drawing curve */
            /// <summary>
            /// Static, so every curve's arrays have this length; Init reads it, so InitStatic must
            /// run first.
            /// </summary>
            public static int points;               /* points number */
            public string unit;                     /* unit string */

            public static int interval;             /* interval between two points */
            public static int offset_x = 0;
            /// <summary>
            /// Per-curve vertical shift in logical units; zero puts the curve's zero line at the
            /// grid's centre, and positive values move it up.
            /// </summary>
            public int offset_y;
            public static float zoom_x;
            public float zoom_y;

            /// <summary>
            /// Number of samples received, capped at points; while it is zero, AddData resets every
            /// X position to zero.
            /// </summary>
            public int counter;

            /*-------------------------------------------------------------------------
              Global curve parameter config(static)
            -------------------------------------------------------------------------*/
            public static void InitStatic(int points, int interval, int offset_x, float zoom_x)
            {
                // These values are shared, so a call here changes the layout of every existing
                // curve at the next paint.
                Scope.Curve.points = points;
                Scope.Curve.interval = interval;
                Scope.Curve.offset_x = offset_x;
                Scope.Curve.zoom_x = zoom_x;
            }

            /*-------------------------------------------------------------------------
             Local  curve parameter config
            -------------------------------------------------------------------------*/
            public void Init(bool show, Color color, int points, int interval, string unit)
            {
                this.show = show;
                this.unit = unit;
                this.pen = new Pen(color, 1);
                // Both arrays are sized by the static point count, and the fresh arrays wipe any
                // samples a re-enabled curve held before.
                this.data_raw = new PointF[Scope.Curve.points];
                this.data_show = new PointF[Scope.Curve.points];
                this.offset_y = 0;
                this.zoom_y = 1;
                this.counter = 0;
            }
        }

        /// <summary>
        /// Passed to Init as the interval and used as a threshold when formatting the time labels.
        /// </summary>
        public const int INTERVAL = 1000;
        /// <summary>
        /// Scope_Paint also reuses this value as the grid spacing of 10 logical units.
        /// </summary>
        public const int MAX_CURVE_NUM = 10;

        private const int SCOPE_WIDTH = 500;
        private const int SCOPE_HEIGHT = 500;
        /// <summary>
        /// Logical margin around the plot area; with the 500-unit plot, the drawing space is 550
        /// units on each axis.
        /// </summary>
        private const int SCOPE_FRAME = 25;

        /// <summary>
        /// Samples kept per curve, which also matches the 512 lines of 8 values written by
        /// saveData.
        /// </summary>
        private const int DATA_LENGTH = 4096;

        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Indexed by curve id. Slots stay null until CreateCurve first uses them, and the setters,
        /// AddData, RemoveCurve and painting all skip null slots.
        /// </summary>
        private Curve[] curve;
        private Brush brush;
        private Font font;
        private Pen white_dash_pen;
        private Pen pen0 = new Pen(Color.DarkRed, 2);
        private Pen pen1 = new Pen(Color.White, 1);
        /// <summary>
        /// When true, AddData discards incoming samples and skips repainting, which freezes the
        /// picture.
        /// </summary>
        private bool hold;

        private Bitmap bitmap;

        /// <summary>
        /// Returns true only if the slot was new or hidden and is now shown. An out-of-range id or
        /// an already-shown curve leaves everything unchanged and returns false. No repaint is
        /// requested here, so the curve appears at the next paint.
        /// </summary>
        public bool CreateCurve(int id, Color color, string unit)
        {
            bool ret = false;

            if ((id >= 0) && (id < MAX_CURVE_NUM))
            {
                if (null == curve[id])
                {
                    curve[id] = new Curve();
                }

                // Re-enabling a hidden curve goes through Init again, so its colour and unit can
                // change and its old samples are discarded.
                if (false == curve[id].show)
                {
                    curve[id].Init(true, color, DATA_LENGTH, INTERVAL, unit);

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Only hides the curve; its samples stay in place until CreateCurve re-initialises it. The
        /// id is not range-checked, so it must lie between 0 and 9.
        /// </summary>
        public void RemoveCurve(int id)
        {
            if (null != curve[id])
            {
                if (true == curve[id].show)
                {
                    curve[id].show = false;
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Pushes sample f onto curve id as the newest point at index 0 and moves older points one
        /// place towards the end. The oldest point drops off once points samples are held.
        /// </summary>
        public void AddData(int id, float f)
        {
            int i;

            if (false == hold)
            {
                if (null != curve[id])
                {
                    if (true == curve[id].show)
                    {
                        // Runs from the end downwards, so each element still reads its neighbour's
                        // old value before that neighbour is overwritten.
                        for (i = Curve.points - 1; i > 0; i--)
                        {
                            if (0 == curve[id].counter)
                            {
                                curve[id].data_raw[i].X = 0;
                            }
                            else
                            {
                                // X becomes the sample's age: after k calls, X[i] is min(i, k-1).
                                // For example, the third call sets X[0..3] to 0, 1, 2, 2, and once
                                // the buffer fills, X[i] equals i.
                                curve[id].data_raw[i].X = curve[id].data_raw[i - 1].X + 1;
                            }

                            curve[id].data_raw[i].Y = curve[id].data_raw[i - 1].Y;
                        }

                        curve[id].data_raw[0].X = 0;
                        curve[id].data_raw[0].Y = f;

                        // The cap stops the counter from growing without bound on a long run; the
                        // shift above only tests whether it is zero.
                        if (curve[id].counter < Curve.points)
                        {
                            curve[id].counter = curve[id].counter + 1;
                        }
                    }
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Write-only. Pausing does not clear any data, so releasing the hold resumes scrolling
        /// from where it stopped.
        /// </summary>
        public bool Hold
        {
            set
            {
                hold = value;
            }
        }

        public void SetCurveOffsetX(int id, int offset_x)
        {
            if (null != curve[id])
            {
                // The id only has to name an existing curve; the offset is the static one, so
                // every curve shifts horizontally together.
                Scope.Curve.offset_x = offset_x;
                this.Invalidate();
            }
        }

        public void SetCurveOffsetY(int id, int offset_y)
        {
            if (null != curve[id])
            {
                curve[id].offset_y = offset_y;
                Invalidate();
            }
        }

        public void SetCurveZoomX(int id, float zoom_x)
        {
            if (null != curve[id])
            {
                // Values below 1 are ignored. This keeps (int)zoom_x in the time labels of
                // Scope_Paint at 1 or more, so that division never sees zero.
                if (zoom_x >= 1.0)
                {
                    Curve.zoom_x = zoom_x;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Set per curve and not range-limited: 0 flattens the curve onto its offset line, and
        /// negative values flip it upside down.
        /// </summary>
        public void SetCurveZoomY(int id, float zoom_y)
        {
            if (null != curve[id])
            {
                curve[id].zoom_y = zoom_y;
                Invalidate();
            }
        }

        /*-------------------------------------------------------------------------
         Scope load,config according 2 user
        -------------------------------------------------------------------------*/
        public void Scope_Load(object sender, EventArgs e)
        {
            // Every other member reads curve, so they may only run after the Load event has fired.
            curve = new Curve[MAX_CURVE_NUM];
            // Starts with 4096 points, no horizontal shift and zoom 1, which means one sample per
            // logical unit.
            Curve.InitStatic(DATA_LENGTH, INTERVAL, 0, 1);
            brush = new SolidBrush(Color.Yellow);
            font = new System.Drawing.Font("SimSun", 10, System.Drawing.FontStyle.Regular);

            white_dash_pen = new Pen(Color.White, 1);
            white_dash_pen.DashStyle = DashStyle.Dot;

            hold = false;
        }

        private void Scope_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Scope V1.0\r\n\r\nCopyRight brilavik 2010-2012", "About...");
        }


        /*-------------------------------------------------------------------------
         Paint scope according 2 user
        -------------------------------------------------------------------------*/
        private void Scope_Paint(object sender, PaintEventArgs e)
        {
            // Draws off-screen at the control's current size, so the frame and grid stretch with
            // the control.
            Bitmap bitmap = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(bitmap);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

            /* Background */
            g.Clear(Color.Black);

            /* Frame */
            g.DrawRectangle(pen0, new Rectangle(1, 1, Width - 2, Height - 2));

            // The negative factors map 550 logical units onto the width and height and flip both
            // axes. With the translation below, x=0 lands 25 units from the right edge and x=500
            // lands 25 units from the left, while y runs upward from -250 at the bottom to 250 at
            // the top.
            g.ScaleTransform(-(float)Width / (float)(SCOPE_WIDTH + 2 * SCOPE_FRAME),
                             -(float)Height / (float)(SCOPE_HEIGHT + 2 * SCOPE_FRAME));
            g.TranslateTransform(-(SCOPE_WIDTH + SCOPE_FRAME),
                                 -(SCOPE_HEIGHT + 2 * SCOPE_FRAME) / 2);
            g.DrawRectangle(pen1, new Rectangle(0, -SCOPE_HEIGHT / 2, SCOPE_WIDTH, SCOPE_HEIGHT));

            /* Horizontal rule */
            g.SetClip(new Rectangle(0, SCOPE_HEIGHT / 2 + 5, SCOPE_WIDTH, 15));
            g.Clear(Color.Black);
            // A bar above the plot, 500/zoom_x units long, so it shrinks as the horizontal zoom
            // grows; zoom 2 gives a 250-unit bar.
            g.DrawRectangle(Pens.YellowGreen, new Rectangle(0, SCOPE_HEIGHT / 2 + 10,
                                                            (int)(SCOPE_WIDTH / Curve.zoom_x), SCOPE_FRAME / 5));


            /* Vertical rule */
            g.SetClip(new Rectangle(-20, -SCOPE_HEIGHT / 2, 15, SCOPE_HEIGHT));

            // Marks each shown curve's zero level in the right margin with a short line and an
            // arrowhead pointing into the plot, drawn in the curve's own pen.
            for (int i = 0; i < MAX_CURVE_NUM; i++)
            {
                if (null != curve[i])
                {
                    if (true == curve[i].show)
                    {
                        g.DrawLine(curve[i].pen,
                                   -15,
                                   curve[i].offset_y + 3,
                                   -5,
                                   curve[i].offset_y);
                        g.DrawLine(curve[i].pen, -20, curve[i].offset_y, 0, curve[i].offset_y);
                        g.DrawLine(curve[i].pen,
                                   -15,
                                   curve[i].offset_y - 3,
                                   -5,
                                   curve[i].offset_y);
                    }
                }
            }

            g.SetClip(new Rectangle(0, -SCOPE_HEIGHT / 2, SCOPE_WIDTH, SCOPE_HEIGHT));
            // The curve limit doubles as the grid spacing, giving 51 vertical and 51 horizontal
            // grid positions 10 units apart.
            int interval = MAX_CURVE_NUM;
            for (int i = 0; i <= SCOPE_WIDTH / interval; i++)
            {
                // Every fifth position, which is every 50 units, gets a full dotted line; the
                // others get only 5-unit ticks at both edges.
                if (i % 5 == 0)
                {
                    g.DrawLine(white_dash_pen, i * interval, -SCOPE_HEIGHT / 2,
                                               i * interval, SCOPE_HEIGHT / 2);
                }
                else
                {
                    g.DrawLine(white_dash_pen, i * interval, -SCOPE_HEIGHT / 2,
                                               i * interval, -SCOPE_HEIGHT / 2 + interval / 2);
                    g.DrawLine(white_dash_pen, i * interval, SCOPE_HEIGHT / 2,
                                               i * interval, SCOPE_HEIGHT / 2 - interval / 2);
                }
            }

            interval = MAX_CURVE_NUM;
            for (int i = -SCOPE_HEIGHT / 2 / interval; i <= SCOPE_HEIGHT / 2 / interval; i++)
            {
                if (i % 5 == 0)
                {
                    g.DrawLine(white_dash_pen, SCOPE_WIDTH, i * interval, 0, i * interval);
                }
                else
                {
                    g.DrawLine(white_dash_pen, SCOPE_WIDTH, i * interval, SCOPE_WIDTH - interval / 2, i * interval);
                    g.DrawLine(white_dash_pen, interval / 2, i * interval, 0, i * interval);
                }
            }

            /* Curve */
            g.TranslateTransform(SCOPE_WIDTH, 0);
            // Flips x back, so sample X=0, the newest, sits at the left edge of the plot and older
            // samples run rightwards.
            g.ScaleTransform(-1, 1);

            for (int i = 0; i < MAX_CURVE_NUM; i++)
            {
                if (null != curve[i])
                {
                    if (true == curve[i].show)
                    {
                        for (int j = 0; j < Curve.points; j++)
                        {
                            // With zoom_x 2 and offset_x 0, the sample of age 100 is drawn at
                            // x=200, so only the newest 250 samples fit the 500-unit plot. Y is
                            // the raw value times zoom_y plus offset_y.
                            curve[i].data_show[j].X = curve[i].data_raw[j].X * Curve.zoom_x + Curve.offset_x;
                            curve[i].data_show[j].Y = curve[i].data_raw[j].Y * curve[i].zoom_y + curve[i].offset_y;
                            
                        }
                        g.DrawLines(curve[i].pen, curve[i].data_show);

                    }
                }
            }

            // Undoes the flip and shift in reverse order, restoring the grid's coordinate space
            // for the labels.
            g.ScaleTransform(-1, 1);
            g.TranslateTransform(-SCOPE_WIDTH, 0);

            /* Horizontal string */
            g.ScaleTransform(-1, -1);

            // After the (-1,-1) scale, text comes out upright, and this clip covers the strip just
            // below the plot.
            g.SetClip(new Rectangle(-515, SCOPE_HEIGHT / 2 + 5, 530, 15));

            string dataShow = "";

            int[] time = new int[MAX_CURVE_NUM + 1];
            for (int i = 0; i < MAX_CURVE_NUM + 1; i++)
            {
                // Uses integer division with zoom_x truncated. With offset_x 0 and zoom 2, the
                // eleven labels read 0, 25, 50 and so on up to 250, one every 50 units, each
                // placed just left of a full grid line.
                time[i] = (-Curve.offset_x + i * 50) / (int)Curve.zoom_x;

                // Values below 100 get a leading space; values from 100 up to 4999 are printed as
                // they are.
                if (time[i] < MAX_CURVE_NUM)
                {
                    dataShow = " " + time[i].ToString();
                }
                else if(time[i] < 100)
                {
                    dataShow = " " + time[i].ToString();
                }
                else if (time[i] < INTERVAL)
                {
                    dataShow = time[i].ToString();
                }
                else if (time[i] < 5000)
                {
                    dataShow = time[i].ToString();
                }

                g.DrawString(dataShow, font, brush, -515 + i * 50,
                                SCOPE_HEIGHT / 2 + 5);
            }

            // Rotates the text by 90 degrees. The vertical scale is a fixed string of labels from
            // 500 to -500 and does not follow zoom_y or offset_y.
            g.RotateTransform(90);
            g.SetClip(new Rectangle(-255, 505, 520, 15));
            g.DrawString("500    400    300    200    100      0     -100   -200    -300   -400   -500",
                            font, brush,
                            -255, 505);

            // The panel shows the freshly drawn bitmap through pictureBox1, which covers the
            // control at its designer size; the picture it replaces is released.
            g.Dispose();
            Image old = pictureBox1.Image;
            pictureBox1.Image = bitmap;
            old?.Dispose();
        }

        /************************************************************************
        Save scope image while scope is showing 
        ************************************************************************/
        public void saveToolStripMenuItem_Click(object sender, EventArgs e)/*save picture*/
        {
            bool isSave = true;
            SaveFileDialog sfg = new SaveFileDialog();
            sfg.Title = "Save Scope image";
            sfg.Filter = ".bmp|*.bmp";
            if (sfg.ShowDialog() == DialogResult.OK)
            {
                string path = sfg.FileName;
                if (path != "" && path != null)
                {
                    ImageFormat format = ImageFormat.Bmp;
                    if (isSave == true)
                    {
                        try
                        {
                            // Captures pictureBox1, which holds the last painted frame, into a new
                            // bitmap the size of the client area. This replaces the bitmap field,
                            // which the finally block disposes whether or not the save succeeds.
                            bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                            pictureBox1.DrawToBitmap(bitmap, ClientRectangle);/*save whole picture include labels and buttons*/
                            bitmap.Save(path, format);
                            // TX.tpbccg is shown after a successful save, and TX.tpbcsb is shown
                            // for any exception from the capture or the save.
                            MessageBox.Show(TX.tpbccg);
                        }
                        catch
                        {
                            MessageBox.Show(TX.tpbcsb);
                        }
                        finally
                        {
                            bitmap.Dispose();/*release graphic handle*/
                        }
                    }
                    
                }
            }
             
        }

        public void saveData(object sender, EventArgs e)/*save scope data*/
        {
            // The file is written with File.WriteAllText, which replaces any existing content, and
            // TX.bcsjwj is shown afterwards.
            SaveFileDialog sfg=new SaveFileDialog();
            sfg.Filter=".czd|*.czd";
            sfg.FilterIndex = 2;
            sfg.ShowHelp = true;
            sfg.Title = "file czd";
            sfg.FileName = "";
            if (sfg.ShowDialog()==DialogResult.OK)
            {
                string path = sfg.FileName;
                string fileData="";
                int n = 0;
                // 512 lines of 8 values cover all 4096 samples of curve 0, newest first, each
                // truncated to long and followed by a comma. curve[0] must exist.
                for (int i = 0; i < 512; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (n >= 0 && n < DATA_LENGTH)
                        {
                            fileData = fileData + ((long)curve[0].data_raw[n].Y).ToString() + ",";//save text with ","
                            n++;
                        }
                        else
                        {
                            fileData += "0,";
                            n++;
                        }
                    }
                    fileData += "\r\n";//change line
                }
                File.WriteAllText(path, fileData);
                MessageBox.Show(TX.bcsjwj);
            }
              
        }
    }

    /// <summary>
    /// A small form that asks the user to pick one of two radio buttons.
    /// </summary>
    public class DataSelect : Form
    {
        public static bool rbtnone = false;
        public static bool rbtntwo = false;

        private Parameter parameter = null;
        private RadioButton rbtnOne;
        private RadioButton rbtnTwo;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;

        public DataSelect()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The only case handled is when neither button is checked, which shows a message box.
            if (!rbtnOne.Checked && !rbtnTwo.Checked)
            {
                MessageBox.Show("请选择！");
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rbtnOne = new System.Windows.Forms.RadioButton();
            this.rbtnTwo = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbtnOne
            // 
            this.rbtnOne.AutoSize = true;
            this.rbtnOne.Location = new System.Drawing.Point(51, 53);
            this.rbtnOne.Name = "rbtnOne";
            this.rbtnOne.Size = new System.Drawing.Size(107, 16);
            this.rbtnOne.TabIndex = 0;
            this.rbtnOne.TabStop = true;
            this.rbtnOne.Text = "选择第一组数据";
            this.rbtnOne.UseVisualStyleBackColor = true;
            // 
            // rbtnTwo
            // 
            this.rbtnTwo.AutoSize = true;
            this.rbtnTwo.Location = new System.Drawing.Point(51, 95);
            this.rbtnTwo.Name = "rbtnTwo";
            this.rbtnTwo.Size = new System.Drawing.Size(107, 16);
            this.rbtnTwo.TabIndex = 1;
            this.rbtnTwo.TabStop = true;
            this.rbtnTwo.Text = "选择第二组数据";
            this.rbtnTwo.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DataSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 208);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbtnTwo);
            this.Controls.Add(this.rbtnOne);
            this.Name = "DataSelect";
            this.Text = "数据选择";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
