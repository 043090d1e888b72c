/*
 * Handles the lab and exam application grids: editor key hooks, save prompts on close, saving
 * checked rows as a named menu template, uploading a summary text, and filtering both grids by
 * priority. Unsaved work is detected from the pending changes in m_dsExamApply and m_dsLabApply,
 * plus any rows held in m_dtDeletedExamApply and m_dtDeletedLabApply. At most one cell editor at a
 * time is hooked, through m_gridViewActiveEditor. ShownEditor attaches that editor's KeyDown
 * handler and HiddenEditor detaches it, so the two must run in pairs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using System.Data;
using ELBEREX.EmrSysWebservices;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using ELBEREX.EmrSysAdaper;

namespace ELBEREX.EMRHisCustom
{
    public partial class UCHisCustomLab : System.Windows.Forms.UserControl, ELBEREX.EmrSysCom.EmrEditUCInterface
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value becomes an empty string, which avoids a
        /// NullReferenceException when the SQL is concatenated.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            if (strValue == null) return "";
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Shared by the lab grid and by whichever cell editor gridViewLab_ShownEditor hooked, so
        /// F9 works whether or not a cell is being edited. It does nothing when no data row is
        /// focused or for any key other than F9.
        /// </summary>
        private void gridViewLab_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridViewLab.FocusedRowHandle < 0) return;
            if (e.KeyCode != Keys.F9) return;
            m_bCurInputGridview = false;
            cmdOrderTextInPut(true);
        }

        /// <summary>
        /// Checks exams first, then labs. A table counts as changed if it has added, modified or
        /// deleted rows, or rows in its separate deleted table.
        /// </summary>
        public void UCHisCustomLab_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataSet dsAdd = m_dsExamApply.GetChanges(DataRowState.Added);
            DataSet dsModify = m_dsExamApply.GetChanges(DataRowState.Modified);
            DataSet dsDelete = m_dsExamApply.GetChanges(DataRowState.Deleted);
            if (dsAdd != null || dsModify != null || dsDelete != null || m_dtDeletedExamApply.Rows.Count != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("检查申请单已修改，保存吗？", "信息", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    // After a Yes answer the form is saved and the close is cancelled, so the user
                    // has to close again. Returning here means the lab table is not checked on
                    // this pass.
                    spbtnExamSave_Click(sender, e);
                    e.Cancel = true;
                    return;
                }
            }

            // This check is reached only if the user answered No to the exam prompt or there were
            // no exam changes.
            dsAdd = m_dsLabApply.GetChanges(DataRowState.Added);
            dsModify = m_dsLabApply.GetChanges(DataRowState.Modified);
            dsDelete = m_dsLabApply.GetChanges(DataRowState.Deleted);
            if (dsAdd != null || dsModify != null || dsDelete != null || m_dtDeletedLabApply.Rows.Count != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("检验申请单已修改，保存吗？", "信息", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    btnLabSave_Click(sender, e);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Saves the checked rows of both tables as a new menu_dict record with menu_detail lines.
        /// Nothing is written if the dialog is cancelled or if both tables are empty.
        /// </summary>
        private void spbtnSetMenu_Click(object sender, EventArgs e)
        {
            if (m_dtExamApply.Rows.Count < 1 && m_dtLabApply.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("没有检查检验项,不能设置模版!");
                return;
            }
            frmHisCustomAddSheet frmAdd = new frmHisCustomAddSheet();
            if (frmAdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int menuID = 9999;
                string strSQL = "select max(menu_id) as menu_id from menu_dict";
                // The new id is the current maximum plus one. If the query returns no object, the
                // id starts from 0, so the first menu gets id 1.
                Object oTmp = DALUseSpecial.GetSingle(strSQL, m_strDBConnet);
                if (oTmp != null)
                  menuID = Convert.ToInt32(oTmp.ToString());
                else menuID = 0;

                menuID++;

                strSQL = "insert into menu_dict(menu_id,menu_name,menu_memo,input_code,dept_code,create_user_id) values("
                    + menuID.ToString() + ",'" + EscapeSql(frmAdd.m_strMenuName) + "','" + EscapeSql(frmAdd.m_strMenuMemo) + "','"
                    + EscapeSql(frmAdd.m_strInputCode) + "','" + EscapeSql(frmAdd.m_strDeptCode) + "','" + EscapeSql(EmrSysPubVar.getUserID()) + "')";
                // The detail rows are written only when the header insert reports at least one
                // affected row.
                if (DALUseSpecial.ExecuteSql(strSQL, m_strDBConnet) > 0)
                {

                    //lab_item_code item_class item_name item_class_name 
                    if (m_dtLabApply.Rows.Count > 0)
                    {
                        // Holds the lab item codes already written, so a code that appears on
                        // several checked rows is inserted only once per menu.
                        List<String> liItemCode = new List<string>();
                        foreach (DataRow dr in m_dtLabApply.Rows)
                        {
                            // Only rows whose PRINT_FLAG is "1" are included in the template.
                            if (dr["PRINT_FLAG"].ToString() == "1")
                            {
                                Boolean bSave = true;
                                if (liItemCode.Count > 0)
                                {
                                    for (int i = 0; i < liItemCode.Count; i++)
                                    {
                                        if (dr["item_code"].ToString() == liItemCode[i])
                                        {
                                            bSave = false;
                                            break;
                                        }
                                    }
                                }
                                if (bSave)
                                {
                                    // Finds the parent_id of a sheet that lists this item. That id
                                    // is then used as the lab_sheet_id of the master row read
                                    // next, so the detail row takes its class and title from the
                                    // parent sheet. If no sheet is found, the id stays empty and
                                    // the master lookup finds nothing.
                                    string strSheetSql = "select b.parent_id from lab_sheet_items a,lab_sheet_master b where b.lab_sheet_id=a.lab_sheet_id and a.lab_item_code='" + EscapeSql(dr["item_code"].ToString()) + "' ";
                                    string strSheetID = "";
                                    Object oSheetID = DALUseSpecial.GetSingle(strSheetSql, m_strDBConnet);
                                    if (oSheetID != null)
                                        strSheetID = oSheetID.ToString();

                                    strSQL = "select * from lab_sheet_master where lab_sheet_id='" + EscapeSql(strSheetID) + "'";
                                    DataTable dtSheet = DALUseSpecial.Query(strSQL, m_strDBConnet).Tables[0];
                                    // If no master row exists, the item is skipped and its code is
                                    // not recorded. A later row with the same code will then try
                                    // again.
                                    if (dtSheet.Rows.Count > 0)
                                    {
                                        // Lab lines are stored with item_class set to the sheet
                                        // id, item_class_name set to the sheet title, and an empty
                                        // part.
                                        strSQL = "insert into menu_detail(menu_id,item_code,item_class,item_type,item_name,item_class_name,part) values("
                                            + menuID.ToString() + ",'" + EscapeSql(dr["item_code"].ToString()) + "','" + EscapeSql(dtSheet.Rows[0]["lab_sheet_id"].ToString())
                                            + "','检验','" + EscapeSql(dr["item_name"].ToString()) + "','" + EscapeSql(dtSheet.Rows[0]["sheet_title"].ToString()) + "','')";
                                        DALUseSpecial.ExecuteSql(strSQL, m_strDBConnet);
                                        liItemCode.Add(dr["item_code"].ToString());
                                    }
                                }
                            }
                        }
                    }

                    //exam_item_code  exam_class_code exam_sub_class(item_name) exam_class(item_class_name)  exam_part
                    if (m_dtExamApply.Rows.Count > 0)
                    {
                        // Exam rows are de-duplicated by exam_sub_class, not by item code. For
                        // example, two checked rows with different exam_item_code but the same sub
                        // class produce only the first line.
                        List<String> liItemCode = new List<string>();
                        foreach (DataRow dr in m_dtExamApply.Rows)
                        {
                            // Only rows whose EXAM_PRINT_FLAG is "1" are included in the template.
                            if (dr["EXAM_PRINT_FLAG"].ToString() == "1")
                            {
                                Boolean bSave = true;
                                if (liItemCode.Count > 0)
                                {
                                    for (int i = 0; i < liItemCode.Count; i++)
                                    {
                                        if (dr["exam_sub_class"].ToString() == liItemCode[i])
                                        {
                                            bSave = false;
                                            break;
                                        }
                                    }
                                }
                                if (bSave)
                                {
                                    // Exam lines come straight from the grid row, including the
                                    // body part. No sheet lookup is needed for them.
                                    strSQL = "insert into menu_detail(menu_id,item_code,item_class,item_type,item_name,item_class_name,part) values("
                                        + menuID.ToString() + ",'" + EscapeSql(dr["exam_item_code"].ToString()) + "','" + EscapeSql(dr["exam_class_code"].ToString())
                                        + "','检查','" + EscapeSql(dr["exam_sub_class"].ToString()) + "','" + EscapeSql(dr["exam_class"].ToString()) + "','" + EscapeSql(dr["exam_part"].ToString()) + "')";
                                    DALUseSpecial.ExecuteSql(strSQL, m_strDBConnet);
                                    liItemCode.Add(dr["exam_sub_class"].ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unhooks the editor and clears the field, so the next ShownEditor can hook a fresh
        /// editor. Without this step, the null check there would block all later hooks.
        /// </summary>
        private void gridViewExam_HiddenEditor(object sender, EventArgs e)
        {
            if (m_gridViewActiveEditor != null)
            {
                m_gridViewActiveEditor.KeyDown -= new KeyEventHandler(gridViewExam_KeyDown);
                m_gridViewActiveEditor = null;
            }
        }

        private void gridViewExam_ShownEditor(object sender, EventArgs e)
        {
            // The null check on m_gridViewActiveEditor stops the same handler being added twice to
            // one editor.
            if (gridViewExam.ActiveEditor != null && m_gridViewActiveEditor == null)
            {
                m_gridViewActiveEditor = gridViewExam.ActiveEditor;
                m_gridViewActiveEditor.KeyDown += new KeyEventHandler(gridViewExam_KeyDown);
            }
        }

        /// <summary>
        /// Blocks editing of certain cells. PERFORMED_BY cannot be edited once it has a value.
        /// NOTES_FOR_SPCM cannot be edited when PRIORITY_INDICATOR is above 0, e.g. a value of 2
        /// cancels the edit and 0 allows it.
        /// </summary>
        private void gridViewLab_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (gridViewLab.FocusedRowHandle < 0)
                return;
            else
            {
                DataRow dr = gridViewLab.GetDataRow(gridViewLab.FocusedRowHandle);
                switch (gridViewLab.FocusedColumn.FieldName)
                {
                    case "PERFORMED_BY":
                        {
                            if (dr["PERFORMED_BY"] != DBNull.Value)
                                e.Cancel = true;
                        }
                        break;
                    case "NOTES_FOR_SPCM":
                        {
                            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) > 0)
                                e.Cancel = true;
                        }
                        break;
                }
            }


        }

        /// <summary>
        /// Works like the exam version but routes the editor's keys to gridViewLab_KeyDown. It
        /// shares m_gridViewActiveEditor, so only one grid's editor is hooked at a time.
        /// </summary>
        private void gridViewLab_ShownEditor(object sender, EventArgs e)
        {
            if (gridViewLab.ActiveEditor != null && m_gridViewActiveEditor == null)
            {
                m_gridViewActiveEditor = gridViewLab.ActiveEditor;
                m_gridViewActiveEditor.KeyDown += new KeyEventHandler(gridViewLab_KeyDown);
            }
        }

        private void gridViewLab_HiddenEditor(object sender, EventArgs e)
        {
            if (m_gridViewActiveEditor != null)
            {
                m_gridViewActiveEditor.KeyDown -= new KeyEventHandler(gridViewLab_KeyDown);
                m_gridViewActiveEditor = null;
            }
        }

        /// <summary>
        /// Writes the text in GB2312 to the temp file, then hands it to the archive adapter as
        /// blzy.txt for the current patient. An empty box does nothing and shows no message.
        /// </summary>
        private void spbtnSaveBlzy_Click(object sender, EventArgs e)
        {
            if (txtBlzy.Text.Length > 0)
            {
                File.WriteAllText(EmrSysPubVar.getTempFileFullName(), txtBlzy.Text, Encoding.GetEncoding("GB2312"));
                object[] param = new object[] { 0, "blzy.txt", EmrSysPubVar.getCurPatientID() };
                if (EMRArchiveAdaperUse.storageEmrFile(param) == false)
                {
                    System.Windows.Forms.MessageBox.Show("将病历摘要txt文件保存回服务器出错!");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("病历摘要保存成功!");
                }
            }
        }

        /// <summary>
        /// Builds an IN list that always contains 5, plus the digit of each checked box. For
        /// example, with chk0 and chk2 checked the list is (5,0,2), so rows with priority 5 are
        /// always shown. New views are bound to both grids, so the filter applies to exam and lab
        /// rows alike.
        /// </summary>
        private void chk0_CheckedChanged(object sender, EventArgs e)
        {
            string strFilte = "(5";
            if (chk0.Checked) strFilte+=",0";
            if (chk1.Checked) strFilte+=",1";
            if (chk2.Checked) strFilte+=",2";
            if (chk3.Checked) strFilte+=",3";
            if (chk4.Checked) strFilte+=",4";
            strFilte+=")";

            DataView dvExamApply = new DataView(m_dtExamApply);
            dvExamApply.RowFilter = "PRIORITY_INDICATOR in " + strFilte;
            gcExam.DataSource = dvExamApply;
            DataView dvLabApply = new DataView(m_dtLabApply);
            dvLabApply.RowFilter = "PRIORITY_INDICATOR in " + strFilte;
            gcLab.DataSource = dvLabApply;
        }

        public bool getCloseFlag()
        {
            return false;
        }

        public void setPatientInfo(string strPatientID, int nVisitID)
        {

        }

        /// <summary>
        /// Prompts for exam changes and then for lab changes, saving each one the user accepts.
        /// Unlike the close handler, it goes on to the lab check after an exam save. It returns
        /// false whatever the user answers.
        /// </summary>
        public bool cmdCheckIsUnSave()
        {
            DataSet dsAdd = m_dsExamApply.GetChanges(DataRowState.Added);
            DataSet dsModify = m_dsExamApply.GetChanges(DataRowState.Modified);
            DataSet dsDelete = m_dsExamApply.GetChanges(DataRowState.Deleted);
            if (dsAdd != null || dsModify != null || dsDelete != null || m_dtDeletedExamApply.Rows.Count != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("检查申请单已修改，保存吗？", "信息", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    // A fresh EventArgs is passed with the button as sender, so the save runs the
                    // same way as a button click.
                    spbtnExamSave_Click(spbtnExamSave, new EventArgs());
                }
            }

            dsAdd = m_dsLabApply.GetChanges(DataRowState.Added);
            dsModify = m_dsLabApply.GetChanges(DataRowState.Modified);
            dsDelete = m_dsLabApply.GetChanges(DataRowState.Deleted);
            if (dsAdd != null || dsModify != null || dsDelete != null || m_dtDeletedLabApply.Rows.Count != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("检验申请单已修改，保存吗？", "信息", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    btnLabSave_Click(btnLabSave, new EventArgs());
                }
            }

            return false;
        }

        /// <summary>
        /// Disposes the designer-held components only on an explicit dispose, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
