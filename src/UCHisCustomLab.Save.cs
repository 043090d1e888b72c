/*
 * Writes the exam and lab application tables of this control back to the database. Each save
 * handler first calls EndApplyEdit, which commits pending row edits and stops at the first row
 * with no item. It then deletes the rows held in the matching deleted-rows table. It inserts Added
 * rows after giving them a new number from getExamNo, and updates Modified rows, keyed on their
 * Original key values. Both the insert and the update go through WriteApplyRow. The check runs
 * before any delete, so an incomplete row leaves the database untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using MySqlConnector;

namespace ELBEREX.EMRHisCustom
{
    public partial class UCHisCustomLab : UserControl, EmrEditUCInterface
    {
        /// <summary>
        /// 保存检查申请：删除已删除的申请，新申请取申请单号(开单医师为当前用户)后插入，修改过的申请更新
        /// </summary>
        private void spbtnExamSave_Click(object sender, EventArgs e)
        {
            if (!EndApplyEdit(m_dtExamApply, "EXAM_SUB_CLASS", "检查")) return;
            foreach (DataRow dr in m_dtDeletedExamApply.Rows)
            {
                DALUseSpecial.ExecuteSql("delete from EXAM_APPOINTS where EXAM_NO=@EXAM_NO", m_strDBConnet, new MySqlParameter("@EXAM_NO", dr["EXAM_NO"]));
            }
            // The deleted-rows table is cleared after its deletes run, so the same numbers are not
            // deleted again on the next save.
            m_dtDeletedExamApply.Rows.Clear();
            foreach (DataRow dr in m_dtExamApply.Rows)
            {
                // Only Added and Modified rows are written; Unchanged rows are skipped.
                if (dr.RowState == DataRowState.Added)
                {
                    // The new number is set on the row before WriteApplyRow, because the insert
                    // takes every column value from the row itself.
                    dr["EXAM_NO"] = getExamNo();
                    dr["REQ_PHYSICIAN"] = EmrSysPubVar.getUserID();
                    WriteApplyRow("EXAM_APPOINTS", dr, "EXAM_PRINT_FLAG", null);
                }
                else if (dr.RowState == DataRowState.Modified)
                    WriteApplyRow("EXAM_APPOINTS", dr, "EXAM_PRINT_FLAG", "EXAM_NO=@KEY_EXAM_NO", new MySqlParameter("@KEY_EXAM_NO", dr["EXAM_NO", DataRowVersion.Original]));
            }
            // AcceptChanges turns Added and Modified rows into Unchanged ones, so the next save
            // writes only later edits.
            m_dtExamApply.AcceptChanges();
            // The message depends on blsave; the writes above happen either way.
            if (blsave) MessageBox.Show("检查申请保存成功!");
        }

        /// <summary>
        /// 保存检验申请：删除已删除的申请，新申请取申请单号(项目序号1)后插入，修改过的申请更新；
        /// blSaveTestNo为true时修改过的申请重新取申请单号
        /// </summary>
        private void btnLabSave_Click(object sender, EventArgs e)
        {
            if (!EndApplyEdit(m_dtLabApply, "ITEM_NAME", "检验")) return;
            foreach (DataRow dr in m_dtDeletedLabApply.Rows)
            {
                DALUseSpecial.ExecuteSql("delete from LAB_TEST_MASTER where TEST_NO=@TEST_NO and ITEM_NO=@ITEM_NO", m_strDBConnet,
                    new MySqlParameter("@TEST_NO", dr["TEST_NO"]), new MySqlParameter("@ITEM_NO", dr["ITEM_NO"]));
            }
            m_dtDeletedLabApply.Rows.Clear();
            foreach (DataRow dr in m_dtLabApply.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    dr["TEST_NO"] = getExamNo();
                    // A new lab row always gets ITEM_NO 1. Together with TEST_NO it forms the key
                    // that later updates and deletes match on.
                    dr["ITEM_NO"] = 1;
                    WriteApplyRow("LAB_TEST_MASTER", dr, "PRINT_FLAG", null);
                }
                else if (dr.RowState == DataRowState.Modified)
                {
                    // When blSaveTestNo is set and the row already has a number, the row gets a
                    // fresh one. The where clause still uses the Original TEST_NO, so the stored
                    // row is found and its number is replaced.
                    if (blSaveTestNo && dr["TEST_NO"] != DBNull.Value)
                        dr["TEST_NO"] = getExamNo();
                    WriteApplyRow("LAB_TEST_MASTER", dr, "PRINT_FLAG", "TEST_NO=@KEY_TEST_NO and ITEM_NO=@KEY_ITEM_NO",
                        new MySqlParameter("@KEY_TEST_NO", dr["TEST_NO", DataRowVersion.Original]), new MySqlParameter("@KEY_ITEM_NO", dr["ITEM_NO", DataRowVersion.Original]));
                }
            }
            m_dtLabApply.AcceptChanges();
            if (blsave) MessageBox.Show("检验申请保存成功!");
        }

        /// <summary>
        /// 结束各行的编辑；有未填项目的申请时提示是哪一行并返回false
        /// </summary>
        private bool EndApplyEdit(DataTable dtApply, string strItemColumn, string strKind)
        {
            for (int i = 0; i < dtApply.Rows.Count; i++)
            {
                // EndEdit commits any pending edit, so the item check and the later RowState tests
                // see the current values.
                dtApply.Rows[i].EndEdit();
                // Only DBNull counts as missing, so an empty string passes. For example, if the
                // third row has no item, the message names row 3 and nothing is saved.
                if (dtApply.Rows[i][strItemColumn] == DBNull.Value)
                {
                    MessageBox.Show(strKind + "申请第" + (i + 1).ToString() + "行没有" + strKind + "项目,不能保存!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 把行的各列(打印标记除外)作为参数写入表：strWhere为null时插入，否则按strWhere更新
        /// </summary>
        private void WriteApplyRow(string strTable, DataRow dr, string strPrintFlag, string strWhere, params MySqlParameter[] arrKeys)
        {
            List<string> liColumns = new List<string>();
            List<string> liSets = new List<string>();
            // The where-clause key parameters come first. Their KEY_ prefix keeps them apart from
            // the column parameters that carry the new values.
            List<MySqlParameter> liParms = new List<MySqlParameter>(arrKeys);
            foreach (DataColumn dcColumn in dr.Table.Columns)
            {
                // The column name is upper-cased before the comparison, so strPrintFlag must be
                // given in upper case for that column to be skipped.
                if (dcColumn.ColumnName.ToUpper() == strPrintFlag)
                    continue;
                liColumns.Add(dcColumn.ColumnName);
                liSets.Add(dcColumn.ColumnName + "=@" + dcColumn.ColumnName);
                liParms.Add(new MySqlParameter("@" + dcColumn.ColumnName, dr[dcColumn]));
            }
            string strSql;
            // For example, columns A and B give "insert into T(A,B) values(@A,@B)", or "update T
            // set A=@A,B=@B where" followed by the given clause.
            if (strWhere == null)
                strSql = "insert into " + strTable + "(" + string.Join(",", liColumns) + ") values(@" + string.Join(",@", liColumns) + ")";
            else
                strSql = "update " + strTable + " set " + string.Join(",", liSets) + " where " + strWhere;
            DALUseSpecial.ExecuteSql(strSql, m_strDBConnet, liParms.ToArray());
        }
    }
}
