/*
 * A small fixed dialog with a tip label and a progress bar and no close box, which callers drive
 * through setTipText, setRange and setPos.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// 加载进度窗口：提示文字和进度条
    /// </summary>
    public class frmLoadProgress : Form
    {
        private Label lblTip;
        private ProgressBar pbLoad;

        public frmLoadProgress()
        {
            this.lblTip = new Label();
            this.pbLoad = new ProgressBar();
            this.lblTip.Location = new Point(12, 12);
            this.lblTip.Size = new Size(296, 20);
            this.pbLoad.Location = new Point(12, 38);
            this.pbLoad.Size = new Size(296, 20);
            this.ClientSize = new Size(320, 70);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.pbLoad);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
        }

        public void setTipText(string strTip)
        {
            lblTip.Text = strTip;
        }

        public void setRange(int nMin, int nMax)
        {
            // Set the range before calling setPos, because ProgressBar rejects a Value outside
            // Minimum..Maximum with an ArgumentOutOfRangeException.
            pbLoad.Minimum = nMin;
            pbLoad.Maximum = nMax;
        }

        public void setPos(int nPos)
        {
            pbLoad.Value = nPos;
            // Refresh repaints at once, so the bar moves even while work keeps the message loop
            // busy.
            pbLoad.Refresh();
        }
    }
}
