/*
 * Collects a new template's name, memo, input code and scope. On confirm it stores the trimmed
 * values in the public fields and closes with OK, so a caller should read those fields only after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EMRHisCustom
{
    /// <summary>
    /// 新建检查检验模版：名称、备注、拼音码，本科室或全院(*)
    /// </summary>
    public partial class frmHisCustomAddSheet : DevExpress.XtraEditors.XtraForm
    {
        public string m_strMenuName = "";
        public string m_strMenuMemo = "";
        public string m_strInputCode = "";
        public string m_strDeptCode = "";

        public frmHisCustomAddSheet()
        {
            InitializeComponent();
        }

        private void spbtnConfirm_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty, and the dialog stays open.
            if (txtMenuName.Text.Trim().Length == 0)
            {
                MessageBox.Show("模版名称不能为空!");
                txtMenuName.Focus();
                return;
            }
            m_strMenuName = txtMenuName.Text.Trim();
            m_strMenuMemo = txtMenuMemo.Text.Trim();
            // The input code is stored upper-case; for example " py " becomes "PY".
            m_strInputCode = txtInputCode.Text.Trim().ToUpper();
            m_strDeptCode = rbHospital.Checked ? "*" : EmrSysPubVar.getDeptCode();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void spbtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
