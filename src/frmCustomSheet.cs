/*
 * Lets the user browse templates from menu_dict for the current department plus the hospital-wide
 * '*' rows, filter them by input code, and manage each template's items in menu_detail. On load,
 * FillMenu reads the templates and replaces department codes with display names. Filter then binds
 * a filtered DataView and loads the details of the focused template. The add and delete buttons
 * run SQL through DALUseSpecial on one named connection and then refresh the local tables. Confirm
 * and Cancel only set DialogResult and close, and the public m_dtMenuDetail lets the caller read
 * the detail rows afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;

namespace ELBEREX.EMRHisCustom
{
    public partial class frmCustomSheet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Template rows for the top grid. After FillMenu, its DEPT_CODE column holds department
        /// display names rather than codes. Rows created by spbtnMenuAdd are appended here instead
        /// of being re-queried.
        /// </summary>
        private DataTable m_dtMenu = new DataTable();
        /// <summary>
        /// Replaced by a fresh query result each time the focused template changes. Every row comes
        /// back with SELECT_FLAG set to 1.
        /// </summary>
        public DataTable m_dtMenuDetail=new DataTable();
        /// <summary>
        /// Connection name passed to every DALUseSpecial call in this form.
        /// </summary>
        string m_strDBConnet = "HISConnect";
        public frmCustomSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Null stays null, and concatenating null into the SQL string adds
            // nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 取得菜单数据
        /// <summary>
        /// 取得菜单数据
        /// </summary>
        private void FillMenu()
        {
            // The IN list matches the user's own department code and the '*' rows shared by the
            // whole hospital.
            string strSql = "select * from menu_dict where dept_code in ('" + EscapeSql(EmrSysPubVar.getDeptCode()) + "','*')";
            m_dtMenu = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
            if (m_dtMenu.Rows.Count > 0)
            {
                foreach (DataRow dr in m_dtMenu.Rows)
                {
                    // Overwrites the code in place: '*' becomes 全院 and any other code becomes its
                    // department name. The original codes are not kept in this table.
                    dr["DEPT_CODE"] = dr["DEPT_CODE"].ToString() == "*" ? "全院" : EmrSysPubFunction.getDeptName(dr["DEPT_CODE"].ToString(), false);
                }
            }
            // Binds the full table directly. Filter later rebinds the grid to a DataView over the
            // same table.
            gcMenu.DataSource = m_dtMenu;
        }
        #endregion


        #region 关闭窗体
        /// <summary>
        /// 关闭退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel lets a caller of ShowDialog tell this exit apart from Confirm.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCustomSheet_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the filter box so typing filters the list immediately.
            txtINPUT_CODE.Focus();
        }

        private void frmCustomSheet_Load(object sender, EventArgs e)
        {
            // FillMenu has to run first, because Filter reads m_dtMenu and returns no rows until
            // the table is loaded.
            this.FillMenu();
            Filter();
        }

        #region 菜单焦点改变
        /// <summary>
        /// 菜单焦点改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMenu_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Skips loading when no template row is selected.
            if (gvMenu.SelectedRowsCount > 0)
            {
                DataRow dr = gvMenu.GetDataRow(gvMenu.FocusedRowHandle);
                // MENU_ID is concatenated without quotes as a numeric value. The constant 1 for
                // SELECT_FLAG shows every item as checked, because the check editor treats 1 as
                // checked and 0 as unchecked.
                string strSql = @"select 1 as SELECT_FLAG,MENU_ID,ITEM_CODE,ITEM_CLASS,ITEM_TYPE,ITEM_NAME,ITEM_CLASS_NAME,PRICE,PART from MENU_DETAIL where menu_id=" + dr["MENU_ID"].ToString();
                m_dtMenuDetail = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
                gcMenuDetail.DataSource = m_dtMenuDetail;
            }
        }
        #endregion

        #region 根据拼音码过滤
        /// <summary>
        /// 根据拼音码过滤菜单
        /// </summary>
        private void Filter()
        {
            // When m_dtMenu is empty the grid keeps its current data source and no filter is
            // applied.
            if (m_dtMenu.Rows.Count > 0)
            {

                DataView dv = new DataView(m_dtMenu);
                if (!string.IsNullOrEmpty(txtINPUT_CODE.Text))
                    dv.RowFilter = "INPUT_CODE like '%" + txtINPUT_CODE.Text.Replace("'", "''") + "%'";
                gcMenu.DataSource = dv;
            }
            // Repeats the focus handler's query so the detail grid matches whichever row is
            // focused after rebinding.
            if (gvMenu.SelectedRowsCount > 0)
            {
                DataRow dr = gvMenu.GetDataRow(gvMenu.FocusedRowHandle);
                string strSql = @"select 1 as SELECT_FLAG,MENU_ID,ITEM_CODE,ITEM_CLASS,ITEM_TYPE,ITEM_NAME,ITEM_CLASS_NAME,PRICE,PART from MENU_DETAIL where menu_id=" + dr["MENU_ID"].ToString();
                m_dtMenuDetail = DALUseSpecial.Query(strSql,m_strDBConnet).Tables[0];
                gcMenuDetail.DataSource = m_dtMenuDetail;
            }
        }
        /// <summary>
        /// 过滤方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtINPUT_CODE_TextChanged(object sender, EventArgs e)
        {
            Filter();
        }
        #endregion

        #region 添加菜单
        /// <summary>
        /// 添加菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnMenuAdd_Click(object sender, EventArgs e)
        {
            frmHisCustomAddSheet frmAddSheet = new frmHisCustomAddSheet();
            if (frmAddSheet.ShowDialog() == DialogResult.OK)
            {
                int intMenuID = 9999;
                string strSql = "select max(menu_id) as menu_id from menu_dict";
                object os = DALUseSpecial.GetSingle(strSql,m_strDBConnet);
                // When GetSingle returns null, counting starts from 0, so the first template gets
                // id 1. If the current maximum is 12, the new id is 13.
                if (os != null)
                    intMenuID = Convert.ToInt32(os.ToString());
                else
                    intMenuID = 0;
                intMenuID++;
                // Every text value is escaped. The id is a number, so it is not quoted.
                strSql = @"insert into menu_dict(menu_id,menu_name,menu_memo,input_code,dept_code,create_user_id) values(" + intMenuID.ToString() + ",'" + EscapeSql(frmAddSheet.m_strMenuName) + "','" + EscapeSql(frmAddSheet.m_strMenuMemo) + "','" + EscapeSql(frmAddSheet.m_strInputCode) + "','" + EscapeSql(frmAddSheet.m_strDeptCode) + "','" + EscapeSql(EmrSysPubVar.getUserID()) + "')";
                if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet) > 0)
                {
                    // Mirrors the inserted row locally so the grid updates without a new query.
                    // The department code is converted to a display name the same way FillMenu
                    // does it.
                    DataRow dr = m_dtMenu.NewRow();
                    dr["menu_id"] = intMenuID;
                    dr["menu_name"] = frmAddSheet.m_strMenuName;
                    dr["menu_memo"] = frmAddSheet.m_strMenuMemo;
                    dr["input_code"] = frmAddSheet.m_strInputCode;
                    dr["dept_code"] = frmAddSheet.m_strDeptCode=="*"?"全院":EmrSysPubFunction.getDeptName(frmAddSheet.m_strDeptCode,false);
                    dr["create_user_id"] = EmrSysPubVar.getUserID();
                    m_dtMenu.Rows.Add(dr); 
                    // Rebinds under the current filter text, then moves the focus to the new row
                    // by its MENU_ID.
                    Filter();
                    gvMenu.FocusedRowHandle = gvMenu.LocateByValue("MENU_ID", intMenuID);
                    MessageBox.Show("添加成功!");
                }
            }
        }
        #endregion

        #region 确定
        /// <summary>
        /// 确定退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnConfirm_Click(object sender, EventArgs e)
        {
            // OK tells the caller to take its results from this form, for example m_dtMenuDetail.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 删除菜单
        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnMenuDelete_Click(object sender, EventArgs e)
        {
            if (gvMenu.SelectedRowsCount > 0)
            {
                DataRow dr = gvMenu.GetDataRow(gvMenu.FocusedRowHandle);
                if (MessageBox.Show("确定要删除模版名称为:" + dr["menu_name"].ToString() + " 的模版项以及其子项?", "警告:", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Both deletes run in one transaction, so the template and its items are
                    // removed together or not at all.
                    string[] arrSql = new string[2];
                    arrSql[0] = "delete from menu_dict where menu_id=" + dr["menu_id"].ToString();
                    arrSql[1] = "delete from menu_detail where menu_id=" + dr["menu_id"].ToString();
                    if (DALUseSpecial.ExecuteSqlTran(arrSql,m_strDBConnet) == true)
                    {
                        // Reloads the templates from the database, then Filter reapplies the
                        // filter text and reloads the details of the newly focused row.
                        FillMenu();
                        Filter();
                        MessageBox.Show("删除成功!");
                    }
                }
            }
        }
        #endregion

        #region 添加附加项目
        /// <summary>
        /// 添加附加项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnDetailAdd_Click(object sender, EventArgs e)
        {
            if (gvMenu.SelectedRowsCount > 0)
            {
                DataRow dr = gvMenu.GetDataRow(gvMenu.FocusedRowHandle);
                frmHisCustomAddMenuDetail frmAddMenuDetail = new frmHisCustomAddMenuDetail();
                // Hands the current detail table to the dialog. On OK, the table the dialog
                // returns replaces m_dtMenuDetail.
                frmAddMenuDetail.m_dtItem = m_dtMenuDetail;
                frmAddMenuDetail.m_strMenuName = dr["menu_name"].ToString();
                frmAddMenuDetail.m_strMenuId = dr["menu_id"].ToString();
                if (frmAddMenuDetail.ShowDialog() == DialogResult.OK)
                {
                    m_dtMenuDetail = frmAddMenuDetail.m_dtItem;
                }
            }
            else
            {
                MessageBox.Show("模版项没有选中的项,不能进行添加!");
            }
        }
        #endregion

        #region 项目删除操作
        /// <summary>
        /// 项目删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnDetailDelete_Click(object sender, EventArgs e)
        {
            if (gvMenuDetail.SelectedRowsCount > 0)
            {
                DataRow dr = gvMenuDetail.GetDataRow(gvMenuDetail.FocusedRowHandle);
                if (MessageBox.Show("确定要删除模版子项项目名称为:" + dr["item_name"].ToString() + " 的模版子项?", "警告:", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A detail row is identified by menu_id, item_code and item_class together, so
                    // only that one item of the template is deleted.
                    string strSql = "delete from menu_detail where menu_id=" + dr["menu_id"].ToString() + " and item_code='" + EscapeSql(dr["item_code"].ToString()) + "' and item_class='" + EscapeSql(dr["item_class"].ToString()) + "'";

                    if (DALUseSpecial.ExecuteSql(strSql,m_strDBConnet) > 0)
                    {
                        // The local row is removed only after the database reports at least one
                        // affected row, which keeps the grid in step with the table.
                        m_dtMenuDetail.Rows.Remove(dr);
                        MessageBox.Show("删除成功!");
                    }
                }
            }
            else
            {
                MessageBox.Show("模版列表项没有选中的行,不能删除!");
            }
        }
        #endregion
    }
}
