/*
 * A WinForms user control that draws a progress bar. Total and Step hold the range and current
 * value, and each setter invalidates the control so the Paint handler redraws it. Painting turns
 * the two fields into a percentage and a filled width. It draws a border, stretches the bitmap's
 * first pixel column across the filled width, and writes the percentage near the centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace MemWord
{
    public partial class ProcessCtrl : UserControl
    {
        #region Property
        /// <summary>
        /// Writing these public fields directly skips the repaint that the properties trigger.
        /// </summary>
        public int m_Total = 0;
        public int m_Step = 0;

        /// <summary>
        /// 滚动条总长
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int Total
        {
            set
            {
                m_Total = value;
                this.Invalidate();
            }
            get
            {
                return m_Total;
            }
        }

        /// <summary>
        /// 滚动条当前值
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int Step
        {
            set
            {
                m_Step = value;
                this.Invalidate();
            }
            get
            {
                return m_Step;
            }
        }
        #endregion
        #region Constructor
        public ProcessCtrl()
        {
            InitializeComponent();
        }
        #endregion
        #region Event

        private void ProcessCtrl_Paint(object sender, PaintEventArgs e)
        {
            ProcessCtrlDraw(e.Graphics);
        }
        #endregion
        #region Method
        private void ProcessCtrlDraw(Graphics g)
        {
            Rectangle rect = new Rectangle();             //绘制区域
            rect.Height = this.Height;
            rect.Width = this.Width;
            rect.X = 0;
            rect.Y = 0;
            // Each read of the resource makes a new bitmap: it is read once and disposed with the
            // brushes, pen and font below.
            Bitmap lineBg = global::MemWord.Properties.Resources.line_bg;
            TextureBrush brush = new TextureBrush(lineBg);

            float m = 0.0f;
            // A Step below 1, or a Total of 0 or less, gives 0%. For example, Step 25 of Total 200
            // gives 12.5, shown as "12.50%". Step is not clamped, so 300 of 200 shows "150.00%".
            if ((m_Step < 1))
            {
                m = 0;
            }
            else
            {
                if ((m_Total > 0))
                {
                    m = (100.0f * m_Step / m_Total);
                }
                else
                {
                    m = 0;
                }
            }
            int step = 0;
            float width = rect.Width;
            if ((m > 0))
            {
                // This runs only when m > 0, which implies Total > 0, so there is no division by
                // zero. With a width of 206 and 25/200, the fill is Convert.ToInt32(25.75), which
                // is 26 px.
                step = System.Convert.ToInt32(width * ((float)m_Step / m_Total));
            }

            string text = m.ToString("f2") + "%";   //百分比或其他文字
            SolidBrush textBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.LightSkyBlue);
            Font font = new Font("宋体", 9);
            Point t = new Point();
            // The text starts 16 px left of centre, a fixed offset that is not measured from the
            // string.
            t.X = rect.Width / 2 - 16;
            t.Y = 0;
            g.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
            // The fill starts at (1,1) and is 2 px shorter than the control, keeping it inside the
            // 1 px border.
            g.DrawImage(lineBg, new RectangleF(1, 1, step, rect.Height - 2), new RectangleF(0, 0, 1, lineBg.Height), GraphicsUnit.Pixel);
            g.DrawString(text, font, textBrush, t);
            brush.Dispose();
            textBrush.Dispose();
            pen.Dispose();
            font.Dispose();
            lineBg.Dispose();
        }
        #endregion
    }
}
