/*
 * Command-line entry point: it checks the four arguments, loads the session for the given user,
 * patient and visit, then runs either frmOperationApply or a form built around UCHisCustomLab.
 */
using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EMRHisCustom
{
    static class Program
    {
        /// <summary>
        /// EMRHisCustom.exe operation|lab USER_ID PATIENT_ID VISIT_ID
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int nVisitID;
            // Fails with exit code 1 and a usage line when there are not exactly four arguments,
            // the mode is unknown, or VISIT_ID is not an integer.
            if (args.Length != 4 || (args[0] != "operation" && args[0] != "lab") || !int.TryParse(args[3], out nVisitID))
            {
                Console.Error.WriteLine("usage: EMRHisCustom.exe operation|lab USER_ID PATIENT_ID VISIT_ID");
                return 1;
            }
            // The session is loaded before any form is created, so the static session values are
            // already set when the forms exist.
            EmrSysPubVar.loadSessionInfo(args[1], args[2], nVisitID);
            Application.EnableVisualStyles();
            Application.Run(args[0] == "operation" ? new frmOperationApply() : CreateLabHost());
            return 0;
        }

        /// <summary>
        /// 宿主窗体：承载检验检查申请控件，关闭时由控件检查未保存的修改
        /// </summary>
        private static Form CreateLabHost()
        {
            Form frmHost = new Form();
            UCHisCustomLab ucLab = new UCHisCustomLab();
            ucLab.Dock = DockStyle.Fill;
            frmHost.ClientSize = ucLab.Size;
            frmHost.Controls.Add(ucLab);
            frmHost.StartPosition = FormStartPosition.CenterScreen;
            frmHost.Text = "检验检查申请";
            // The window title follows the control's Text once the control has loaded.
            ucLab.Load += delegate { frmHost.Text = ucLab.Text; };
            frmHost.FormClosing += new FormClosingEventHandler(ucLab.UCHisCustomLab_FormClosing);
            ucLab.spbtnClose.Click += delegate { frmHost.Close(); };
            return frmHost;
        }
    }
}
