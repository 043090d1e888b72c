/*
 * Manages the lab and exam request lists of the current patient visit, held in m_dtLabApply and
 * m_dtExamApply and shown in gridViewLab and gridViewExam. PRIORITY_INDICATOR drives every step: 0
 * is a draft that can be edited or deleted, 1 is submitted to HIS, 4 is voided, and 2 and 3 only
 * change the cell colours. Commit first calls both save handlers so that rows get TEST_NO or
 * EXAM_NO, then sends each saved but unsubmitted row to HIS through the web service and writes the
 * returned order serial back to the database and to the row. Voiding works the other way: HIS
 * cancels the order first, then the local status is set to 4. Printing walks both tables and
 * builds one form per submitted exam row and one per lab request group, and focus changes update
 * the buttons and the fee panel.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EMRHisCustom
{
    public partial class UCHisCustomLab : UserControl, EmrEditUCInterface
    {
        /// <summary>
        /// Creates a draft lab row for the current patient, visit and user at status 0 with ITEM_NO
        /// 1, then puts the cursor on ITEM_NAME for entry. TEST_NO stays null, so Delete drops the
        /// row without recording it, and Commit skips it until a save gives it a TEST_NO.
        /// </summary>
        private void spbtnLabAdd_Click(object sender, EventArgs e)
        {
            if (!chk0.Checked)
                chk0.Checked = true;
            DataRow new_row = m_dtLabApply.NewRow();
            new_row["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
            new_row["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
            new_row["ORDERING_PROVIDER"] = EmrSysPubVar.getUserID();
            new_row["print_flag"] = "0";
            // Both timestamps come from the server clock through two separate calls, so the two
            // values can differ by the time between the calls.
            new_row["requested_date_time"] = EmrSysPubFunction.getServerNow().ToString();
            new_row["EXECUTE_DATE"] = EmrSysPubFunction.getServerNow().ToString();
            new_row["NOTES_FOR_SPCM"] = "正常";
            // Status 0 means a draft: FocusedRowChanged enables Delete only at 0, and
            // CustomDrawCell paints it with a white background.
            new_row["PRIORITY_INDICATOR"] = 0;
            new_row["ITEM_NO"] = 1;

            m_dtLabApply.Rows.Add(new_row);
            // The row was just appended to the table, so its index Count-1 is used as the grid
            // handle to focus.
            gridViewLab.FocusedRowHandle = m_dtLabApply.Rows.Count - 1;
            gridViewLab.FocusedColumn = gridViewLab.Columns["ITEM_NAME"];
            gridViewLab.Focus();
            m_bCurInputGridview = false;
            cmdOrderTextInPut(true);
        }

        /// <summary>
        /// Removes the focused lab row. The method itself refuses only status 1. Rows in other
        /// non-draft states are blocked only because FocusedRowChanged disables this button unless
        /// the status is 0.
        /// </summary>
        private void spbtnLabDelete_Click(object sender, EventArgs e)
        {
            int iFocuedRow = gridViewLab.FocusedRowHandle;
            if (iFocuedRow < 0)
                return;
            DataRow dr = gridViewLab.GetDataRow(iFocuedRow);
            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) == 1)
            {
                MessageBox.Show("不能删除当前条目！", "信息");
                gridViewLab.Focus();
                return;
            }
            // A non-null TEST_NO means the row has already been stored. Its TEST_NO and ITEM_NO
            // are copied into m_dtDeletedLabApply before Remove, because Remove detaches the row
            // and its values can no longer be read afterwards.
            if (dr["TEST_NO"] != DBNull.Value)
            {
                DataRow dr1 = m_dtDeletedLabApply.NewRow();
                dr1["TEST_NO"] = dr["TEST_NO"];
                dr1["ITEM_NO"] = dr["ITEM_NO"];
                m_dtDeletedLabApply.Rows.Add(dr1);
            }
            // The focused row itself is removed, as the grid may show a filtered view whose row
            // handles are not table indexes.
            m_dtLabApply.Rows.Remove(dr);
            // Moves the selection when the deleted row was the last one. For example, deleting
            // handle 2 of 3 rows leaves a Count of 2, so row 1 is selected.
            if (iFocuedRow >= m_dtLabApply.Rows.Count )
                gridViewLab.SelectRow(m_dtLabApply.Rows.Count-1);
            gridViewLab.Focus();
        }

        /// <summary>
        /// Voids a submitted lab item. HIS is asked to cancel the order by patient, visit and
        /// ORDER_SN. An empty reply is treated as a failed call, "0" as success, and any other
        /// number is shown to the user as the HIS result. A non-numeric reply makes Convert.ToInt32
        /// throw, and the exception is not caught here.
        /// </summary>
        private void btnLabAbort_Click(object sender, EventArgs e)
        {
            int iFocuedRow = gridViewLab.FocusedRowHandle;
            if (iFocuedRow < 0)
                return;
            DataRow dr = gridViewLab.GetDataRow(iFocuedRow);
            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) != 1)
            {
                MessageBox.Show("不能作废当前条目！", "信息");
                gridViewLab.Focus();
                return;
            }

            object[] obj = { 
                                    "DELETEAPPLYHISORDERCODE",
                                    dr["PATIENT_ID"].ToString(),
                                    dr["VISIT_ID"].ToString(),
                                    dr["ORDER_SN"].ToString()
                           };

            string strResult = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj);
            if (strResult.Length > 0)
            {
                if (Convert.ToInt32(strResult) == 0)  //His存储过程处理成功
                {
                    // Status 4 marks the item as voided. TEST_NO goes in as a quoted literal with
                    // single quotes doubled, and ITEM_NO goes in unquoted as a number.
                    string strSql = "UPDATE lab_test_master set PRIORITY_INDICATOR=4 WHERE TEST_NO='" + dr["TEST_NO"].ToString().Replace("'", "''") + "' AND ITEM_NO=" + dr["ITEM_NO"].ToString();
                    // If no row is updated, HIS has cancelled the order but the local status
                    // stays, and the user is told so.
                    if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet) > 0)
                    {
                        // The database already holds status 4, so AcceptChanges marks the row
                        // Unchanged and a later save will not treat it as a pending edit.
                        dr["PRIORITY_INDICATOR"] = 4;
                        dr.AcceptChanges();
                        MessageBox.Show("当前条目作废成功！", "信息");
                        gridViewLab.Focus();
                        return;
                    }
                    MessageBox.Show("HIS已作废，本地状态更新不成功！", "信息");
                    gridViewLab.Focus();
                    return;
                }
                else
                {
                    MessageBox.Show("HIS存储过程返回:" + strResult + ",当前条目作废不成功！", "信息");
                    gridViewLab.Focus();
                    return;
                }
            }
            MessageBox.Show("Webservice调用HIS存储过程失败，当前条目作废不成功！", "信息");
            gridViewLab.Focus();
        }

        /// <summary>
        /// Saves both lists, then submits to HIS every row that has a stored key but no ORDER_SN.
        /// Running Commit again therefore skips rows already submitted, and rows still unsaved are
        /// skipped too.
        /// </summary>
        private void spbtnCommit_Click(object sender, EventArgs e)
        {
            // blsave is held false for the whole commit and is set back to true only on the last
            // line.
            blsave = false;
            blSaveTestNo = false; // 还是以第一次保存为准，否则再取本次保存时间的ID，会取到不同的TestNo，最后导致无法提交医嘱

            // The exam save runs before the lab save, and both finish before the loops, so new
            // rows have EXAM_NO or TEST_NO when they are checked below.
            spbtnExamSave_Click(sender, e);
            btnLabSave_Click(sender, e);
            // Counts only rows whose HIS call returned an order serial and whose local UPDATE
            // changed at least one row.
            int iSubmitCnt = 0;

            // One argument array is reused by both loops. Slots 1 to 8 are overwritten for each
            // row, and slot 8 is always empty.
            object[] obj = { 
                                    "GETAPPLYHISORDERCODE",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    "",
                                    ""
                           };

            //-------------------提交检验申请
            for (int i = 0; i < m_dtLabApply.Rows.Count; i++)
            {
                DataRow dr = m_dtLabApply.Rows[i];
                // A row qualifies only if it is stored (TEST_NO set) and not yet submitted
                // (ORDER_SN null).
                if ((dr["ORDER_SN"] == DBNull.Value) && dr["TEST_NO"] != DBNull.Value)
                {
                    //开始执行his存储过程
                    obj[1] = dr["PATIENT_ID"].ToString();
                    obj[2] = dr["VISIT_ID"].ToString();
                    obj[3] = dr["ORDER_CODE"].ToString();
                    obj[4] = dr["ORDERING_PROVIDER"].ToString();
                    // The ordering provider is sent in both slot 4 and slot 5.
                    obj[5] = dr["ORDERING_PROVIDER"].ToString();
                    obj[6] = dr["REQUESTED_DATE_TIME"].ToString();
                    obj[7] = dr["PERFORMED_BY"].ToString();
                    obj[8] = "";

                    string strResult = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj);
                    // A non-empty reply is taken as the HIS order serial. An empty reply leaves
                    // the row unsubmitted and uncounted, and no message names it.
                    if (strResult.Length > 0)
                    {
                        // The lab UPDATE is keyed by TEST_NO and ITEM_NO, so each item of a
                        // multi-item request stores its own order serial.
                        string strSql = "UPDATE LAB_TEST_MASTER SET ORDER_SN='" + strResult.Replace("'", "''") + "', PRIORITY_INDICATOR=1 ";
                        strSql += " WHERE TEST_NO='" + dr["TEST_NO"].ToString().Replace("'", "''") + "' AND ITEM_NO=" + dr["ITEM_NO"].ToString();

                        if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet) > 0)
                        {
                            dr["ORDER_SN"] = strResult;
                            dr["PRIORITY_INDICATOR"] = 1;
                            // PRINT_FLAG is set to the decimal 1, the same type CellValueChanged
                            // writes, so the print handler picks the item up.
                            dr["PRINT_FLAG"] = 1m;
                            dr.AcceptChanges();
                            iSubmitCnt++;
                        }
                    }
                }
            }

            //----------------提交检查申请
            for (int i = 0; i < m_dtExamApply.Rows.Count; i++)
            {
                DataRow dr = m_dtExamApply.Rows[i];
                // Exam rows are keyed by EXAM_NO alone, so one UPDATE covers the whole
                // appointment.
                if ((dr["ORDER_SN"] == DBNull.Value) && dr["EXAM_NO"] != DBNull.Value)
                {
                    // 开始执行his存储过程
                    obj[1] = dr["PATIENT_ID"].ToString();
                    obj[2] = dr["VISIT_ID"].ToString();
                    obj[3] = dr["ORDER_CODE"].ToString();
                    obj[4] = dr["REQ_PHYSICIAN"].ToString();
                    obj[5] = dr["REQ_PHYSICIAN"].ToString();
                    obj[6] = dr["REQ_DATE_TIME"].ToString();
                    obj[7] = dr["PERFORMED_BY"].ToString();
                    obj[8] = "";

                    string strResult = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj);
                    if (strResult.Length > 0)
                    {
                        string strSql = "UPDATE EXAM_APPOINTS SET ORDER_SN='" + strResult.Replace("'", "''") + "', PRIORITY_INDICATOR=1 ";
                        strSql += " WHERE EXAM_NO='" + dr["EXAM_NO"].ToString().Replace("'", "''") + "'";

                        if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet) > 0)
                        {
                            dr["ORDER_SN"] = strResult;
                            dr["PRIORITY_INDICATOR"] = 1;
                            dr["EXAM_PRINT_FLAG"] = 1m;
                            dr.AcceptChanges();
                            iSubmitCnt++;

                            //发送检查申请消息
                            if (dr["EXAM_CLASS"] != DBNull.Value)
                            {
                                if (dr["EXAM_CLASS"].ToString() == "超声多普勒")
                                {
                                    object[] obj1 = { 
                                                        "SENDBCAPPLYMSG",
                                                        dr["EXAM_NO"].ToString()
                                                    };
                                    EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj1);
                                }
                                else if (dr["EXAM_CLASS"].ToString() == "普通放射" || dr["EXAM_CLASS"].ToString() == "CT" || dr["EXAM_CLASS"].ToString() == "磁共振")
                                {
                                    object[] obj2 = { 
                                                        "SENDAPPLYMSG",
                                                        dr["EXAM_NO"].ToString()
                                                    };
                                    EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj2);
                                }
                            }
                        }
                    }
                }
            }

            // Only the success count is reported. Rows that failed the HIS call or the update are
            // not listed.
            MessageBox.Show("成功提交 " + iSubmitCnt.ToString() + " 个申请!");
            blsave = true;
        }

        //自定义检验列表颜色
        private void gridViewLab_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are rows with no data row behind them, so they are skipped.
            if (e.RowHandle < 0)
                return;
            try
            {
                DataRow dr = gridViewLab.GetDataRow(e.RowHandle);
                // Selected cells keep the grid's own selection look. gridViewExam_CustomDrawCell
                // has no such check.
                if (gridViewLab.IsCellSelected(e.RowHandle, e.Column) == true)
                    return;

                string s = dr["PRIORITY_INDICATOR"].ToString();//状态
                // The foreground is red for 4, green for 3 and black for 2. Any other value,
                // including 0 and 1, gives blue.
                switch (s)
                {
                    case "4"://作废
                        e.Appearance.ForeColor = Color.FromArgb(0xFF, 0, 0);
                        break;
                    case "3"://报告
                        e.Appearance.ForeColor = Color.FromArgb(0, 0x80, 0);
                        break;
                    case "2"://正在执行
                        e.Appearance.ForeColor = Color.FromArgb(0, 0, 0);
                        break;
                    default:
                        e.Appearance.ForeColor = Color.FromArgb(0, 0, 0xFF);
                        break;
                }

                // Every status above 0 gets a grey background, and 0 gets white. A non-numeric
                // status such as "" throws here after the foreground is set, and the empty catch
                // leaves the background unchanged.
                if (Convert.ToInt32(s) > 0)
                    e.Appearance.BackColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
                else
                    e.Appearance.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints the request forms. dt1 is a fixed patient header of label and value pairs. dt2 is
        /// cleared and refilled for each form, and PrintPrescription is called once for each
        /// submitted exam row and once for each lab request group that has the print flag set.
        /// </summary>
        private void spbtnPrint_Click(object sender, EventArgs e)
        {
            frmHisCustomPrint f = new frmHisCustomPrint();

            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            // Both tables get two string columns named "0" and "1", which hold the label and the
            // value.
            for (int i = 0; i <= 1; i++)
            {
                dt1.Columns.Add(new DataColumn(i.ToString(), typeof(string)));
                dt2.Columns.Add(new DataColumn(i.ToString(), typeof(string)));
            }
            DataRow dr = dt1.NewRow();
            dr[0] = "ID号";
            dr[1] = EmrSysPubVar.getCurPatientID();
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "住院号";
            dr[1] = EmrSysPubVar.getCurPatientInpNo();
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "床号";
            dr[1] = EmrSysPubVar.getCurPatientBedLabel();
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "科室";
            dr[1] = EmrSysPubFunction.getDeptName(EmrSysPubVar.getCurPatientDeptCode(), false);
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "姓名";
            dr[1] = EmrSysPubVar.getCurPatientName();
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "性别";
            dr[1] = EmrSysPubVar.getCurPatientSex();
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "年龄";
            // The age is computed from the admission date and the birth date, not from today's
            // date.
            dr[1] = EmrSysPubFunction.GetAge(EmrSysPubVar.getCurVisitAdmissionDateTime(), EmrSysPubVar.getCurPatientBirthDate());
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "诊断";
            dr[1] = txtDiagnosis.Text;
            dt1.Rows.Add(dr);
            dr = dt1.NewRow();
            dr[0] = "病区";
            dr[1] = EmrSysPubFunction.getDeptName(EmrSysPubVar.getCurPatientWardCode(), false);
            dt1.Rows.Add(dr);

            DataRow dr1, dr2, dr3, dr4, dr5, dr6, dr7;
            //print exam 
            for (int i = 0; i < m_dtExamApply.Rows.Count; i++)
            {
                dr1 = m_dtExamApply.Rows[i];
                // dt2 is cleared before each row is checked, so a skipped row leaves nothing
                // behind for the next form.
                dt2.Rows.Clear();
                // Only rows that are submitted (status 1) and marked for printing are printed.
                if (Convert.ToInt32(dr1["PRIORITY_INDICATOR"].ToString()) == 1 && Convert.ToInt32(dr1["EXAM_PRINT_FLAG"].ToString()) == 1)
                {
                    dr2 = dt2.NewRow();
                    dr2[0] = "[检查项目]";
                    dr2[1] = " ";
                    // A null source value prints as a single space, so the line still appears on
                    // the form.
                    if (dr1["EXAM_SUB_CLASS"] != DBNull.Value)
                        dr2[1] = dr1["EXAM_SUB_CLASS"].ToString();
                    dt2.Rows.Add(dr2);

                    dr3 = dt2.NewRow();
                    dr3[0] = "[检查部位]";
                    dr3[1] = " ";
                    if (dr1["EXAM_PART"] != DBNull.Value)
                        dr3[1] = dr1["EXAM_PART"].ToString();
                    dt2.Rows.Add(dr3);

                    dr4 = dt2.NewRow();
                    dr4[0] = "[开单日期]";
                    dr4[1] = " ";
                    if (dr1["REQ_DATE_TIME"] != DBNull.Value)
                        dr4[1] = Convert.ToDateTime(dr1["REQ_DATE_TIME"].ToString()).ToString("yyyy年MM月dd日");
                    dt2.Rows.Add(dr4);

                    dr5 = dt2.NewRow();
                    dr5[0] = "[检查科室]";
                    dr5[1] = " ";
                    if (dr1["PERFORMED_BY"] != DBNull.Value)
                        dr5[1] = EmrSysPubFunction.getDeptName(dr1["PERFORMED_BY"].ToString(), false);
                    dt2.Rows.Add(dr5);

                    dr6 = dt2.NewRow();
                    dr6[0] = "[开单医师]";
                    dr6[1] = " ";
                    if (dr1["REQ_PHYSICIAN"] != DBNull.Value)
                        dr6[1] = EmrSysPubFunction.getUserName(dr1["REQ_PHYSICIAN"].ToString(), true);
                    dt2.Rows.Add(dr6);

                    dr7 = dt2.NewRow();
                    dr7[0] = "[描述]";
                    dr7[1] = txtBlzy.Text;
                    // The description is always the txtBlzy text, and the request memo is appended
                    // to it when present.
                    if (dr1["REQ_MEMO"] != DBNull.Value)
                        dr7[1] = txtBlzy.Text + " 申请描述：" + dr1["REQ_MEMO"].ToString();
                    dt2.Rows.Add(dr7);

                    f.PrintPrescription("zalderex检查申请单", dt1, dt2);
                }
            }
            //print lab	
            for (int i = 0; i < m_dtLabApply.Rows.Count; i++)
            {
                // The lab header lines come from the first row of a group; the loop below adds the
                // item lines for the whole group.
                dr1 = m_dtLabApply.Rows[i];
                dt2.Rows.Clear();
                if (Convert.ToInt32(dr1["PRIORITY_INDICATOR"].ToString()) == 1 && Convert.ToInt32(dr1["PRINT_FLAG"].ToString()) == 1)
                {
                    dr2 = dt2.NewRow();
                    dr2[0] = "[送检标本]";
                    dr2[1] = " ";
                    if (dr1["SPECIMEN"] != DBNull.Value)
                        dr2[1] = dr1["SPECIMEN"].ToString();
                    dt2.Rows.Add(dr2);

                    dr4 = dt2.NewRow();
                    dr4[0] = "[开单日期]";
                    dr4[1] = " ";
                    if (dr1["REQUESTED_DATE_TIME"] != DBNull.Value)
                        dr4[1] = Convert.ToDateTime(dr1["REQUESTED_DATE_TIME"].ToString()).ToString("yyyy年MM月dd日");
                    dt2.Rows.Add(dr4);

                    dr5 = dt2.NewRow();
                    dr5[0] = "[执行科室]";
                    dr5[1] = " ";
                    if (dr1["PERFORMED_BY"] != DBNull.Value)
                        dr5[1] = EmrSysPubFunction.getDeptName(dr1["PERFORMED_BY"].ToString(), false);
                    dt2.Rows.Add(dr5);

                    dr6 = dt2.NewRow();
                    dr6[0] = "[开单医师]";
                    dr6[1] = " ";
                    if (dr1["ORDERING_PROVIDER"] != DBNull.Value)
                        dr6[1] = EmrSysPubFunction.getUserName(dr1["ORDERING_PROVIDER"].ToString(), true);
                    dt2.Rows.Add(dr6);

                    //合并同一申请单（TEST_NO相同）的数据行
                    int j = i;
                    int iCount = 1;  //记录下这些相同数据行的行数，也就是需要合并的行数
                    string strTestNo = dr1["TEST_NO"].ToString();
                    string strSpecimen = dr1["SPECIMEN"].ToString();

                    //计算这些需要合并的行数
                    for (j = i; j < m_dtLabApply.Rows.Count; j++)
                    {
                        dr2 = m_dtLabApply.Rows[j];
                        string strTestNo1 = "";
                        string strSpecimen1 = "";
                        if (Convert.ToInt32(dr2["PRIORITY_INDICATOR"].ToString()) == 1 && Convert.ToInt32(dr2["PRINT_FLAG"].ToString()) == 1) 
                        {
                            strTestNo1 = dr2["TEST_NO"].ToString();
                            strSpecimen1 = dr2["SPECIMEN"].ToString();
                            if (strTestNo.Equals(strTestNo1))   //是否和dr1代表的申请单是同一个
                            {
                                dr3 = dt2.NewRow();
                                // The item lines are numbered from 1 in the order the rows appear
                                // in the table.
                                dr3[0] = "[检验项目" + iCount.ToString() + "]";

                                string strTmp = dr2["ITEM_NAME"].ToString();
                                if (dr2["COSTS"] != DBNull.Value)
                                    strTmp += "  " + dr2["COSTS"].ToString() + " 元";
                                if (dr2["NOTES_FOR_SPCM"] != DBNull.Value) 
                                    strTmp += "  " + dr2["NOTES_FOR_SPCM"].ToString();
                                dr3[1] = strTmp;
                                dt2.Rows.Add(dr3);
                                iCount++;
                            }
                        }

                        //遇到不属于同一申请单的行，就直接跳出循环，执行打印操作
                        if (!strTestNo.Equals(strTestNo1))
                            break;
                    }
                    // Row i itself always qualifies and matches, so j is at least i+1 here. For
                    // example, with TEST_NO A, A, B at rows 0 to 2, the scan breaks at j=2 and i
                    // becomes 1, so the outer i++ moves on to row 2.
                    if (j > i)
                        i = j - 1;

                    for (int k = iCount; k < 9; k++)
                    {
                        dr3 = dt2.NewRow();
                        dr3[0] = "[检验项目" + k.ToString() + "]";
                        dr3[1] = " ";

                        dt2.Rows.Add(dr3);
                    }

                    f.PrintPrescription("zalderex检验申请单", dt1, dt2);
                }
            }
        }

        /// <summary>
        /// Uses the same colour scheme as gridViewLab_CustomDrawCell, but without the selected-cell
        /// check, so selected exam cells are recoloured too.
        /// </summary>
        private void gridViewExam_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            try
            {
                DataRow dr = gridViewExam.GetDataRow(e.RowHandle);
                string s = dr["PRIORITY_INDICATOR"].ToString();//状态
                switch (s)
                {
                    case "4"://作废
                        e.Appearance.ForeColor = Color.FromArgb(0xFF, 0, 0);
                        break;
                    case "3"://报告
                        e.Appearance.ForeColor = Color.FromArgb(0, 0x80, 0);
                        break;
                    case "2"://正在执行
                        e.Appearance.ForeColor = Color.FromArgb(0, 0, 0);
                        break;
                    default:
                        e.Appearance.ForeColor = Color.FromArgb(0, 0, 0xFF);
                        break;
                }
                if (Convert.ToInt32(s) > 0)
                    e.Appearance.BackColor = Color.FromArgb(0xC0, 0xC0, 0xC0);
                else
                    e.Appearance.BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Voids a submitted exam request in the same sequence as btnLabAbort_Click, keyed by
        /// EXAM_NO. The HIS cancel message is sent only after the local UPDATE succeeds, and it is
        /// sent before the row is marked 4 in memory.
        /// </summary>
        private void btnExmAbort_Click(object sender, EventArgs e)
        {
            int iFocuedRow = gridViewExam.FocusedRowHandle;
            if (iFocuedRow < 0)
                return;
            DataRow dr = gridViewExam.GetDataRow(iFocuedRow);
            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) != 1)
            {
                MessageBox.Show("不能作废当前条目！", "信息");
                gridViewExam.Focus();
                return;
            }

            object[] obj = { 
                                    "DELETEAPPLYHISORDERCODE",
                                    dr["PATIENT_ID"].ToString(),
                                    dr["VISIT_ID"].ToString(),
                                    dr["ORDER_SN"].ToString()
                           };

            string strResult = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj);
            if (strResult.Length > 0)
            {
                if (Convert.ToInt32(strResult) == 0)  //His存储过程处理成功
                {
                    string strSql = "UPDATE EXAM_APPOINTS set PRIORITY_INDICATOR=4 WHERE EXAM_NO='" + dr["EXAM_NO"].ToString().Replace("'", "''") + "'";
                    if (DALUseSpecial.ExecuteSql(strSql, m_strDBConnet) > 0)
                    {
                        //作废检查申请单时，发送取消申请消息
                        if (dr["EXAM_CLASS"].ToString() == "超声多普勒")
                        {
                            object[] obj1 = { 
                                                        "CANCELBCAPPLYMSG",
                                                        dr["EXAM_NO"].ToString()
                                                    };
                            EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj1);
                        }
                        else if (dr["EXAM_CLASS"].ToString() == "普通放射" || dr["EXAM_CLASS"].ToString() == "CT" || dr["EXAM_CLASS"].ToString() == "磁共振")
                        {
                            object[] obj2 = { 
                                                        "CANCELAPPLYMSG",
                                                        dr["EXAM_NO"].ToString()
                                                    };
                            EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(obj2);
                        }

                        dr["PRIORITY_INDICATOR"] = 4;
                        dr.AcceptChanges();
                        MessageBox.Show("当前条目作废成功！", "信息");
                        gridViewExam.Focus();
                        return;
                    }
                    MessageBox.Show("HIS已作废，本地状态更新不成功！", "信息");
                    gridViewExam.Focus();
                    return;
                }
                else
                {
                    MessageBox.Show("HIS存储过程返回:" + strResult + ",当前条目作废不成功！", "信息");
                    gridViewExam.Focus();
                    return;
                }
            }
            MessageBox.Show("Webservice调用HIS存储过程失败，当前条目作废不成功！", "信息");
            gridViewExam.Focus();
        }

        //焦点放到哪一行，就根据该行的属性修改对应的相关操作按钮的可操作和不可操作状态
        private void gridViewLab_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Enables Abort only at status 1 and Delete only at status 0, so at any other status
            // both are disabled. It then shows the fees of the focused item, which costs one web
            // service call for each focus change.
            if (e.FocusedRowHandle < 0)
                return;
            DataRow dr = gridViewLab.GetDataRow(e.FocusedRowHandle);

            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) == 1) //执行状态为“开立”时作废按钮才可用
                btnLabAbort.Enabled = true;
            else
                btnLabAbort.Enabled = false;

            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) == 0) //执行状态为“草稿”时删除按钮才可用
                spbtnLabDelete.Enabled = true;
            else
                spbtnLabDelete.Enabled = false;

            if (dr["ITEM_NAME"] != DBNull.Value)
                groupBox2.Text = "【" + dr["ITEM_NAME"].ToString() + "】费用信息";
            else
                groupBox2.Text = "费用信息";

            if (dr["ORDER_CODE"] != DBNull.Value)
            {
                // getOrderPriceList returns null when the service returns no table, and the fee
                // grid is then emptied.
                DataTable dtPrice = getOrderPriceList(dr["ORDER_CODE"].ToString());
                if (dtPrice != null)
                    gcFee.DataSource = dtPrice.DefaultView;
                else
                    gcFee.DataSource = null;
            }
            else
                gcFee.DataSource = null;
        }

        /// <summary>
        /// Mirrors gridViewLab_FocusedRowChanged for exam rows, with the fee panel titled from
        /// EXAM_SUB_CLASS.
        /// </summary>
        private void gridViewExam_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0)
                return;
            DataRow dr = gridViewExam.GetDataRow(e.FocusedRowHandle);
            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) == 1)   //执行状态为“开立”时作废按钮才可用
                btnExmAbort.Enabled = true;
            else
                btnExmAbort.Enabled = false;
            if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) == 0)    //执行状态为“草稿”时删除按钮才可用
                spbtnExamDelete.Enabled = true;
            else
                spbtnExamDelete.Enabled = false;

            if (dr["EXAM_SUB_CLASS"] != DBNull.Value)
                groupBox2.Text = "【" + dr["EXAM_SUB_CLASS"].ToString() + "】费用信息";
            else
                groupBox2.Text = "费用信息";

            if (dr["ORDER_CODE"] != DBNull.Value)
            {
                DataTable dtPrice = getOrderPriceList(dr["ORDER_CODE"].ToString());
                if (dtPrice != null)
                    gcFee.DataSource = dtPrice.DefaultView;
                else
                    gcFee.DataSource = null;
            }
            else
                gcFee.DataSource = null;
        }

        /// <summary>
        /// Keeps a change to the print checkbox alone from marking a row as edited. A row that was
        /// Unchanged before gets AcceptChanges after the write, and a row already pending keeps its
        /// state.
        /// </summary>
        private void gridViewLab_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            string fieldName = e.Column.FieldName.ToUpper();
            if (!fieldName.Equals("PRINT_FLAG"))
                return;
            if (fieldName.Length == 0)
                return;
            DataRow dr = gridViewLab.GetDataRow(e.RowHandle);
            // The state is read before the write, because the assignment itself would turn an
            // Unchanged row into Modified.
            bool bmodify = (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified) || dr.RowState == DataRowState.Deleted;
            // e.Value is unboxed as decimal, so any other boxed type throws InvalidCastException.
            dr["PRINT_FLAG"] = (decimal)e.Value;
            if (!bmodify)
                dr.AcceptChanges();
        }

        /// <summary>
        /// Looks up the price detail of one order code through the web service and returns the
        /// first table, or null when the DataSet has no tables.
        /// </summary>
        private DataTable getOrderPriceList(string strOrderCode)
        {
            object[] obj = { 
                                    "VIEW_EMR_JY_JC_PRICE_DETAIL",
                                    strOrderCode
                           };
            DataSet dsPrice = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralDataSet(obj);
            if (dsPrice.Tables.Count > 0)
                return dsPrice.Tables[0];
            else
                return null;
        }

        /// <summary>
        /// Sums charge_price times charge_amount over all rows, and returns 0 for a null table. For
        /// example, rows 10×2 and 5.5×1 give 25.5.
        /// </summary>
        private decimal getPriceCount(DataTable dt)
        {
            if (dt == null)
                return 0;
            decimal decPrice = 0;
            foreach (DataRow dr in dt.Rows)
            {
                decPrice += Convert.ToDecimal(dr["charge_price"].ToString()) * Convert.ToDecimal(dr["charge_amount"].ToString());
            }
            return decPrice;
        }
    }
}
