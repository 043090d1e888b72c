/*
 * Lists the current patient's operation orders and lets the user fill in, and save, a surgery
 * application for the focused order. Load fills the read-only patient fields, fetches the orders
 * through the web service and binds them to the grid. It then labels each order from its
 * operation_schedule row and fills the group and sequence combos. Changing the focused row looks
 * up that order's schedule row: it either copies the row into the editors or clears them and
 * prefills from the order. The lookup sets m_blExist, which Save reads to choose between an UPDATE
 * and an INSERT. The F9 and space handlers open one shared UCInput popup on the editor panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;

namespace ELBEREX.EMRHisCustom
{
    public partial class frmOperationApply : Form
    {
        /// <summary>
        /// Connection name passed to every DALUseSpecial query and ExecuteSql call in this form, so
        /// all schedule and dictionary reads and writes go to the same database.
        /// </summary>
        string m_strDBConnet = "HISConnect";
        /// <summary>
        /// 是否已存在
        /// </summary>
        bool m_blExist = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOperationApply()
        {
            // Creates the controls and wires the Load, FocusedRowChanged, key, focus and button
            // handlers below, so none of them can fire before this call.
            InitializeComponent();

        }
    
        /// <summary>
        /// 窗体加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void frmOperationApply_Load(object sender, EventArgs e)
        {
            // Window title becomes the fixed caption plus the current department name and, in
            // parentheses, the operator.
            this.Text = "手术申请单 --" + EmrSysPubVar.getDeptName() + "(" + EmrSysPubVar.getOperator() + ")";
            // A progress window stays on screen while the data loads. The range is 0 to 8, but the
            // code only sets positions 1, 4, 5, 6 and 7, and it closes the window before position
            // 8 is reached.
            ELBEREX.EmrSysCom.frmLoadProgress load = new ELBEREX.EmrSysCom.frmLoadProgress();
            load.Show();
            load.setTipText("正在加载申请单数据，请稍后...");
            load.setRange(0, 8);
            load.Refresh();


            // Fills the read-only patient fields and the default pre-operative diagnosis before
            // any order is loaded. Its bool result is ignored.
            FillPatInfo();
            load.setPos(1);

            //连接Webservices   
            object[] arglist=new object[3];
            // The three web-service arguments are the query kind, the patient ID and the visit ID.
            // The visit ID is passed as a string.
            arglist[0]="OPERATION_ORDER";
            arglist[1]=EmrSysPubVar.getCurPatientID();
            arglist[2]=EmrSysPubVar.getCurPatientVisitID().ToString();

            // The result may be null, may have no tables, or may have an empty first table. The
            // three checks below treat each case as "no operation order".
            DataSet dsList = EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralDataSet(arglist);
            
            if (dsList == null)
            {
                // The progress window is closed before the message box so that it does not stay
                // open behind the dialog. Closing the form from Load ends the application attempt
                // for this patient.
                load.Close();
                MessageBox.Show("该病人没有下手术医嘱,不能进行手术预约");
                this.Close();
                return;
            }
            // The same exit is used when the service returned a DataSet with no tables.
            if (dsList.Tables.Count < 1)
            {
                load.Close();
                MessageBox.Show("该病人没有下手术医嘱,不能进行手术预约");
                this.Close();
                return;
            }
            // The same exit is used when the first table has no order rows.
            if (dsList.Tables[0].Rows.Count < 1)
            {
                load.Close();
                MessageBox.Show("该病人没有下手术医嘱,不能进行手术预约");
                this.Close();
                return;
            }
            // The grid binds directly to this table. The loop below writes row["status"], so the
            // returned table must contain a status column, or the DataRow indexer throws.
            gcOperation.DataSource = dsList.Tables[0];
            load.setPos(4);
            // Each order row costs one schedule query, so the load time grows with the number of
            // orders.
            foreach (DataRow row in dsList.Tables[0].Rows)
            {
                string strAckIndicator = "";
                // The text values pass through SqlText so that embedded quotes are doubled.
                // visit_id is compared as an unquoted number. The match is on patient, visit and
                // order serial number, which is the same key that FocusedRowChanged and the UPDATE
                // in Save use.
                string strSql = "select * from operation_schedule where patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' and visit_id=" + EmrSysPubVar.getCurPatientVisitID().ToString() + " and order_sn='" + SqlText(row["order_sn"].ToString()) + "'";
                DataTable dtTemp = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
                // Only the first matching schedule row is read. If no row exists, strAckIndicator
                // stays "" and the order is shown as "**".
                if (dtTemp.Rows.Count > 0)
                    strAckIndicator = dtTemp.Rows[0]["ack_indicator"].ToString();

                // Maps ack_indicator to the grid label: "0" becomes 保存, "1" becomes 发送, "2"
                // becomes 确认 and "3" becomes 已做. An empty value or any other code becomes "**".
                // For example, a row inserted by Save carries ACK_INDICATOR 0, so it shows 保存 on
                // the next load.
                switch (strAckIndicator)
                {
                    case "":
                        row["status"] = "**";
                        break;
                    case "0":
                        row["status"] = "保存";
                        break;
                    case "1":
                        row["status"] = "发送";
                        break;
                    case "2":
                        row["status"] = "确认";
                        break;
                    case "3":
                        row["status"] = "已做";
                        break;
                    default:
                        row["status"] = "**";
                        break;
                }
            }
            load.setPos(5);
            // The combos are filled after the grid. Their saved values are re-applied on each
            // focused-row change through Text, not through the item list.
            FillOperationGroup();
            load.setPos(6);
            FillOperationSequence();
            load.setPos(7);
            // The window closes at position 7. The form stays open with the orders listed.
            load.Close();
        
        }

        /// <summary>
        /// 填充文本框信息
        /// </summary>
        private bool FillPatInfo()
        {
            //动态填充病人信息
            txtName.Text = EmrSysPubVar.getCurPatientName();
            // These values come from the program-wide current-patient state, so the form always
            // shows the patient who was current when it loaded.
            txtInpNo.Text = EmrSysPubVar.getCurPatientInpNo();
            txtSex.Text = EmrSysPubVar.getCurPatientSex();
            // Age is computed from the admission date and the birth date, so it is the age at
            // admission.
            txtAge.Text = EmrSysPubFunction.GetAge(EmrSysPubVar.getCurVisitAdmissionDateTime(), EmrSysPubVar.getCurPatientBirthDate());
            // This diagnosis is only a default. FocusedRowChanged overwrites it with the stored
            // value when a schedule row exists, or fetches it again when none does.
            txtDIAG_BEFORE_OPERATION.Text = EmrSysPubFunction.getPatientClinicDiagnose(EmrSysPubVar.getCurPatientID(), EmrSysPubVar.getCurPatientVisitID());

            // Always returns true.
            return true;
        }

        /// <summary>
        /// 初始化手术分组
        /// </summary>
        private void FillOperationGroup()
        {
            // Reads the dictionary entries of class OPERATIONGROUP in order_no order. These become
            // the group choices.
            string strSql = "select * from emrcpoe_dict_detail where class_code = 'OPERATIONGROUP' order by order_no";
            DataTable dtOperationGroup = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
            // When the dictionary is empty, the combo is left untouched, and the designer gives it
            // no items.
            if (dtOperationGroup.Rows.Count > 0)
            {
                // The leading blank item lets the user clear the group. The combo stores DICT_NAME
                // text, so Save writes the name, not a code.
                cmbOPERATION_GROUP.Items.Clear();
                cmbOPERATION_GROUP.Items.Add("");
                foreach (DataRow drDetial in dtOperationGroup.Rows)
                {
                    cmbOPERATION_GROUP.Items.Add(drDetial["DICT_NAME"].ToString());
                }
            }
        }
        /// <summary>
        /// 初始化手术台次
        /// </summary>
        private void FillOperationSequence()
        {
            // Same pattern as FillOperationGroup, but for the SEQUENCE dictionary class.
            string strSql = "select * from emrcpoe_dict_detail where class_code = 'SEQUENCE' order by order_no";
            DataTable dtOperationSequence = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
            if (dtOperationSequence.Rows.Count > 0)
            {
                // Items are cleared and a blank item is added first, so the sequence can be left
                // empty. Only DICT_NAME text is offered.
                cmbOPERATION_SEQUENCE.Items.Clear();
                cmbOPERATION_SEQUENCE.Items.Add("");
                foreach (DataRow drDetial in dtOperationSequence.Rows)
                {
                    cmbOPERATION_SEQUENCE.Items.Add(drDetial["DICT_NAME"].ToString());
                }
            }
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving. Nothing is written unless Save was clicked.
            this.Close();
        }
      
        /// <summary>
        /// 手术诊断进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDIAG_BEFORE_OPERATION_Enter(object sender, EventArgs e)
        {
            //添加状态栏提示信息,告诉医师按F9调用输入法库字典
            this.tssl1.Text = "提示:  按F9调用输入法字典!";
        }

        /// <summary>
        /// 手术诊断离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDIAG_BEFORE_OPERATION_Leave(object sender, EventArgs e)
        {
            //将状态栏提示清空
            this.tssl1.Text = "提示: ";
        }

        /// <summary>
        /// 手术诊断按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDIAG_BEFORE_OPERATION_KeyDown(object sender, KeyEventArgs e)
        {
            //添加输入法指定字典
            if (e.KeyCode == Keys.F9)
            {
                //清空输入框
                txtDIAG_BEFORE_OPERATION.Text = "";

                //调用浮动输入法控件
                foreach (Control ctrlInput in this.splitContainer2.Panel2.Controls)
                {
                    // The popup is always named "input". If one is already on the panel, the
                    // handler stops here so that only one popup exists at a time. The text box has
                    // already been cleared at this point.
                    if (ctrlInput.Name == "input")
                    {
                        return;
                    }
                }

                // The popup comes from UCInput.GetInstance rather than a constructor, so every F9
                // and space handler in this form works with the instance it returns.
                UCInput input = UCInput.GetInstance();

                // setOwner receives the panel's control collection and the target text box, which
                // the popup is given as its place and its target.
                input.setOwner(this.splitContainer2.Panel2.Controls, (TextBox)sender);

                // Selects the DIAGNOSIS dictionary. The operation, anesthesia and staff handlers
                // differ only in the name passed here.
                input.loadData("DIAGNOSIS", "DIAGNOSIS", "");
                // This name is what the duplicate check above looks for, so it must match that
                // string.
                input.Name = "input";

                // The popup is added and then moved to child index 0, the front of the z-order, so
                // it draws over the editors beneath it.
                this.splitContainer2.Panel2.Controls.Add(input);
                this.splitContainer2.Panel2.Controls.SetChildIndex(input, 0);

                // The popup sits 3 pixels left of the box and 3 pixels below it. For the diagnosis
                // box (X 71, Y 81, height 21) that gives (68, 105). If 71 plus the popup width is
                // not less than the panel width, the popup is right-aligned to the panel instead.
                if (((TextBox)sender).Location.X + input.Width < this.splitContainer2.Panel2.Width)
                    input.Location = new Point(((TextBox)sender).Location.X - 3, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                else
                    //如果输入法从右边超出了控件，则居于右边
                    input.Location = new Point(this.splitContainer2.Panel2.Width - input.Width, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                // filter is called after the popup has been placed.
                input.filter();
            }
        }

        /// <summary>
        /// 手术名称按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOPERATION_KeyDown(object sender, KeyEventArgs e)
        {
            //添加输入法指定字典
            if (e.KeyCode == Keys.F9)
            {
                //清空输入框
                txtOPERATION.Text = "";

                //调用浮动输入法控件
                foreach (Control ctrlInput in this.splitContainer2.Panel2.Controls)
                {
                    // Same single-popup check as in the diagnosis handler.
                    if (ctrlInput.Name == "input")
                    {
                        return;
                    }
                }

                // Same popup setup as for the diagnosis box, targeting the operation name field.
                UCInput input = UCInput.GetInstance();

                input.setOwner(this.splitContainer2.Panel2.Controls, (TextBox)sender);

                // Uses the OPERATION dictionary.
                input.loadData("OPERATION", "OPERATION", "");
                input.Name = "input";

                // The popup is added and brought to the front so it overlaps the lower fields.
                this.splitContainer2.Panel2.Controls.Add(input);
                this.splitContainer2.Panel2.Controls.SetChildIndex(input, 0);

                // For the operation box (X 71, Y 108), the popup goes at (68, 132) unless the
                // width check forces right alignment.
                if (((TextBox)sender).Location.X + input.Width < this.splitContainer2.Panel2.Width)
                    input.Location = new Point(((TextBox)sender).Location.X - 3, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                else
                    //如果输入法从右边超出了控件，则居于右边
                    input.Location = new Point(this.splitContainer2.Panel2.Width - input.Width, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                // filter runs last, after placement.
                input.filter();
            }
        }

        /// <summary>
        /// 麻醉方式按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtANESTHESIA_METHOD_KeyDown(object sender, KeyEventArgs e)
        {
            //添加输入法指定字典
            if (e.KeyCode == Keys.F9)
            {
                //清空输入框
                txtANESTHESIA_METHOD.Text = "";

                //调用浮动输入法控件
                foreach (Control ctrlInput in this.splitContainer2.Panel2.Controls)
                {
                    // Same single-popup check as the other F9 handlers.
                    if (ctrlInput.Name == "input")
                    {
                        return;
                    }
                }

                // Same popup setup, targeting the anesthesia method field.
                UCInput input = UCInput.GetInstance();

                input.setOwner(this.splitContainer2.Panel2.Controls, (TextBox)sender);

                // Uses the ANESTHESIAMETHOD dictionary.
                input.loadData("ANESTHESIAMETHOD", "ANESTHESIAMETHOD", "");
                input.Name = "input";

                // The popup is added and brought to the front of the panel.
                this.splitContainer2.Panel2.Controls.Add(input);
                this.splitContainer2.Panel2.Controls.SetChildIndex(input, 0);

                // For the anesthesia box (X 71, Y 135), the popup goes at (68, 159) unless the
                // width check forces right alignment.
                if (((TextBox)sender).Location.X + input.Width < this.splitContainer2.Panel2.Width)
                    input.Location = new Point(((TextBox)sender).Location.X - 3, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                else
                    //如果输入法从右边超出了控件，则居于右边
                    input.Location = new Point(this.splitContainer2.Panel2.Width - input.Width, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);

                // filter runs last, after placement.
                input.filter();
            }
        }

        /// <summary>
        /// 手术医生进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSURGEON_Enter(object sender, EventArgs e)
        {
            //添加状态栏提示信息,告诉医师按F9调用输入法库字典
            this.tssl1.Text = "提示:  按F9或者空格调用输入法字典输入名字!";
        }

        /// <summary>
        /// 手术医生离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSURGEON_Leave(object sender, EventArgs e)
        {
            //将状态栏提示清空
            this.tssl1.Text = "提示:";
        }

        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSURGEON_KeyDown(object sender, KeyEventArgs e)
        {
            //添加输入法指定字典
            if (e.KeyCode == Keys.F9)
            {
                //清空输入框
                ((TextBox)sender).Text = "";

                //调用浮动输入法控件
                foreach (Control ctrlInput in this.splitContainer2.Panel2.Controls)
                {
                    // This handler is shared by the surgeon, the six assistant boxes, the C-arm
                    // box and the hospital doctor box. It clears whichever box raised the event,
                    // then runs the single-popup check.
                    if (ctrlInput.Name == "input")
                    {
                        return;
                    }
                }

                // The popup targets the sender, so one handler serves all nine staff boxes.
                UCInput input = UCInput.GetInstance();

                input.setOwner(this.splitContainer2.Panel2.Controls, (TextBox)sender);

                // Uses the USER dictionary. Staff boxes show a user name, and Save writes each
                // box's Tag value instead of its Text.
                input.loadData("USER", "USER", "");
                input.Name = "input";

                // The popup is added and brought to the front so it is not hidden by neighbouring
                // boxes.
                this.splitContainer2.Panel2.Controls.Add(input);
                this.splitContainer2.Panel2.Controls.SetChildIndex(input, 0);

                // For the surgeon box (X 71, Y 162), the popup goes at (68, 186). The third
                // assistant and C-arm boxes start at X 468, so a wide popup is right-aligned
                // there.
                if (((TextBox)sender).Location.X + input.Width < this.splitContainer2.Panel2.Width)
                    input.Location = new Point(((TextBox)sender).Location.X - 3, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                else
                    //如果输入法从右边超出了控件，则居于右边
                    input.Location = new Point(this.splitContainer2.Panel2.Width - input.Width, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);

                // filter runs last, after placement.
                input.filter();
            }
        }

        /// <summary>
        /// The space bar opens the same USER popup as F9 for all staff boxes.
        /// </summary>
        private void txtSURGEON_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a typed space triggers the popup. Other characters go into the box as usual.
            if(e.KeyChar == ' ')
            {
                //清空输入框
                ((TextBox)sender).Text = "";

                //调用浮动输入法控件
                foreach (Control ctrlInput in this.splitContainer2.Panel2.Controls)
                {
                    // When a popup already exists, the space is swallowed and nothing else
                    // happens. The box has already been cleared by this point.
                    if (ctrlInput.Name == "input")
                    {
                        // Setting KeyChar to '\0' stops the space from being inserted into the
                        // box.
                        e.KeyChar = '\0';
                        return;
                    }
                }

                // Same popup setup as txtSURGEON_KeyDown.
                UCInput input = UCInput.GetInstance();

                input.setOwner(this.splitContainer2.Panel2.Controls, (TextBox)sender);

                // Uses the USER dictionary, as the F9 path does.
                input.loadData("USER", "USER", "");
                // This name lets the duplicate check find the popup.
                input.Name = "input";

                // The popup is added and brought to the front of the panel.
                this.splitContainer2.Panel2.Controls.Add(input);
                this.splitContainer2.Panel2.Controls.SetChildIndex(input, 0);

                // Here the popup is placed 3 pixels right of the box's left edge. For the surgeon
                // box that gives (74, 186). Right alignment is used when the width check fails.
                if (((TextBox)sender).Location.X + input.Width < this.splitContainer2.Panel2.Width)
                    input.Location = new Point(((TextBox)sender).Location.X + 3, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);
                else
                    //如果输入法从右边超出了控件，则居于右边
                    input.Location = new Point(this.splitContainer2.Panel2.Width - input.Width, ((TextBox)sender).Location.Y + ((TextBox)sender).Height + 3);

                // The space is suppressed so the cleared box stays empty while the popup is open.
                e.KeyChar = '\0';
                // filter runs after placement.
                input.filter();
            }
        }

        /// <summary>
        /// 改变手术申请单行的时候自动显示以前填入的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewOperation_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Nothing is done when no row is selected. The editors then keep whatever they showed
            // before.
            if(gridViewOperation.SelectedRowsCount>0)
            {
                   DataRow drowView;
                   // The DataRow behind the focused grid row supplies order_sn for the lookup, and
                   // order_text and order_code for a new application.
                   drowView = gridViewOperation.GetDataRow(gridViewOperation.FocusedRowHandle);
                   // Same lookup key as Load: patient, visit and order serial number.
                   string strSql = "select * from operation_schedule where patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' and visit_id=" + EmrSysPubVar.getCurPatientVisitID().ToString() + " and order_sn='" + SqlText(drowView["order_sn"].ToString()) + "'";
                   DataTable dtTemp = DALUseSpecial.Query(strSql, m_strDBConnet).Tables[0];
                   // If a schedule row exists, the editors are loaded from it. Otherwise they are
                   // reset for a new application.
                   if (dtTemp.Rows.Count > 0)
                   {
                       // Marks the order as already scheduled, so the next Save issues an UPDATE.
                       m_blExist = true;
                       // Only the first matching row is used.
                       DataRow drowApply = dtTemp.Rows[0];
                       

                       //手术分级
                       cmbOPERATION_GROUP.Text =drowApply["OPERATION_GROUP"] == DBNull.Value ? "" : drowApply["OPERATION_GROUP"].ToString();
                       //手术台次
                       cmbOPERATION_SEQUENCE.Text = drowApply["OPERATION_SEQUENCE"] == DBNull.Value ? "" : drowApply["OPERATION_SEQUENCE"].ToString();
                       //开始时间
                       cmbOPEARATION_START_TIME.Text = drowApply["OPEARATION_START_TIME"] == DBNull.Value ? "" : drowApply["OPEARATION_START_TIME"].ToString();
                       //预计时间
                       cmbOPERATION_PRE_TIME.Text = drowApply["OPERATION_PRE_TIME"] == DBNull.Value ? "" : drowApply["OPERATION_PRE_TIME"].ToString();
                       //诊断
                       if (drowApply["DIAG_BEFORE_OPERATION"] != DBNull.Value)
                           txtDIAG_BEFORE_OPERATION.Text = drowApply["DIAG_BEFORE_OPERATION"].ToString();
                       else
                           txtDIAG_BEFORE_OPERATION.Text = "";
                       //手术名称
                       if (drowApply["OPERATION"] != DBNull.Value)
                           txtOPERATION.Text = drowApply["OPERATION"].ToString();
                       else
                           txtOPERATION.Text = "";
                       //麻醉方式
                       if (drowApply["ANESTHESIA_METHOD"] != DBNull.Value)
                           txtANESTHESIA_METHOD.Text = drowApply["ANESTHESIA_METHOD"].ToString();
                       else
                           txtANESTHESIA_METHOD.Text = "";
                       //主刀
                       if (drowApply["SURGEON"] != DBNull.Value)
                       {
                           // The box shows the resolved user name, while Tag keeps the stored
                           // code. Save writes the Tag value, so the code round-trips unchanged.
                           txtSURGEON.Text=EmrSysPubFunction.getUserName(drowApply["SURGEON"].ToString(),true);
                           txtSURGEON.Tag=drowApply["SURGEON"].ToString();
                       }
                       else
                       {
                           txtSURGEON.Text = "";
                           // A null Tag makes Save write an empty string for this column.
                           txtSURGEON.Tag = null;
                       }
                       //一助
                       if (drowApply["FIRST_ASSISTANT"] != DBNull.Value)
                       {
                           // Every staff field below follows the same pattern: the name goes in
                           // Text, the stored code in Tag, and a null column gives empty Text and
                           // a null Tag.
                           txtFIRST_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["FIRST_ASSISTANT"].ToString(),true);
                           txtFIRST_ASSISTANT.Tag = drowApply["FIRST_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtFIRST_ASSISTANT.Text = "";
                           txtFIRST_ASSISTANT.Tag = null;
                       }
                       //二助
                       if (drowApply["SECOND_ASSISTANT"] != DBNull.Value)
                       {
                           txtSECOND_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["SECOND_ASSISTANT"].ToString(),true);
                           txtSECOND_ASSISTANT.Tag = drowApply["SECOND_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtSECOND_ASSISTANT.Text = "";
                           txtSECOND_ASSISTANT.Tag = null;
                       }
                       //三助
                       if (drowApply["THIRD_ASSISTANT"] != DBNull.Value)
                       {
                           txtTHIRD_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["THIRD_ASSISTANT"].ToString(),true);
                           txtTHIRD_ASSISTANT.Tag = drowApply["THIRD_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtTHIRD_ASSISTANT.Text = "";
                           txtTHIRD_ASSISTANT.Tag = null;
                       }
                       //五助
                       if (drowApply["FIFTH_ASSISTANT"] != DBNull.Value)
                       {
                           txtFIFTH_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["FIFTH_ASSISTANT"].ToString(),true);
                           txtFIFTH_ASSISTANT.Tag = drowApply["FIFTH_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtFIFTH_ASSISTANT.Text = "";
                           txtFIFTH_ASSISTANT.Tag = null;
                       }
                       //四助
                       if (drowApply["FOURTH_ASSISTANT"] != DBNull.Value)
                       {
                           txtFOURTH_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["FOURTH_ASSISTANT"].ToString(),true);
                           txtFOURTH_ASSISTANT.Tag = drowApply["FOURTH_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtFOURTH_ASSISTANT.Text = "";
                           txtFOURTH_ASSISTANT.Tag = null;
                       }
                       //六助
                       if (drowApply["SIXTH_ASSISTANT"] != DBNull.Value)
                       {
                           txtSIXTH_ASSISTANT.Text = EmrSysPubFunction.getUserName(drowApply["SIXTH_ASSISTANT"].ToString(), true);
                           txtSIXTH_ASSISTANT.Tag = drowApply["SIXTH_ASSISTANT"].ToString();
                       }
                       else
                       {
                           txtSIXTH_ASSISTANT.Text = "";
                           txtSIXTH_ASSISTANT.Tag = null;
                       }
                       //C臂机
                       if (drowApply["CARM_DOCTOR"] != DBNull.Value)
                       {
                           txtCARM_DOCTOR.Text = EmrSysPubFunction.getUserName(drowApply["CARM_DOCTOR"].ToString(),true);
                           txtCARM_DOCTOR.Tag = drowApply["CARM_DOCTOR"].ToString();
                       }
                       else
                       {
                           txtCARM_DOCTOR.Text = "";
                           txtCARM_DOCTOR.Tag = null;
                       }
                       //院总
                       if (drowApply["HOSPITAL_DOCTOR"] != DBNull.Value)
                       { 
                           txtHOSPITAL_DOCTOR.Text = EmrSysPubFunction.getUserName(drowApply["HOSPITAL_DOCTOR"].ToString(),true);
                           txtHOSPITAL_DOCTOR.Tag = drowApply["HOSPITAL_DOCTOR"].ToString();
                       }
                       else
                       {
                           txtHOSPITAL_DOCTOR.Text = "";
                           txtHOSPITAL_DOCTOR.Tag = null;
                       }
                       // A box is checked only when the stored value's string form is exactly "1".
                       // DBNull gives "", which leaves it unchecked.
                       this.chkSERGENCY_FLAG.Checked = drowApply["SERGENCY_FLAG"].ToString() == "1";
                       this.chkANESTHESIA_FLAG.Checked = drowApply["ANESTHESIA_FLAG"].ToString() == "1";
                       this.chkCLEANHAND_FLAG.Checked = drowApply["CLEANHAND_FLAG"].ToString() == "1";
                       this.chkWALK_FLAG.Checked = drowApply["WALK_FLAG"].ToString() == "1";
                       this.chkPOLLUTION_FLAG.Checked = drowApply["POLLUTION_FLAG"].ToString() == "1";
                       this.chkADDPLAT_FLAG.Checked = drowApply["ADDPLAT_FLAG"].ToString() == "1";
                       // DBNull is mapped to "" for the phone field, as it is for the other text
                       // fields.
                       if (drowApply["HOSPITAL_TEL"] != DBNull.Value)
                       {
                           this.txtHOSPITAL_TEL.Text= drowApply["HOSPITAL_TEL"].ToString();
                       }
                       else
                       {
                           this.txtHOSPITAL_TEL.Text = "";
                       }
                       if (drowApply["NOTES_ON_OPERATION"] != DBNull.Value)
                       {
                           this.txtNOTES_ON_OPERATION.Text = drowApply["NOTES_ON_OPERATION"].ToString();
                       }
                       else
                       {
                           this.txtNOTES_ON_OPERATION.Text = "";
                       }
                   }
                   else
                   {
                       // No schedule row exists, so the next Save inserts. After a successful
                       // insert, Save sets this flag back to true.
                       m_blExist = false;
                       // The operation name is prefilled from the order text and is still
                       // editable. Save takes ORDER_CODE from the grid row, not from this Tag.
                       txtOPERATION.Text = drowView["order_text"].ToString();
                       txtOPERATION.Tag = drowView["order_code"].ToString();
                       //诊断
                       string strDiagBeforeOperation = EmrSysPubFunction.getPatientClinicDiagnose(EmrSysPubVar.getCurPatientID(), EmrSysPubVar.getCurPatientVisitID());
                       //动态填充病人信息
                       txtDIAG_BEFORE_OPERATION.Text = strDiagBeforeOperation;

                       // Every other editor is cleared, so values from the previously focused
                       // order cannot be saved against this one.
                       cmbOPERATION_GROUP.Text = "";
                       cmbOPERATION_SEQUENCE.Text = "";
                       cmbOPEARATION_START_TIME.Text = "";
                       cmbOPERATION_PRE_TIME.Text = "";
                       txtANESTHESIA_METHOD.Text = "";
                       txtSURGEON.Text = "";
                       txtSURGEON.Tag = null;
                       txtFIRST_ASSISTANT.Text = "";
                       txtFIRST_ASSISTANT.Tag = null;
                       txtSECOND_ASSISTANT.Text = "";
                       txtSECOND_ASSISTANT.Tag = null;
                       txtTHIRD_ASSISTANT.Text = "";
                       txtTHIRD_ASSISTANT.Tag = null;
                       txtFIFTH_ASSISTANT.Text = "";
                       txtFIFTH_ASSISTANT.Tag = null;
                       txtFOURTH_ASSISTANT.Text = "";
                       txtFOURTH_ASSISTANT.Tag = null;
                       txtSIXTH_ASSISTANT.Text = "";
                       txtSIXTH_ASSISTANT.Tag = null;
                       txtCARM_DOCTOR.Text = "";
                       txtCARM_DOCTOR.Tag = null;
                       txtHOSPITAL_DOCTOR.Text = "";
                       txtHOSPITAL_DOCTOR.Tag = null;
                       this.chkSERGENCY_FLAG.Checked = false;
                       this.chkANESTHESIA_FLAG.Checked = false;
                       this.chkCLEANHAND_FLAG.Checked = false;
                       this.chkWALK_FLAG.Checked = false;
                       this.chkPOLLUTION_FLAG.Checked = false;
                       this.chkADDPLAT_FLAG.Checked = false;
                       this.txtHOSPITAL_TEL.Text = "";
                       this.txtNOTES_ON_OPERATION.Text = "";
                       


                   }
            }

           
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string SqlText(string strValue)
        {
            // A null input becomes "", and each single quote is doubled. For example, a'b becomes
            // a''b, so the value stays inside its SQL string literal.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 保存手术申请信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spbtnSave_Click(object sender, EventArgs e)
        {
            //保存
            if (gridViewOperation.SelectedRowsCount > 0)
            {
                // The application is saved against the focused order, whose ORDER_SN is the key of
                // the update or insert.
                DataRow drowView;
                drowView = gridViewOperation.GetDataRow(gridViewOperation.FocusedRowHandle);
                  
                // Filled by one of the two branches below.
                string strSql = "";

                // m_blExist is set by the last focused-row change and by a successful insert. It
                // decides between updating the entry for this order serial number and inserting a
                // new one.
                if (m_blExist)
                {
                    // Rewrites every editable column of the existing row. Staff columns take Tag
                    // values, or '' when Tag is null. Combo columns take their display text. Flags
                    // are written as the quoted strings '1' and '0'. The WHERE clause uses the
                    // same patient, visit and ORDER_SN key as the lookups.
                    strSql = "update OPERATION_SCHEDULE set DIAG_BEFORE_OPERATION='" + SqlText(txtDIAG_BEFORE_OPERATION.Text) +
                              "',ANESTHESIA_METHOD='" + SqlText(txtANESTHESIA_METHOD.Text) +
                              "',SURGEON='" + (txtSURGEON.Tag == null ? "" : SqlText(txtSURGEON.Tag.ToString())) +
                              "',FIRST_ASSISTANT='" + (txtFIRST_ASSISTANT.Tag == null ? "" : SqlText(txtFIRST_ASSISTANT.Tag.ToString())) +
                              "',SECOND_ASSISTANT='" + (txtSECOND_ASSISTANT.Tag == null ? "" : SqlText(txtSECOND_ASSISTANT.Tag.ToString())) +
                              "',THIRD_ASSISTANT='" + (txtTHIRD_ASSISTANT.Tag == null ? "" : SqlText(txtTHIRD_ASSISTANT.Tag.ToString())) +
                              "',FOURTH_ASSISTANT='" + (txtFOURTH_ASSISTANT.Tag == null ? "" : SqlText(txtFOURTH_ASSISTANT.Tag.ToString())) +
                              "',FIFTH_ASSISTANT='" + (txtFIFTH_ASSISTANT.Tag == null ? "" : SqlText(txtFIFTH_ASSISTANT.Tag.ToString())) +
                              "',SIXTH_ASSISTANT='" + (txtSIXTH_ASSISTANT.Tag == null ? "" : SqlText(txtSIXTH_ASSISTANT.Tag.ToString())) +
                              "',NOTES_ON_OPERATION='" + SqlText(txtNOTES_ON_OPERATION.Text) +
                             "',OPERATION='" + SqlText(txtOPERATION.Text) +
                             "',OPERATION_GROUP='" + SqlText(cmbOPERATION_GROUP.Text) +
                             "',OPERATION_SEQUENCE='" + SqlText(cmbOPERATION_SEQUENCE.Text) +
                             "',OPEARATION_START_TIME='" + SqlText(cmbOPEARATION_START_TIME.Text) +
                             "',OPERATION_PRE_TIME='" + SqlText(cmbOPERATION_PRE_TIME.Text) +
                             "',CARM_DOCTOR='" + (txtCARM_DOCTOR.Tag == null ? "" : SqlText(txtCARM_DOCTOR.Tag.ToString())) +
                             "',SERGENCY_FLAG='" + (this.chkSERGENCY_FLAG.Checked?"1":"0") +
                             "',ANESTHESIA_FLAG='" + (this.chkANESTHESIA_FLAG.Checked ? "1" : "0") +
                             "',CLEANHAND_FLAG='" + (this.chkCLEANHAND_FLAG.Checked ? "1" : "0") +
                             "',WALK_FLAG='" + (this.chkWALK_FLAG.Checked ? "1" : "0") +
                             "',HOSPITAL_DOCTOR='" + (txtHOSPITAL_DOCTOR.Tag == null ? "" : SqlText(txtHOSPITAL_DOCTOR.Tag.ToString())) +
                             "',HOSPITAL_TEL='" + SqlText(this.txtHOSPITAL_TEL.Text) + 
                             "',ADDPLAT_FLAG='" + (this.chkADDPLAT_FLAG.Checked ? "1" : "0") +
                             "',POLLUTION_FLAG='" + (this.chkPOLLUTION_FLAG.Checked ? "1" : "0") +
                             "' where patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' and visit_id=" + EmrSysPubVar.getCurPatientVisitID().ToString() + " and order_sn='" + SqlText(drowView["ORDER_SN"].ToString()) + "'";

                    // A row count above zero counts as success. Zero affected rows is reported as
                    // a failure.
                    int irows = DALUseSpecial.ExecuteSql(strSql, m_strDBConnet);
                    if (irows > 0)
                        MessageBox.Show("更新该次申请成功!");
                    else
                        MessageBox.Show("更新该次手术医嘱的手术申请失败!");
                }
                else
                {
                    // SCHEDULE_ID is numbered per patient and visit.
                    int iScheduleId = 0;
                    //先取得该病人的该次就诊的上次申请到了什么地方！
                    strSql = "select max(SCHEDULE_ID) as SCHEDULE_ID from OPERATION_SCHEDULE where patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' and visit_id=" + EmrSysPubVar.getCurPatientVisitID().ToString();
                    // Reads the highest existing SCHEDULE_ID for this visit. For example, existing
                    // ids 1 and 2 give 3 after the increment below.
                    object objTemp=DALUseSpecial.GetSingle(strSql, m_strDBConnet);
                    // When GetSingle returns null, the id stays 0, so the first application for a
                    // visit gets 1.
                    if(objTemp!=null)
                        iScheduleId=Convert.ToInt32(objTemp.ToString());
                    iScheduleId++;
                    // Inserts a new row. ORDER_DATE_TIME is parsed from the grid's START_DATE_TIME
                    // text with the pattern 'YYYY-MM-DD HH24:MI:SS', so that text must match the
                    // pattern. REQ_DATE_TIME is the database time. DEPT_STAYED and ENTERED_BY are
                    // the current department and user. Flags are written as unquoted 1 or 0.
                    // ACK_INDICATOR 0 makes Load show the order as 保存.
                    strSql = "insert into OPERATION_SCHEDULE(PATIENT_ID,VISIT_ID,SCHEDULE_ID,DIAG_BEFORE_OPERATION"
                       + ",ANESTHESIA_METHOD,SURGEON,FIRST_ASSISTANT,SECOND_ASSISTANT,THIRD_ASSISTANT,FOURTH_ASSISTANT"
                       + ",FIFTH_ASSISTANT,SIXTH_ASSISTANT,NOTES_ON_OPERATION,ORDER_SN,ORDER_DATE_TIME,OPERATION,DEPT_STAYED,REQ_DATE_TIME"
                       + ",OPERATION_GROUP,OPERATION_SEQUENCE,OPEARATION_START_TIME,OPERATION_PRE_TIME,CARM_DOCTOR,SERGENCY_FLAG,ANESTHESIA_FLAG,CLEANHAND_FLAG,WALK_FLAG,HOSPITAL_DOCTOR,HOSPITAL_TEL,ADDPLAT_FLAG,POLLUTION_FLAG,ENTERED_BY,ORDER_CODE,ACK_INDICATOR) values('" +
                            SqlText(EmrSysPubVar.getCurPatientID()) + "'," + EmrSysPubVar.getCurPatientVisitID().ToString() +
                            "," + iScheduleId.ToString() +
                            ",'" + SqlText(txtDIAG_BEFORE_OPERATION.Text) +
                            "','" + SqlText(txtANESTHESIA_METHOD.Text) +
                            "','" + (txtSURGEON.Tag == null ? "" : SqlText(txtSURGEON.Tag.ToString())) +
                            "','" + (txtFIRST_ASSISTANT.Tag == null ? "" : SqlText(txtFIRST_ASSISTANT.Tag.ToString())) +
                            "','" + (txtSECOND_ASSISTANT.Tag == null ? "" : SqlText(txtSECOND_ASSISTANT.Tag.ToString())) +
                            "','" + (txtTHIRD_ASSISTANT.Tag == null ? "" : SqlText(txtTHIRD_ASSISTANT.Tag.ToString())) +
                            "','" + (txtFOURTH_ASSISTANT.Tag == null ? "" : SqlText(txtFOURTH_ASSISTANT.Tag.ToString())) +
                            "','" + (txtFIFTH_ASSISTANT.Tag == null ? "" : SqlText(txtFIFTH_ASSISTANT.Tag.ToString())) +
                            "','" + (txtSIXTH_ASSISTANT.Tag == null ? "" : SqlText(txtSIXTH_ASSISTANT.Tag.ToString())) +
                            "','" + SqlText(txtNOTES_ON_OPERATION.Text) +
                            "','" + SqlText(drowView["ORDER_SN"].ToString()) +
                            "',TO_DATE('"+SqlText(drowView["START_DATE_TIME"].ToString())+ "','YYYY-MM-DD HH24:MI:SS')" +
                            ",'" + SqlText(txtOPERATION.Text) +
                            "','" + SqlText(EmrSysPubVar.getDeptCode())+ 
                            "',sysdate,'"+SqlText(cmbOPERATION_GROUP.Text) +  
                            "','"+SqlText(cmbOPERATION_SEQUENCE.Text)+ 
                            "','"+SqlText(cmbOPEARATION_START_TIME.Text)+   
                            "','"+SqlText(cmbOPERATION_PRE_TIME.Text)+    
                            "','"+(txtCARM_DOCTOR.Tag == null ? "" : SqlText(txtCARM_DOCTOR.Tag.ToString()))+
                            "',"+(this.chkSERGENCY_FLAG.Checked?"1":"0")+
                            ","+(this.chkANESTHESIA_FLAG.Checked ? "1" : "0")+  
                            ","+(this.chkCLEANHAND_FLAG.Checked ? "1" : "0")+
                            ","+(this.chkWALK_FLAG.Checked ? "1" : "0")+  
                            ",'"+(txtHOSPITAL_DOCTOR.Tag == null ? "" : SqlText(txtHOSPITAL_DOCTOR.Tag.ToString()))+
                            "','"+SqlText(this.txtHOSPITAL_TEL.Text)+
                            "',"+(this.chkADDPLAT_FLAG.Checked ? "1" : "0")+    
                            ","+(this.chkPOLLUTION_FLAG.Checked ? "1" : "0")+
                            ",'" + SqlText(EmrSysPubVar.getUserID()) + "'" +
                            ",'" + SqlText(drowView["ORDER_CODE"].ToString()) + "'" +
                            ",0)";

                    // The affected row count decides the message.
                    int irows = DALUseSpecial.ExecuteSql(strSql, m_strDBConnet);
                    if (irows > 0)
                    {
                        // Switches this order to update mode, so saving it again changes this row
                        // instead of inserting a second one.
                        m_blExist = true;
                        MessageBox.Show("保存新手术申请成功!");
                    }
                    else
                    {
                        // On failure the flag stays false, so the next Save tries the insert
                        // again.
                        MessageBox.Show("保存新手术申请失败!");
                    }
                }
            }
            else
            {
                // Reached when no grid row is selected, for example when the grid is empty.
                MessageBox.Show("没有选中的手术医嘱,不能保存");
            }
        }
    }
}
