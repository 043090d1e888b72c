/*
 * Handles item entry for an exam-request grid and a lab-request grid: double-clicking a
 * third-level tree node, or pressing the add button, appends a request row filled with patient,
 * time and dictionary data. A lookup panel with a filter box and a small grid lets the user pick a
 * dictionary entry for the focused cell. m_bCurInputGridview records which grid the lookup works
 * on, with true meaning the exam grid and false the lab grid. cmdOrderTextInPut fills
 * m_dtPyInputDict and shows the panel. Typing in txtPhone filters it by input-code prefix. Enter
 * or a double-click passes the chosen code and name to setCellValueByPYInput, which writes the row
 * and may open the next lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using ELBEREX.EmrSysDAL;
using System.Data;

namespace ELBEREX.EMRHisCustom
{
    public partial class UCHisCustomLab : UserControl, EmrSysCom.EmrEditUCInterface
    {
        //treeview双击事件，双击添加一条申请项目
        private void tvExam_DoubleClick(object sender, EventArgs e)
        {
            // Nothing is selected when the tree is empty or has lost its selection, so there is no
            // node to build a row from.
            if (tvExam.SelectedNode == null) return;

            //只有当选中节点的孩子节点是叶子节点时（选中节点是具体的检查项），允许选中节点双击，生成检查申请
            int iNodelevel = 0;
            // The level is the node's depth counted from the root: a root is 1, its child 2, its
            // grandchild 3. Deeper nodes keep 0, so a row is added only for grandchildren of a
            // root.
            if (tvExam.SelectedNode.Parent == null)
                iNodelevel = 1;
            else if (tvExam.SelectedNode.Parent.Parent == null)
                iNodelevel = 2;
            else if (tvExam.SelectedNode.Parent.Parent.Parent == null)
                iNodelevel = 3;

            // For a node at path Class > Group > Item, the grandparent (Class) supplies the class
            // name and code, and the selected node (Item) supplies the sub-class name and item
            // code.
            if (iNodelevel == 3)
            {
                // NewRow only creates a row with the table's schema; it is not part of
                // m_dtExamApply until Rows.Add at the end, after every column has been filled.
                DataRow drExam = m_dtExamApply.NewRow();

                drExam["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
                drExam["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
                drExam["EXAM_PRINT_FLAG"] = 0;
                // Scheduled and request times are stored as strings of the server clock from
                // getServerNow, not the local machine time.
                drExam["SCHEDULED_DATE"] = EmrSysPubFunction.getServerNow().ToString();
                drExam["EXAM_CLASS"] = tvExam.SelectedNode.Parent.Parent.Text;
                drExam["EXAM_CLASS_CODE"] = tvExam.SelectedNode.Parent.Parent.Name;
                drExam["EXAM_SUB_CLASS"] = tvExam.SelectedNode.Text;
                drExam["EXAM_ITEM_CODE"] = tvExam.SelectedNode.Name;
                // Single quotes in the codes are doubled so that a quote inside a code stays part
                // of the SQL string literal.
                string strCmd = "select * from exam_item_dict where  EXAM_CLASS_CODE='" +
                    drExam["EXAM_CLASS_CODE"].ToString().Replace("'", "''") + "' AND EXAM_ITEM_CODE='" + drExam["EXAM_ITEM_CODE"].ToString().Replace("'", "''") + "'";
                DataSet dsExam = DALUseSpecial.Query(strCmd, m_strDBConnet);
                // The department and order code are copied only when the dictionary lookup returns
                // a row; otherwise both stay null and no cost is set.
                if (dsExam.Tables.Count > 0)
                {
                    if (dsExam.Tables[0].Rows.Count > 0)
                    {
                        DataRow drItem = dsExam.Tables[0].Rows[0];
                        drExam["PERFORMED_BY"] = drItem["PERFORMED_BY"];
                        drExam["ORDER_CODE"] = drItem["YZ_ORDER_CODE"];
                        // The cost comes from passing the order code to getOrderPriceList and its
                        // result to getPriceCount, and only runs when the dictionary row has an
                        // order code.
                        if (drExam["ORDER_CODE"] != DBNull.Value)
                            drExam["COSTS"] = getPriceCount(getOrderPriceList(drExam["ORDER_CODE"].ToString()));
                    }
                }
                drExam["REQ_DATE_TIME"] = EmrSysPubFunction.getServerNow().ToString();
                drExam["REQ_MEMO"] = "";
                // Priority 0 marks the row as editable: the lookup methods skip rows whose value
                // is non-zero, and deletion refuses rows whose value is 1.
                drExam["PRIORITY_INDICATOR"] = 0;

                m_dtExamApply.Rows.Add(drExam);
            }
        }

        //treeview(化验菜单)双击事件，双击添加一条化验申请项目
        private void tvLab_DoubleClick(object sender, EventArgs e)
        {
            // Same depth rule as the exam tree: only a node exactly three levels deep, a
            // grandchild of a root, produces a lab request row.
            if (tvLab.SelectedNode == null) return;

            //只有当选中节点的孩子节点是叶子节点时（选中节点是具体的检查项），允许选中节点双击，生成检查申请
            int iNodelevel = 0;
            if (tvLab.SelectedNode.Parent == null)
                iNodelevel = 1;
            else if (tvLab.SelectedNode.Parent.Parent == null)
                iNodelevel = 2;
            else if (tvLab.SelectedNode.Parent.Parent.Parent == null)
                iNodelevel = 3;

            if (iNodelevel == 3)
            {
                DataRow drLab = m_dtLabApply.NewRow();

                drLab["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
                drLab["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
                // The ordering provider is the logged-in user ID; the exam row sets no such
                // column.
                drLab["ORDERING_PROVIDER"] = EmrSysPubVar.getUserID();
                drLab["print_flag"] = "0";
                // Each new row gets item number 1 no matter how many lab rows already exist.
                drLab["ITEM_NO"] = 1;
                drLab["item_name"] = tvLab.SelectedNode.Text;
                drLab["item_code"] = tvLab.SelectedNode.Name;
                drLab["requested_date_time"] = EmrSysPubFunction.getServerNow().ToString();
                drLab["EXECUTE_DATE"] = EmrSysPubFunction.getServerNow().ToString();

                // The value is written as "item_code" and read back as "ITEM_CODE". A DataRow
                // column-name lookup ignores case unless two columns differ only by case, so both
                // names reach the same column.
                string strCmd = "select * from LAB_SHEET_ITEMS where  LAB_ITEM_CODE='" + drLab["ITEM_CODE"].ToString().Replace("'", "''") + "' ";
                DataSet ds = DALUseSpecial.Query(strCmd, m_strDBConnet);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        drLab["PERFORMED_BY"] = dr["PERFORMED_BY"];
                        // The specimen name is copied from the dictionary column spelled SPECIMAN,
                        // and its code goes to SPECIMAN_CODE.
                        drLab["SPECIMEN"] = dr["SPECIMAN"];
                        drLab["VESSEL_ID"] = dr["VESSEL_ID"];
                        drLab["ORDER_CODE"] = dr["YZ_ORDER_CODE"];
                        drLab["COMBINE_CODE"] = dr["COMBINE_FLAG"];
                        drLab["SPECIMAN_CODE"] = dr["SPECIMAN_CODE"];
                        drLab["lab_class"] = dr["LAB_SHEET_ID"];
                        // As in the exam path, the cost is set only when the lab item has an order
                        // code.
                        if (drLab["ORDER_CODE"] != DBNull.Value)
                            drLab["COSTS"] = getPriceCount(getOrderPriceList(drLab["ORDER_CODE"].ToString()));
                    }
                }
                // The specimen note is set to a fixed default text, and the priority to 0 so the
                // row can still be edited.
                drLab["NOTES_FOR_SPCM"] = "正常";
                drLab["PRIORITY_INDICATOR"] = 0;

                m_dtLabApply.Rows.Add(drLab);
            }
        }

        /// <summary>
        /// Builds the lookup list for the focused cell of the active grid and shows the lookup
        /// panel. When the row is locked, the column has no lookup, or the query returns no table,
        /// it returns early with the panel unchanged.
        /// </summary>
        private void cmdOrderTextInPut(bool bByPhone)
        {
            DataSet dsInput;
            string sSql;
            DataRow dr;
            string strCol;

            // True means the exam grid is being edited; false means the lab grid.
            if (m_bCurInputGridview == true)
            {
                if (gridViewExam.FocusedRowHandle < 0) return;
                dr = gridViewExam.GetDataRow(gridViewExam.FocusedRowHandle);
                // Rows with a non-zero priority indicator are locked: no lookup list opens for
                // them.
                if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) != 0) return;
               
                // The column is matched by its upper-cased field name, so the case labels below
                // must be upper case.
                strCol = gridViewExam.FocusedColumn.FieldName.ToUpper();
                switch (strCol)
                {
                    case "EXAM_CLASS":
                        // Every lookup query aliases its columns to INPUT_CODE, ITEM_NAME and
                        // ITEM_CODE, because the filter, the label and setCellValueByPYInput read
                        // those names.
                        sSql = "select input_code as INPUT_CODE,exam_class_name as ITEM_NAME,exam_class_code as ITEM_CODE " +
                                "from exam_class_dict order by INPUT_CODE";
                        dsInput = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            // The fourth lookup-grid column is shown only for the lab item list,
                            // which is the only query that has a department column.
                            gridViewPYInput.Columns[3].Visible = false;
                            break;
                        }
                        return;
                    case "EXAM_SUB_CLASS":
                        //先判断类型是否有值
                        if (dr["EXAM_CLASS_CODE"] == DBNull.Value)
                        {
                            return;
                        }
                        sSql = "select INPUT_CODE as INPUT_CODE,EXAM_ITEM_NAME as ITEM_NAME,EXAM_ITEM_CODE as ITEM_CODE " +
                                "from EXAM_ITEM_DICT WHERE EXAM_CLASS_CODE='" + dr["EXAM_CLASS_CODE"].ToString().Replace("'", "''") + "'  order by INPUT_CODE";
                        dsInput = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = false;
                        }
                        else return;
                        break;
                    case "EXAM_PART":
                        sSql = "select INPUT_CODE as INPUT_CODE,DICT_NAME as ITEM_NAME,DICT_CODE as ITEM_CODE " +
                               "from EMRCPOE_DICT_DETAIL WHERE CLASS_CODE='BODYPART'  order by INPUT_CODE";
                        dsInput = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = false;
                        }
                        else return;
                        break;
                    // Departments are sorted by display order rather than input code, and are read
                    // through DALUse.Query without the m_strDBConnet connection used by the other
                    // lookups.
                    case "PERFORMED_BY":
                        sSql = "select INPUT_CODE as INPUT_CODE,DEPT_NAME as ITEM_NAME,DEPT_CODE as ITEM_CODE " +
                               "from DEPT_DICT  order by DISPLAY_ORDER";
                        dsInput = DALUse.Query(sSql);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = false;
                        }
                        else return;
                        break;

                    default:
                        return;
                }
            }
            else
            {
                if (gridViewLab.FocusedRowHandle < 0) return;
                dr = gridViewLab.GetDataRow(gridViewLab.FocusedRowHandle);
                if (Convert.ToInt32(dr["PRIORITY_INDICATOR"].ToString()) != 0) return;
               
                strCol = gridViewLab.FocusedColumn.FieldName.ToUpper();
                switch (strCol)
                {
                    case "ITEM_NAME":
                        sSql = "select INPUT_CODE as INPUT_CODE,LAB_ITEM_NAME as ITEM_NAME,LAB_ITEM_CODE as ITEM_CODE,PERFORMED_BY " +
                            "from LAB_SHEET_ITEMS order by INPUT_CODE";
                        dsInput = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (dsInput.Tables.Count > 0)
                        {
                            // Department codes in the lab item list are replaced by department
                            // names before display, so the extra column shows names.
                            foreach (DataRow dr1 in dsInput.Tables[0].Rows)
                            {
                                if (dr1["PERFORMED_BY"] != DBNull.Value)
                                    dr1["PERFORMED_BY"] = EmrSysPubFunction.getDeptName(dr1["PERFORMED_BY"].ToString(), false);
                            }
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = true;          //执行科室
                        }
                        else return;
                        break;
                    case "SPECIMEN":
                        sSql = "select INPUT_CODE as INPUT_CODE,DICT_NAME as ITEM_NAME,DICT_CODE as ITEM_CODE " +
                              "from EMRCPOE_DICT_DETAIL WHERE CLASS_CODE='SAMPLE'  order by INPUT_CODE";
                        dsInput = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = false;
                        }
                        else return;

                        break;
                    case "PERFORMED_BY":
                        sSql = "select INPUT_CODE as INPUT_CODE,DEPT_NAME as ITEM_NAME,DEPT_CODE as ITEM_CODE " +
                              "from DEPT_DICT  order by DISPLAY_ORDER";
                        dsInput = DALUse.Query(sSql);
                        if (dsInput.Tables.Count > 0)
                        {
                            m_dtPyInputDict = dsInput.Tables[0];
                            gridViewPYInput.Columns[3].Visible = false;
                        }
                        else return;
                        break;
                    default:
                        return;
                }
            }

            // An empty result hides the panel instead of showing an empty list. Otherwise the
            // filter box is cleared and focused so typing starts a new filter.
            if (m_dtPyInputDict.Rows.Count > 0)
            {
                txtPhone.Text = "";
                gridPYInput.DataSource = m_dtPyInputDict.DefaultView;
                panelPYInput.Visible = true;
                txtPhone.Focus();
            }
            else panelPYInput.Visible = false;

        }

        /// <summary>
        /// Writes the picked name into the focused cell and fills the related columns. It returns
        /// true only after an exam class or sub-class pick, when it has already moved focus to the
        /// next column and reopened the lookup. Callers close the panel only on false.
        /// </summary>
        private bool setCellValueByPYInput(string strCode, string strName)
        {
            DataRow dr;
            string strCol;
            string sSql;
            DataSet ds;
            DataRow drItem;
            if (m_bCurInputGridview == true)
            {
                // A negative handle means no data row is focused, so nothing is written and
                // callers close the panel.
                if (gridViewExam.FocusedRowHandle < 0) return false;
                dr = gridViewExam.GetDataRow(gridViewExam.FocusedRowHandle);
                strCol = gridViewExam.FocusedColumn.FieldName.ToUpper();
                if (strCol.Length == 0) return false;
                // The name is written to whatever column is focused before the switch runs. For
                // department columns the case below then overwrites it with the code, and for the
                // lab specimen column the name is all that is stored.
                dr[strCol] = strName;
                switch (strCol)
                {
                    case "EXAM_CLASS":
                        dr["EXAM_CLASS_CODE"] = strCode;
                        // A new class invalidates the sub class, its code, the department, the
                        // order code and the cost of the old class, so they are cleared.
                        dr["EXAM_ITEM_CODE"] = DBNull.Value;
                        dr["EXAM_SUB_CLASS"] = DBNull.Value;
                        dr["PERFORMED_BY"] = DBNull.Value;
                        dr["ORDER_CODE"] = DBNull.Value;
                        dr["COSTS"] = DBNull.Value;

                        // Focus moves to the sub-class column and the lookup reopens, so picking a
                        // class goes straight on to picking a sub class from that class.
                        gridViewExam.FocusedColumn = gridViewExam.Columns["EXAM_SUB_CLASS"];
                        cmdOrderTextInPut(true);
                        return true;
                    case "EXAM_SUB_CLASS":
                        dr["EXAM_ITEM_CODE"] = strCode;
                        // The department and order code are looked up by class and item code
                        // together, matching the query the tree double-click uses.
                        sSql = "select * from exam_item_dict where  EXAM_CLASS_CODE='" +dr["EXAM_CLASS_CODE"].ToString().Replace("'", "''") + 
                            "' AND EXAM_ITEM_CODE='" + strCode.Replace("'", "''") + "'";
                        ds = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                drItem = ds.Tables[0].Rows[0];
                                dr["PERFORMED_BY"] = drItem["PERFORMED_BY"];
                                dr["ORDER_CODE"] = drItem["YZ_ORDER_CODE"];
                                if (dr["ORDER_CODE"] != DBNull.Value)
                                    dr["COSTS"] = getPriceCount(getOrderPriceList(dr["ORDER_CODE"].ToString()));

                            }
                        }

                        // After the sub class, focus moves on to the body-part column and the
                        // lookup reopens with the body-part list.
                        gridViewExam.FocusedColumn = gridViewExam.Columns["EXAM_PART"];
                        cmdOrderTextInPut(true);
                        return true;

                    case "PERFORMED_BY":
                        // The department column stores the code, replacing the name written above.
                        dr["PERFORMED_BY"] = strCode;
                        break;
                }
            }
            else
            {
                if (gridViewLab.FocusedRowHandle < 0) return false;
                dr = gridViewLab.GetDataRow(gridViewLab.FocusedRowHandle);
                strCol = gridViewLab.FocusedColumn.FieldName.ToUpper();
                if (strCol.Length == 0) return false;
                dr[strCol] = strName;
                switch (strCol)
                {
                    case "ITEM_NAME":
                        dr["ITEM_CODE"] = strCode;
                        // Picking a lab item copies its department, specimen, vessel, order code,
                        // combine flag, specimen code and sheet ID, the same columns the tree
                        // double-click fills.
                        sSql = "select * from LAB_SHEET_ITEMS where  LAB_ITEM_CODE='" + dr["ITEM_CODE"].ToString().Replace("'", "''") + "' ";
                        ds = DALUseSpecial.Query(sSql, m_strDBConnet);
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                drItem = ds.Tables[0].Rows[0];
                                dr["PERFORMED_BY"] = drItem["PERFORMED_BY"];
                                dr["SPECIMEN"] = drItem["SPECIMAN"];
                                dr["VESSEL_ID"] = drItem["VESSEL_ID"];
                                dr["ORDER_CODE"] = drItem["YZ_ORDER_CODE"];
                                dr["COMBINE_CODE"] = drItem["COMBINE_FLAG"];
                                dr["SPECIMAN_CODE"] = drItem["SPECIMAN_CODE"];
                                dr["lab_class"] = drItem["LAB_SHEET_ID"];

                                if (dr["ORDER_CODE"] != DBNull.Value)
                                    dr["COSTS"] = getPriceCount(getOrderPriceList(dr["ORDER_CODE"].ToString()));
                            }
                        }
                        break;
                    case "PERFORMED_BY":
                        dr["PERFORMED_BY"] = strCode;
                        break;
                    // For a specimen pick only the name is written; no code column is set.
                    case "SPECIMEN":
                        break;
                }
            }
            return false;
        }

        #region pyinput
        /// <summary>
        /// Keys on the lookup grid: Left and Right return focus to the filter box and resend the
        /// key there, so the caret moves in the text. Escape closes the panel. Enter applies the
        /// focused entry.
        /// </summary>
        private void gridPYInput_KeyDown(object sender, KeyEventArgs e)
        {
            DataRow dr;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    txtPhone.Focus();
                    // SendKeys sends the key to the control that has focus now, which is the
                    // filter box after the Focus call above.
                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                    break;
                case Keys.Right:
                    txtPhone.Focus();
                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                    break;
                case Keys.Escape:
                    panelPYInput.Visible = false;
                    if (m_bCurInputGridview == true)
                        gridViewExam.Focus();
                    else
                        gridViewLab.Focus();
                    break;
                case Keys.Enter:
                    if (gridViewPYInput.FocusedRowHandle >= 0)
                    {
                        dr = gridViewPYInput.GetDataRow(gridViewPYInput.FocusedRowHandle);
                        // When the pick leads on to another lookup (true), the panel stays open,
                        // now holding the next list.
                        if (setCellValueByPYInput(dr["ITEM_CODE"].ToString(), dr["ITEM_NAME"].ToString()) == false)
                        {
                            panelPYInput.Visible = false;
                            if (m_bCurInputGridview == true)
                                gridViewExam.Focus();
                            else
                                gridViewLab.Focus();
                        }
                    }
                    break;
                case Keys.Up:
                    break;
            }
        }

        /// <summary>
        /// Mirrors the grid handler: Up and Down move focus into the lookup grid and resend the key
        /// so its focused row moves, while Escape and Enter act as they do in the grid.
        /// </summary>
        private void txtPhone_KeyDown(object sender, KeyEventArgs e)
        {
            DataRow dr;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    gridViewPYInput.Focus();
                    System.Windows.Forms.SendKeys.Send("{UP}");
                    break;
                case Keys.Down:
                    gridViewPYInput.Focus();
                    System.Windows.Forms.SendKeys.Send("{DOWN}");
                    break;
                case Keys.Escape:
                    panelPYInput.Visible = false;
                    if (m_bCurInputGridview == true)
                        gridViewExam.Focus();
                    else
                        gridViewLab.Focus();
                    break;
                case Keys.Enter:
                    if (gridViewPYInput.FocusedRowHandle >= 0)
                    {
                        dr = gridViewPYInput.GetDataRow(gridViewPYInput.FocusedRowHandle);
                        if (setCellValueByPYInput(dr["ITEM_CODE"].ToString(), dr["ITEM_NAME"].ToString()) == false)
                        {
                            panelPYInput.Visible = false;
                            if (m_bCurInputGridview == true)
                                gridViewExam.Focus();
                            else
                                gridViewLab.Focus();
                        }
                    }
                    break;
                case Keys.Right:
                    break;
            }
        }

        /// <summary>
        /// Filters the lookup list by input-code prefix as the user types, and keeps the first
        /// match focused so Enter picks it.
        /// </summary>
        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            DataRow dr;
            if (m_dtPyInputDict != null)
                if (m_dtPyInputDict.Rows.Count > 0)
                {
                    // Quotes are doubled for the filter syntax and the text is upper-cased. Typing
                    // "xg" gives the filter INPUT_CODE like 'XG%', which matches codes starting
                    // with XG.
                    m_dtPyInputDict.DefaultView.RowFilter = "INPUT_CODE like '" + txtPhone.Text.Replace("'", "''").ToUpper() + "%'";
                    if (gridViewPYInput.RowCount > 0)
                    {
                        // Row 0 of the view is the first row left after filtering. Focusing it
                        // keeps the label and the Enter target on the best match. When nothing
                        // matches, the label is cleared.
                        dr = gridViewPYInput.GetDataRow(0);
                        lblPyItemName.Text = dr["ITEM_NAME"].ToString(); ;
                        gridViewPYInput.MakeRowVisible(0, false);
                        gridViewPYInput.FocusedRowHandle = 0;
                    }
                    else
                        lblPyItemName.Text = "";
                }
        }

        private void gridViewPYInput_DoubleClick(object sender, EventArgs e)
        {
            DataRow dr;
            if (gridViewPYInput.FocusedRowHandle >= 0)
            {
                dr = gridViewPYInput.GetDataRow(gridViewPYInput.FocusedRowHandle);
                if (setCellValueByPYInput(dr["ITEM_CODE"].ToString(), dr["ITEM_NAME"].ToString()) == false)
                {
                    panelPYInput.Visible = false;
                    if (m_bCurInputGridview == true)
                        gridViewExam.Focus();
                    else
                        gridViewLab.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps the label showing the name of whichever lookup row is focused, whether it moved by
        /// arrow keys, mouse or the filter.
        /// </summary>
        private void gridViewPYInput_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0) return;
            DataRow dr = gridViewPYInput.GetDataRow(e.FocusedRowHandle);
            lblPyItemName.Text = dr["ITEM_NAME"].ToString();
        }
        #endregion

        //打印标记改变事件
        private void gridViewExam_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only print-flag edits on data rows are handled; other columns are left to the grid's
            // own binding.
            if (e.RowHandle < 0) return;
            string strCol = e.Column.FieldName.ToUpper();

            if (!strCol.Equals("EXAM_PRINT_FLAG"))
                return;

            if (strCol.Length == 0) return;
            DataRow dr = gridViewExam.GetDataRow(e.RowHandle);
            // The row state is read before the write. A row that was unchanged gets AcceptChanges
            // afterwards, so toggling only the print flag does not mark it as modified. Rows
            // already added, modified or deleted keep their pending state.
            bool blIsNew = (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Deleted);
            // The cast assumes the editor supplies a boxed decimal; any other type raises
            // InvalidCastException.
            dr["EXAM_PRINT_FLAG"] = (decimal)e.Value;
            if (!blIsNew)
                dr.AcceptChanges();
        }

        //F9按下时 弹出拼音搜索框
        void gridViewExam_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridViewExam.FocusedRowHandle < 0) return;
            if (e.KeyCode != Keys.F9) return;
            // F9 always targets the exam grid, so a lookup opened from here writes back to the
            // exam row.
            m_bCurInputGridview = true;
            cmdOrderTextInPut(true);
        }

        //执行科室已有值时不允许编辑
        private void gridViewExam_ShowingEditor(object sender, CancelEventArgs e)
        {
            int iRowIndex = gridViewExam.FocusedRowHandle;
            DataRow dr;
            if (iRowIndex >= 0)
            {
                dr = gridViewExam.GetDataRow(iRowIndex);
                // The switch uses the column's Name, not its FieldName, so this check only works
                // while the column's Name is "PERFORMED_BY".
                string strColume = gridViewExam.FocusedColumn.Name;

                switch (strColume)
                {
                    case "PERFORMED_BY":
                        // Once a department is set, direct editing is cancelled. The value can
                        // then change only through the lookup or a new sub-class pick.
                        if (dr["PERFORMED_BY"] != DBNull.Value)
                            e.Cancel = true;
                        break;
                }
            }
        }

        #region 检查申请操作
        /// <summary>
        /// Appends an empty exam request with patient, time and priority defaults, then opens the
        /// class lookup on it. Picking a class then leads on to sub class and body part.
        /// </summary>
        private void spbtnExamAdd_Click(object sender, EventArgs e)
        {
            if (chk0.Checked == false)
                chk0.Checked = true;

            DataRow dr = m_dtExamApply.NewRow();

            dr["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
            dr["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
            dr["EXAM_PRINT_FLAG"] = 0;
            dr["SCHEDULED_DATE"] = EmrSysPubFunction.getServerNow().ToString();
            dr["REQ_DATE_TIME"] = EmrSysPubFunction.getServerNow().ToString();
            dr["REQ_MEMO"] = "";
            dr["PRIORITY_INDICATOR"] = 0;
            m_dtExamApply.Rows.Add(dr);

            // This takes the new row's table index as its row handle, which places focus on the
            // added row as long as the grid shows rows in table order.
            gridViewExam.FocusedRowHandle = m_dtExamApply.Rows.Count - 1;
            gridViewExam.FocusedColumn = gridViewExam.Columns["EXAM_CLASS"];
            gridViewExam.Focus();

            m_bCurInputGridview = true;
            cmdOrderTextInPut(true);
        }

        /// <summary>
        /// Removes the focused exam row unless its priority indicator is 1.
        /// </summary>
        private void spbtnExamDelete_Click(object sender, EventArgs e)
        {
            int iSelectedRow;

            //当前焦点定位在哪一行
            iSelectedRow = gridViewExam.FocusedRowHandle;
            if (iSelectedRow < 0) return;

            //读取当前行的数据
            DataRow drExam = gridViewExam.GetDataRow(iSelectedRow);

            if (Convert.ToInt32(drExam["PRIORITY_INDICATOR"].ToString()) == 1)
            {
                MessageBox.Show("不能删除当前条目！", "信息");
                gridViewExam.Focus();
                return;
            }
            // Only rows that already have an exam number are recorded in m_dtDeletedExamApply.
            // Rows added in this session and never numbered just disappear.
            if (drExam["EXAM_NO"] != DBNull.Value)
            {
                DataRow drNew = m_dtDeletedExamApply.NewRow();
                drNew["EXAM_NO"] = drExam["EXAM_NO"];
                m_dtDeletedExamApply.Rows.Add(drNew);
            }
            // Rows.Remove takes the row out of the table completely instead of marking it Deleted,
            // so the deleted-number table is the only trace of it.
            m_dtExamApply.Rows.Remove(drExam);
            // When the last row was removed, the old index now points past the end. Selecting the
            // new last row keeps a selection, and an empty table gives index -1.
            if (iSelectedRow >= m_dtExamApply.Rows.Count)
                gridViewExam.SelectRow(m_dtExamApply.Rows.Count - 1);
            gridViewExam.Focus();
        }

        private void spbtnClose_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
