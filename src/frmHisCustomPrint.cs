/*
 * Prints a title, a block of header name–value pairs and a list of body rows as one page on the
 * default printer. PrintPrescription stores its three arguments in fields and then calls Print,
 * which raises PrintPage; doc_PrintPage draws from those fields, so they must be set first. In
 * both tables, column 0 holds the name and column 1 the value.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ELBEREX.EMRHisCustom
{
    /// <summary>
    /// 打印申请单：标题，表头(病人信息)及表体的“名称-内容”行，在默认打印机上打印一页
    /// </summary>
    public class frmHisCustomPrint : Form
    {
        private string m_strTitle;
        private DataTable m_dtHead;
        private DataTable m_dtBody;

        public void PrintPrescription(string strTitle, DataTable dtHead, DataTable dtBody)
        {
            m_strTitle = strTitle;
            m_dtHead = dtHead;
            m_dtBody = dtBody;
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = strTitle;
                // StandardPrintController prints without the status dialog that the default print
                // controller shows.
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += new PrintPageEventHandler(this.doc_PrintPage);
                doc.Print();
            }
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font fntTitle = new Font("SimSun", 16F, FontStyle.Bold))
            using (Font fnt = new Font("SimSun", 10.5F))
            {
                // 以磅为单位绘制(页边距以百分之一英寸给出)
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // One inch is 72 points and margins are in hundredths of an inch, so each value is
                // scaled by 0.72; for example, a margin of 100 becomes 72 points.
                RectangleF rc = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                float fLine = fnt.GetHeight(e.Graphics) + 6;
                using (StringFormat sfCenter = new StringFormat())
                {
                    sfCenter.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_strTitle, fntTitle, Brushes.Black, rc.Left + rc.Width / 2f, rc.Top, sfCenter);
                }
                float y = rc.Top + fntTitle.GetHeight(e.Graphics) + 12;
                // 表头每行三项，每项限在本行的三分之一内
                for (int i = 0; i < m_dtHead.Rows.Count; i++)
                {
                    // Item i goes to column i % 3. y advances after the third item of a line or
                    // after the last item, so four items take two lines: three on the first and
                    // one on the second.
                    e.Graphics.DrawString(m_dtHead.Rows[i][0] + "：" + m_dtHead.Rows[i][1], fnt, Brushes.Black, new RectangleF(rc.Left + (i % 3) * rc.Width / 3f, y, rc.Width / 3f, fLine));
                    if (i % 3 == 2 || i == m_dtHead.Rows.Count - 1) y += fLine;
                }
                e.Graphics.DrawLine(Pens.Black, rc.Left, y + 2, rc.Right, y + 2);
                y += 12;
                foreach (DataRow dr in m_dtBody.Rows)
                {
                    e.Graphics.DrawString(dr[0] + "  " + dr[1], fnt, Brushes.Black, rc.Left, y);
                    y += fLine;
                }
            }
        }
    }
}
