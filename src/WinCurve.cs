/*
 * Draws the recent distance history as a blue polyline inside a gray frame, redrawing on each 200
 * ms timer tick while the window is visible. Paint reads Test.CommuniMsg.disViewCache and scales
 * every value against the largest one, which is at least 1.0. A user close only hides the window
 * and clears Test.isShowCurve.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Test_905
{
    public partial class WinCurve : Form
    {
        //曲线四周留白
        const int CurveMargin = 30;

        public WinCurve()
        {
            InitializeComponent();
        }

        //显示时定时刷新曲线
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (Visible)
                Invalidate();
        }

        //用GDI+画出距离曲线，最早的数据在左边
        private void WinCurve_Paint(object sender, PaintEventArgs e)
        {
            double[] data = Test.CommuniMsg.disViewCache.ToArray();
            int w = ClientSize.Width - 2 * CurveMargin;
            int h = ClientSize.Height - 2 * CurveMargin;
            e.Graphics.DrawRectangle(Pens.Gray, CurveMargin, CurveMargin, w, h);
            if (data.Length < 2)
                return;

            // Starting at 1.0 keeps the divisor positive when all values are zero.
            double max = 1.0;
            foreach (double d in data)
                max = Math.Max(max, d);
            e.Graphics.DrawString(max.ToString("f1") + "m", Font, Brushes.Black, 0, 0);

            PointF[] points = new PointF[data.Length];
            for (int i = 0; i < data.Length; i++)
                points[i] = new PointF(CurveMargin + i * w / (float)(data.Length - 1), (float)(CurveMargin + h - data[i] / max * h));
            e.Graphics.DrawLines(Pens.Blue, points);
        }

        //关闭时只隐藏，再次点击按键可以重新显示
        private void WinCurve_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for any other reason, such as the application exiting, go through.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Test.isShowCurve = false;
            Hide();
        }
    }
}
