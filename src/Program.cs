using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EMRHisCustom
{
    static class Program
    {
        /// <summary>
        /// EMRHisCustom.exe operation USER_ID PATIENT_ID VISIT_ID
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int nVisitID;
            if (args.Length != 4 || args[0] != "operation" || !int.TryParse(args[3], out nVisitID))
            {
                Console.Error.WriteLine("usage: EMRHisCustom.exe operation USER_ID PATIENT_ID VISIT_ID");
                return 1;
            }
            EmrSysPubVar.loadSessionInfo(args[1], args[2], nVisitID);
            Application.EnableVisualStyles();
            Application.Run(new frmOperationApply());
            return 0;
        }
    }
}
