/*
 * A dialog that adds lab or exam items to one template. On load it fills the body-part list, with
 * an empty first entry, and then the item list. Switching the radio buttons reloads the items from
 * either the lab or the exam dictionaries. Each Add writes the selected item to menu_detail, and
 * only if the insert affects a row does it append a matching, selected row to m_dtItem. Confirm
 * just closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace ELBEREX.EMRHisCustom
{
    /// <summary>
    /// 向模版m_strMenuId添加检验或检查项目，每添加一项即存入menu_detail并加入m_dtItem（选中）
    /// </summary>
    public partial class frmHisCustomAddMenuDetail : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller must set this before Add is used. It needs the SELECT_FLAG, MENU_ID,
        /// ITEM_CODE, ITEM_CLASS, ITEM_TYPE, ITEM_NAME, ITEM_CLASS_NAME and PART columns.
        /// </summary>
        public DataTable m_dtItem;
        public string m_strMenuName = "";
        public string m_strMenuId = "";
        /// <summary>
        /// The connection name passed to DALUseSpecial on every query in this form.
        /// </summary>
        string m_strDBConnet = "HISConnect";

        public frmHisCustomAddMenuDetail()
        {
            InitializeComponent();
        }

        private void frmHisCustomAddMenuDetail_Load(object sender, EventArgs e)
        {
            this.Text = "添加模版项目 --" + m_strMenuName;
            DataTable dtPart = DALUseSpecial.Query("select DICT_NAME from emrcpoe_dict_detail where CLASS_CODE='BODYPART' order by ORDER_NO", m_strDBConnet).Tables[0];
            // The empty first entry lets an exam item be added with no body part.
            cmbPart.Items.Add("");
            foreach (DataRow dr in dtPart.Rows)
            {
                cmbPart.Items.Add(dr["DICT_NAME"].ToString());
            }
            FillItem();
        }

        /// <summary>
        /// 检验项目的类别是其所在检验单的上级单，检查项目的类别是检查类别
        /// </summary>
        private void FillItem()
        {
            string strSql;
            // Both queries alias their columns to the same ITEM_* names, so the list and Add treat
            // either kind of item alike. A lab item appears only if its sheet has a parent sheet.
            if (rbLab.Checked)
                strSql = "select c.LAB_SHEET_ID as ITEM_CLASS,c.SHEET_TITLE as ITEM_CLASS_NAME,a.LAB_ITEM_CODE as ITEM_CODE,a.LAB_ITEM_NAME as ITEM_NAME"
                    + " from lab_sheet_items a,lab_sheet_master b,lab_sheet_master c where b.LAB_SHEET_ID=a.LAB_SHEET_ID and c.LAB_SHEET_ID=b.PARENT_ID order by c.LAB_SHEET_ID,a.INPUT_CODE";
            else
                strSql = "select a.EXAM_CLASS_CODE as ITEM_CLASS,a.EXAM_CLASS_NAME as ITEM_CLASS_NAME,b.EXAM_ITEM_CODE as ITEM_CODE,b.EXAM_ITEM_NAME as ITEM_NAME"
                    + " from exam_class_dict a,exam_item_dict b where b.EXAM_CLASS_CODE=a.EXAM_CLASS_CODE order by a.EXAM_CLASS_CODE,b.INPUT_CODE";
            lvItem.Items.Clear();
            foreach (DataRow dr in DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0].Rows)
            {
                ListViewItem lviItem = new ListViewItem(new string[] { dr["ITEM_CLASS_NAME"].ToString(), dr["ITEM_NAME"].ToString() });
                // The source row is kept in Tag, so Add can read the codes that the list does not
                // show.
                lviItem.Tag = dr;
                lvItem.Items.Add(lviItem);
            }
            // A body part applies only to exam items; for lab items, Add stores an empty part.
            cmbPart.Enabled = rbExam.Checked;
        }

        /// <summary>
        /// Only rbLab is wired up. Selecting rbExam unchecks rbLab, which raises this event too.
        /// </summary>
        private void rbLab_CheckedChanged(object sender, EventArgs e)
        {
            FillItem();
        }

        private void spbtnAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens when no item is selected. MultiSelect is off, so at most one item is
            // used.
            if (lvItem.SelectedItems.Count == 0) return;
            DataRow drItem = (DataRow)lvItem.SelectedItems[0].Tag;
            string strType = rbLab.Checked ? "检验" : "检查";
            string strPart = rbLab.Checked ? "" : cmbPart.Text;
            string strSql = "insert into menu_detail(menu_id,item_code,item_class,item_type,item_name,item_class_name,part) values(@menu_id,@item_code,@item_class,@item_type,@item_name,@item_class_name,@part)";
            // The row is added to m_dtItem only when the insert reports an affected row, which
            // keeps the table in step with menu_detail.
            if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet,
                new MySqlParameter("@menu_id", m_strMenuId), new MySqlParameter("@item_code", drItem["ITEM_CODE"]),
                new MySqlParameter("@item_class", drItem["ITEM_CLASS"]), new MySqlParameter("@item_type", strType),
                new MySqlParameter("@item_name", drItem["ITEM_NAME"]), new MySqlParameter("@item_class_name", drItem["ITEM_CLASS_NAME"]),
                new MySqlParameter("@part", strPart)) > 0)
            {
                DataRow dr = m_dtItem.NewRow();
                dr["SELECT_FLAG"] = 1;
                dr["MENU_ID"] = m_strMenuId;
                dr["ITEM_CODE"] = drItem["ITEM_CODE"];
                dr["ITEM_CLASS"] = drItem["ITEM_CLASS"];
                dr["ITEM_TYPE"] = strType;
                dr["ITEM_NAME"] = drItem["ITEM_NAME"];
                dr["ITEM_CLASS_NAME"] = drItem["ITEM_CLASS_NAME"];
                dr["PART"] = strPart;
                m_dtItem.Rows.Add(dr);
            }
        }

        private void spbtnConfirm_Click(object sender, EventArgs e)
        {
            // Items were already stored as each one was added, so confirming writes nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
