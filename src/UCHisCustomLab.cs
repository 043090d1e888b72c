/*
 * A WinForms user control for viewing and adding lab test and exam requests for the current
 * inpatient. On load it first checks that a patient is selected and not discharged, then fills the
 * header boxes and patient fields, and builds two three-level item trees from the HIS
 * dictionaries. It then loads the patient's existing exam and lab requests into two grids bound to
 * member DataTables. The menu button adds chosen items to those same tables as new rows in memory.
 * Patient and session values come from EmrSysPubVar; queries go through DALUse on its default
 * connection or through DALUseSpecial with the HIS connection name.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data.OleDb;

using ELBEREX.EmrSysAdaper;

namespace ELBEREX.EMRHisCustom
{
    public partial class UCHisCustomLab : UserControl, EmrEditUCInterface
    {
        /// <summary>
        /// Connection name passed to every DALUseSpecial call in this control; DALUse calls use
        /// their own default connection instead.
        /// </summary>
        private  string m_strDBConnet = "HISConnect";
        /// <summary>
        /// These patient fields are set by FillPatInfo from pat_master_index and bed_rec. If no row
        /// is found they keep their previous value, which is null on the first load, while a DBNull
        /// column becomes an empty string.
        /// </summary>
        private string m_strBIRTH_PLACE;
        private string m_strIDENTITY;
        private string m_strMAILING_ADDRESS;
        private string m_strZIP_CODE;
        private string m_strPHONE_NUMBER;
        private string m_strRoomNo;
        private string m_strBedLabel;
        private string m_strID_NO;

        private Panel panel1;
        private Label lblDiagnosis;
        private Label lblDoct;
        private Label lblSex;
        private Label lblID;
        private Label lblName;
        private Label lblBedNo;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private GroupBox groupBox1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TreeView tvExam;
        private TreeView tvLab;
        private GroupBox groupBox2;
        private GridControl gcFee;
        private GridView gvFee;
        private GridColumn ITEM_NAME;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private SplitContainer splitContainer3;
        private SimpleButton spbtnCommit;
        private SplitContainer splitContainer4;
        private GroupBox groupBox4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private SimpleButton spbtnSheet;
        private Label lblAge;
        private GridControl gcLab;
        private GridView gridViewLab;
        private GridColumn PRINT_FLAG;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn TEST_NO;
        private SimpleButton spbtnLabDelete;
        private GridColumn ITEM_NAME1;
        private GridColumn SPECIMEN;
        private GridColumn PERFORMED_DEPT;
        private GridColumn REQUESTED_DATE_TIME;
        private SimpleButton spbtnPrint;
        private SimpleButton spbtnLabAdd;
        private GridColumn ITEM_CODE;
        private Label lblChargeType;
        private SimpleButton btnLabSave;
        private GridColumn NOTES_FOR_SPCM;
        private SplitContainer splitContainer5;
        private GroupBox groupBox3;
        private GridControl gcExam;
        private GridView gridViewExam;
        private GridColumn EXAM_PRINT_FLAG;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private GridColumn EXAM_NO;
        private GridColumn SCHEDULED_DATE;
        private GridColumn EXAM_CLASS;
        private GridColumn EXAM_SUB_CLASS;
        private GridColumn PERFORMED_BY;
        private GridColumn EXAM_PART;
        private GridColumn COSTS;
        private GridColumn EXAM_REQ_DATE_TIME;
        private GridColumn REQ_MEMO;
        private GridColumn ORDER_CODE;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private SimpleButton spbtnExamDelete;
        private SimpleButton spbtnExamSave;
        private SimpleButton spbtnExamAdd;
        private GroupBox groupBox5;
        private TextBox txtBlzy;
        private PanelControl panelPYInput;
        private PanelControl panelAdministrator;
        private TextEdit txtAdministrator;
        private GridControl gridAdministrator;
        private GridView gridViewAdministrator;
        private GridColumn gridColumn15;
        private GridControl gridPYInput;
        private GridView gridViewPYInput;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private LabelControl lblPyItemName;
        private TextEdit txtPhone;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn gridColumn8;
        private GridColumn gridColumn7;
        private SimpleButton btnLabAbort;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private SimpleButton btnExmAbort;
        private GridColumn gridColumn1;
        private SimpleButton spbtnSetMenu;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private TextBox txtBedNo;
        private TextBox txtID;
        private TextBox txtName;
        private TextBox txtDiagnosis;
        private TextBox txtDoct;
        private TextBox txtChargeType;
        private TextBox txtAge;
        private TextBox txtSex;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private GridColumn PERFORMED;
        private SimpleButton spbtnSaveBlzy;
        private CheckBox chk0;
        private CheckBox chk2;
        private CheckBox chk1;
        private CheckBox chk4;
        private CheckBox chk3;
        public SimpleButton spbtnClose;

        /// <summary>
        /// Holds the top-level lab sheet rows from the last lab tree build; CreateItemTree replaces
        /// it rather than appending to it.
        /// </summary>
        private DataTable m_dtLabLayOne = new DataTable();
        /// <summary>
        /// Exam class dictionary rows, replaced on each exam tree build.
        /// </summary>
        private DataTable m_dtExamClass = new DataTable();

        /// <summary>
        /// Table bound to gcExam. FillApplyTable swaps in Tables[0] of m_dsExamApply, so code
        /// running after load must read this field again rather than keep the earlier empty
        /// instance. spbtnSheet_Click appends unsaved rows to it.
        /// </summary>
        private DataTable m_dtExamApply = new DataTable();
        private DataSet m_dsExamApply = new DataSet();
        /// <summary>
        /// Table bound to gcLab, replaced by FillApplyTable in the same way as the exam table and
        /// appended to by the menu handler.
        /// </summary>
        private DataTable m_dtLabApply = new DataTable();
        private DataSet m_dsLabApply = new DataSet();
        /// <summary>
        /// Trackers for removed requests. They get their columns in UCHisCustomLab_Load: EXAM_NO
        /// for exams, and TEST_NO plus ITEM_NO for lab rows, so a lab deletion is keyed by test and
        /// item together.
        /// </summary>
        private DataTable m_dtDeletedExamApply = new DataTable();
        private DataTable m_dtDeletedLabApply = new DataTable();
        private Boolean m_bCurInputGridview = true;
        private Boolean blsave = true;

        private Boolean blSaveTestNo = true;
        private DataTable m_dtPyInputDict = new DataTable();

        BaseEdit m_gridViewActiveEditor = null;

        private IContainer components = null;

        public UCHisCustomLab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load sequence, in dependency order: patient check and header fill, tracker columns,
        /// department lookup, lab tree, exam tree, then the request grids. The progress dialog is
        /// closed on both the early-exit path and the normal path.
        /// </summary>
        public void UCHisCustomLab_Load(object sender, EventArgs e)
        {
            // The title combines a fixed prefix with the current department name.
            this.Text = "检验检查申请 --" + EmrSysPubVar.getDeptName();
            frmLoadProgress loadpro = new frmLoadProgress();
            loadpro.Show();
            loadpro.setTipText("正在加载申请单数据，请稍后...");
            // The range is 0 to 5, but the last position set is 4, so the bar never reaches full
            // before the dialog closes.
            loadpro.setRange(0, 5);
            loadpro.Refresh();
            // FillPatInfo returns false when there is no current patient ID or the visit has a
            // discharge time. In that case nothing else loads: the trees, grids and tracker
            // columns stay empty.
            if (!FillPatInfo())
            {
                MessageBox.Show("该病人已经出院或者没有选中病人，不能进行检查申请！");
                loadpro.Close();
                return;
            }
            // Columns.Add rejects a duplicate column name, so this setup relies on the load
            // handler running only once per control instance.
            m_dtDeletedExamApply.Columns.Add(new DataColumn("EXAM_NO", typeof(String)));
            m_dtDeletedLabApply.Columns.Add(new DataColumn("TEST_NO", typeof(String)));
            m_dtDeletedLabApply.Columns.Add(new DataColumn("ITEM_NO", typeof(int)));

            loadpro.setPos(1);

            //科室转换id-中文名
            string sql = "select DEPT_CODE,DEPT_NAME from dept_dict ";

            // Department codes and names come from the default connection. Both lookup editors
            // share one DataTable so grid columns can show names for stored codes. If no table
            // comes back, the editors keep whatever data source they had.
            DataSet ds_temp = DALUse.Query(sql);
            if (ds_temp.Tables.Count > 0)
            {
                  repositoryItemLookUpEdit1.DataSource = ds_temp.Tables[0];
                  repositoryItemLookUpEdit2.DataSource = ds_temp.Tables[0];
            }


            loadpro.setPos(2);

            // Each tree build runs one query per first-level and per second-level row, so load
            // time grows with dictionary size. Each call also assumes its TreeView starts empty.
            CreateItemTree(ref tvLab, 0);
            loadpro.setPos(3);
            CreateItemTree(ref tvExam, 1);

            loadpro.setPos(4);
            // The grids are filled last, after the lookups they display through are bound.
            FillApplyTable();
            loadpro.Close();      
        }

        //SQL字符串值中的单引号转义
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example a'b becomes a''b. A null value becomes an empty string. Numeric values such
            // as visit and bed numbers are concatenated without this.
            return value == null ? "" : value.Replace("'", "''");
        }

        //表格加数据
        private void FillApplyTable()
        {
            string strSql = string.Empty;

            // The constant 0 column gives the grid's print checkbox a field to bind to, since
            // EXAM_APPOINTS has no such column. Rows are sorted by exam number.
            strSql = "select 0 as EXAM_PRINT_FLAG,EXAM_APPOINTS.* from EXAM_APPOINTS where PATIENT_ID='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' AND VISIT_ID=" + EmrSysPubVar.getCurPatientVisitID() + "  order by exam_no";

            m_dsExamApply = DALUseSpecial.Query(strSql,m_strDBConnet);
            // Assumes the query returns at least one table; an empty result still yields a table
            // with no rows.
            m_dtExamApply = m_dsExamApply.Tables[0];
            gcExam.DataSource = m_dtExamApply ;

            //检验申请
            strSql = "select 0 as PRINT_FLAG,lab_test_master.*  from lab_test_master where  patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "' and visit_id=" + EmrSysPubVar.getCurPatientVisitID() + " order by test_no,item_no";

            m_dsLabApply = DALUseSpecial.Query(strSql,m_strDBConnet);
            m_dtLabApply = m_dsLabApply.Tables[0];
            gcLab.DataSource = m_dtLabApply;
        }

        #region 病人信息

        //填充病人信息
        private bool FillPatInfo()
        {
            // A discharge time of DateTime.MinValue is read as still admitted. On a false return
            // none of the header boxes are touched.
            if (EmrSysPubVar.getCurPatientID().Length < 1 || EmrSysPubVar.getCurVisitDischargeDateTime() != DateTime.MinValue) return false;

            //病人基本信息
            txtBedNo.Text = EmrSysPubVar.getCurPatientBedLabel();
            txtName.Text = EmrSysPubVar.getCurPatientName();
            txtID.Text = EmrSysPubVar.getCurPatientInpNo();

            txtSex.Text = EmrSysPubVar.getCurPatientSex();
            // Age is computed at the admission date rather than at today's date.
            txtAge.Text = EmrSysPubFunction.GetAge(EmrSysPubVar.getCurVisitAdmissionDateTime(), EmrSysPubVar.getCurPatientBirthDate());
            txtDoct.Text = EmrSysPubFunction.getUserName(EmrSysPubVar.getCurPatientDoctorInCharge(), false);
            txtDiagnosis.Text = EmrSysPubFunction.getPatientClinicDiagnose(EmrSysPubVar.getCurPatientID(), EmrSysPubVar.getCurPatientVisitID());
            // An empty diagnosis is replaced by two spaces, so after this point the box never
            // holds an empty string.
            if (txtDiagnosis.Text == "") txtDiagnosis.Text = "  ";
            txtChargeType.Text = EmrSysPubVar.getCurVisitChargeType(); 

            //患者病历首页信息 -BIRTH_PLACE籍贯、IDENTITY身份(员工，志愿者，学生等)、MAILLING_ADDRESS地址、ZIP_CODE邮政编码
            string sql = "select BIRTH_PLACE,IDENTITY,MAILING_ADDRESS,ZIP_CODE,PHONE_NUMBER_HOME as PHONE_NUMBER,ID_NO from pat_master_index where patient_id='" + SqlText(EmrSysPubVar.getCurPatientID()) + "'";
            DataSet ds_temp = DALUse.Query(sql);
            // Indexes Tables[0] directly, so the query is expected to return a table even when it
            // matches no rows.
            if (ds_temp.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds_temp.Tables[0].Rows[0];
                if (row["BIRTH_PLACE"] != DBNull.Value) m_strBIRTH_PLACE = row["BIRTH_PLACE"].ToString();
                else m_strBIRTH_PLACE = "";
                if (row["IDENTITY"] != DBNull.Value) m_strIDENTITY = row["IDENTITY"].ToString();
                else m_strIDENTITY = "";
                if (row["MAILING_ADDRESS"] != DBNull.Value) m_strMAILING_ADDRESS = row["MAILING_ADDRESS"].ToString();
                else m_strMAILING_ADDRESS = "";
                if (row["PHONE_NUMBER"] != DBNull.Value) m_strPHONE_NUMBER = row["PHONE_NUMBER"].ToString();
                else m_strPHONE_NUMBER = "";
                if (row["ZIP_CODE"] != DBNull.Value) m_strZIP_CODE = row["ZIP_CODE"].ToString();
                else m_strZIP_CODE = "";
                if (row["ID_NO"] != DBNull.Value) m_strID_NO = row["ID_NO"].ToString();
                else m_strID_NO = "";//病人身份证号码
            }

            // The bed is looked up by ward code plus numeric bed number. Only the first matching
            // row is used.
            sql = "select * from bed_rec where ward_code='" + SqlText(EmrSysPubVar.getCurPatientWardCode())
                + "' and bed_no=" + EmrSysPubVar.getCurPatientBedNo().ToString();
            DataTable dt_bedrec = DALUse.Query(sql).Tables[0];
            if (dt_bedrec.Rows.Count > 0)
            {
                if (dt_bedrec.Rows[0]["bed_label"] != DBNull.Value) m_strBedLabel = dt_bedrec.Rows[0]["bed_label"].ToString();
                else m_strBedLabel = "";
                if (dt_bedrec.Rows[0]["room_no"] != DBNull.Value) m_strRoomNo = dt_bedrec.Rows[0]["room_no"].ToString();
                else m_strRoomNo = "";
            }
           
            //加载病人备忘录
            object[] paras = new object[3];
            // Arguments passed to retrieveEmrFile: 0, the memo file name, and an empty string. On
            // success the memo is read from the path getTempFileFullName returns, decoded as
            // GB2312.
            paras[0] = 0;
            paras[1] = "blzy.txt";
            paras[2] = "";
            if (EMRArchiveAdaperUse.retrieveEmrFile(paras))
            {
                // Any read or decode error is swallowed and the memo box keeps its current text;
                // loading continues.
                try
                {
                    txtBlzy.Text = File.ReadAllText(EmrSysPubVar.getTempFileFullName(), Encoding.GetEncoding("GB2312"));
                }
                catch (Exception)
                {
                }
            }
            // Returns true whether or not the index and bed queries found rows. Only the patient
            // check above can fail this method.
            return true;
        }

        #endregion

        #region 相关控件

        #region 检验树

        //创建项目树
        private string CreateItemTree(ref TreeView trTree, int nFlag)
        {
            // Builds a three-level tree. When nFlag is 0 it uses lab sheet, subsheet and item
            // rows; any other value gives exam class, subclass and item rows. Node Text is the
            // display name and Name is the code. Levels one and two carry input_code in Tag, while
            // leaf items have no Tag. The return value is always an empty string.
            string sql;
            // i and j count the first- and second-level nodes added so far, so a child's parent is
            // found by position. For example, items of the third subsheet under the second root go
            // into Nodes[1].Nodes[2]. This only holds if the tree had no nodes before the call.
            int i = 0, j = 0;
            if (nFlag == 0) //lab
            {
                // 一级目录 SHEET_GRADE：1
                sql = "select * from lab_sheet_master where parent_id is null";

                // Roots are sheets with no parent; their children are matched by parent_id against
                // the root's lab_sheet_id.
                m_dtLabLayOne = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];

                i = 0;
                j = 0;

                foreach (DataRow dr in m_dtLabLayOne.Rows)
                {
                    //创建一个新节点，作为根节点添加到树中  
                    TreeNode newNode1 = new TreeNode();
                    newNode1.Text = dr["sheet_title"].ToString();
                    newNode1.Name = dr["lab_sheet_id"].ToString();
                    newNode1.Tag = dr["input_code"].ToString();
                    //添加图片
                    newNode1.ImageIndex = 0;
                    newNode1.SelectedImageIndex = 0;
                    trTree.Nodes.Add(newNode1);

                    // 二级目录 SHEET_GRADE：2
                    sql = "select * from lab_sheet_master where parent_id='" + SqlText(dr["lab_sheet_id"].ToString()) + "'";

                    DataTable dtLabLayTwo = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];

                    j = 0;
                    foreach (DataRow drTwo in dtLabLayTwo.Rows)
                    {
                        TreeNode newNode2 = new TreeNode();
                        newNode2.Text = drTwo["sheet_title"].ToString();
                        newNode2.Name = drTwo["lab_sheet_id"].ToString();
                        newNode2.Tag = drTwo["input_code"].ToString();
                        //添加图片
                        newNode2.ImageIndex = 0;
                        newNode2.SelectedImageIndex = 0;

                        trTree.Nodes[i].Nodes.Add(newNode2);

                        // 三级目录 SHEET_GRADE：3
                        sql = "select * from lab_sheet_items where lab_sheet_id='" + SqlText(drTwo["lab_sheet_id"].ToString()) + "'";
                        DataTable dtLabLayThree = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];

                        foreach (DataRow drThree in dtLabLayThree.Rows)
                        {
                            TreeNode newNode3 = new TreeNode();
                            newNode3.Text = drThree["lab_item_name"].ToString();
                            newNode3.Name = drThree["lab_item_code"].ToString();
                            newNode3.ImageIndex = 0;
                            newNode3.SelectedImageIndex = 0;
                            trTree.Nodes[i].Nodes[j].Nodes.Add(newNode3);
                        }
                        // j advances after each subsheet and resets for each new root, which keeps
                        // the positional indexing inside the current root.
                        j++;
                    }
                    i++;
                }
            }
            else//exam
            {
                // All exam classes become roots with no filtering. A class with no items still
                // shows, with no children.
                sql = "select * from exam_class_dict ";
                m_dtExamClass = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];
                i = 0;
                j = 0;
                foreach (DataRow dr in m_dtExamClass.Rows)
                {
                    //创建一个新节点，作为根节点添加到树中  
                    TreeNode newNode1 = new TreeNode();
                    newNode1.Text = dr["exam_class_name"].ToString();
                    newNode1.Name = dr["exam_class_code"].ToString();
                    newNode1.Tag = dr["input_code"].ToString();
                    //添加图片
                    newNode1.ImageIndex = 0;
                    newNode1.SelectedImageIndex = 0;

                    trTree.Nodes.Add(newNode1);

                    // Subclasses come from joining classes, items and subclasses, with distinct
                    // removing repeats. A subclass appears under a class only if at least one item
                    // links the two.
                    sql = "select distinct c.exam_subclass_name,c.exam_subclass_code,c.input_code from exam_class_dict a,exam_item_dict b,exam_subclass_dict c "
                         + "where a.exam_class_code=b.exam_class_code and b.exam_subclass_code=c.exam_subclass_code and a.exam_class_code='"
                         + SqlText(dr["exam_class_code"].ToString()) + "'";

                    DataTable dtExamLayTwo = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];

                    j = 0;
                    foreach (DataRow drTwo in dtExamLayTwo.Rows)
                    {
                        TreeNode newNode2 = new TreeNode();
                        newNode2.Text = drTwo["exam_subclass_name"].ToString();
                        newNode2.Name = drTwo["exam_subclass_code"].ToString();
                        newNode2.Tag = drTwo["input_code"].ToString();
                        //添加图片
                        newNode2.ImageIndex = 0;
                        newNode2.SelectedImageIndex = 0;

                        trTree.Nodes[i].Nodes.Add(newNode2);

                        // Items are selected by subclass code alone, not by class as well. A
                        // subclass code used under several classes therefore lists the same items
                        // under each of them.
                        sql = "select * from exam_item_dict where exam_subclass_code='" + SqlText(drTwo["exam_subclass_code"].ToString()) + "'";

                        DataTable dtExamLayThree = DALUseSpecial.Query(sql, m_strDBConnet).Tables[0];


                        foreach (DataRow drThree in dtExamLayThree.Rows)
                        {
                            TreeNode newNode3 = new TreeNode();
                            newNode3.Text = drThree["exam_item_name"].ToString();
                            newNode3.Name = drThree["exam_item_code"].ToString();
                            newNode3.ImageIndex = 0;
                            newNode3.SelectedImageIndex = 0;
                            trTree.Nodes[i].Nodes[j].Nodes.Add(newNode3);
                        }

                        j++;
                    }
                    i++;
                }
            }
            return "";
        }

        #endregion

        //流程选单
        private void spbtnSheet_Click(object sender, EventArgs e)
        {
            // Appends one request row for each menu detail row with SELECT_FLAG "1". Rows whose
            // ITEM_TYPE equals the exam label go to the exam table, and every other type goes to
            // the lab table. Rows are only added in memory; no request number is assigned and
            // nothing is written here.
            frmCustomSheet frm = new frmCustomSheet();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.m_dtMenuDetail.Rows.Count > 0)
                {
                    DataRow drMD;
                    string strSql;
                    foreach (DataRow dr in frm.m_dtMenuDetail.Rows)
                    {
                        if (dr["SELECT_FLAG"].ToString() == "1")
                        {
                            if (dr["ITEM_TYPE"].ToString() == "检查") //新客户化检查
                            {
                                // The exam item is matched by class code and item code together.
                                // If the dictionary has no match, the selection is skipped without
                                // a message.
                                strSql = "select 0 as EXAM_PRINT_FLAG,sysdate as SCHEDULED_DATE,a.exam_class_name as EXAM_CLASS,a.exam_class_code as EXAM_CLASS_CODE, " +
                                       "b.exam_item_name as EXAM_SUB_CLASS,b.exam_item_code as EXAM_ITEM_CODE," +
                                       "b.PERFORMED_BY,b.YZ_ORDER_CODE as ORDER_CODE, " +
                                       "sysdate as REQ_DATE_TIME,'' as REQ_MEMO,0 as PRIORITY_INDICATOR from exam_class_dict a, exam_item_dict b where b.exam_class_code = a.exam_class_code " +
                                       "and b.exam_class_code = '" + SqlText(dr["ITEM_CLASS"].ToString()) + "'" + " and b.exam_item_code = '" + SqlText(dr["ITEM_CODE"].ToString()) + "' ";
                                DataSet ds_temp = DALUseSpecial.Query(strSql,m_strDBConnet);
                                if (ds_temp.Tables.Count > 0)
                                {
                                    if (ds_temp.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow drTemp = ds_temp.Tables[0].Rows[0];
                                        drMD = m_dtExamApply.NewRow();
                                        drMD["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
                                        drMD["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
                                        drMD["EXAM_PRINT_FLAG"] = 0;
                                        // Dates use server time converted to a string, and the
                                        // DataTable converts it back to each column's type on
                                        // assignment. The sysdate columns returned by the query
                                        // are not used.
                                        drMD["SCHEDULED_DATE"] = EmrSysPubFunction.getServerNow().ToString();
                                        drMD["EXAM_CLASS"] = drTemp["EXAM_CLASS"];
                                        drMD["EXAM_CLASS_CODE"] = drTemp["EXAM_CLASS_CODE"];
                                        drMD["EXAM_SUB_CLASS"] = drTemp["EXAM_SUB_CLASS"];
                                        drMD["EXAM_ITEM_CODE"] = drTemp["EXAM_ITEM_CODE"];
                                        drMD["PERFORMED_BY"] = drTemp["PERFORMED_BY"];
                                        drMD["ORDER_CODE"] = drTemp["ORDER_CODE"];
                                        // The exam part comes from the menu detail row, not from
                                        // the dictionary.
                                        drMD["EXAM_PART"] = dr["PART"];
                                        //加载费用信息
                                        if (drMD["ORDER_CODE"] != DBNull.Value) drMD["COSTS"] = getPriceCount(getOrderPriceList(drMD["ORDER_CODE"].ToString()));
                                        drMD["REQ_DATE_TIME"] = EmrSysPubFunction.getServerNow().ToString();
                                        drMD["REQ_MEMO"] = "";
                                        drMD["PRIORITY_INDICATOR"] = 0;
                                        // The grid is bound to this table, so the new row shows at
                                        // once with an Added row state.
                                        m_dtExamApply.Rows.Add(drMD);
                                    }
                                }
                            }
                            else   //检验
                            {
                                // The lab item is matched by item code alone, and only the first
                                // returned row is used if several sheets share the code.
                                strSql = "select a.lab_item_code as ITEM_CODE,a.lab_item_name as ITEM_NAME,a.PERFORMED_BY," +
                                         "a.SPECIMAN,a.VESSEL_ID,a.YZ_ORDER_CODE,a.COMBINE_FLAG,a.SPECIMAN_CODE,a.LAB_SHEET_ID from lab_sheet_items a where  a.lab_item_code='" + SqlText(dr["ITEM_CODE"].ToString()) + "'"; ;

                                DataSet ds_temp = DALUseSpecial.Query(strSql, m_strDBConnet);
                                if (ds_temp.Tables.Count > 0)
                                {
                                    if (ds_temp.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow drTemp = ds_temp.Tables[0].Rows[0];
                                        drMD = m_dtLabApply.NewRow();
                                        drMD["PATIENT_ID"] = EmrSysPubVar.getCurPatientID();
                                        drMD["VISIT_ID"] = EmrSysPubVar.getCurPatientVisitID();
                                        // The ordering provider is the logged-in user, not the
                                        // patient's doctor in charge.
                                        drMD["ORDERING_PROVIDER"] = EmrSysPubVar.getUserID();
                                        drMD["PRINT_FLAG"] = "0";
                                        // Each new lab row is item 1 and has no TEST_NO yet, so
                                        // every menu-added lab item stands as its own one-item
                                        // request.
                                        drMD["ITEM_NO"] = 1;
                                        drMD["ITEM_NAME"] = drTemp["ITEM_NAME"];
                                        drMD["item_code"] = drTemp["item_code"];
                                        drMD["requested_date_time"] = EmrSysPubFunction.getServerNow().ToString();
                                        drMD["EXECUTE_DATE"] = EmrSysPubFunction.getServerNow().ToString();
                                        drMD["PERFORMED_BY"] = drTemp["PERFORMED_BY"];
                                        drMD["SPECIMEN"] = drTemp["SPECIMAN"];
                                        drMD["VESSEL_ID"] = drTemp["VESSEL_ID"];
                                        drMD["ORDER_CODE"] = drTemp["YZ_ORDER_CODE"];
                                        // Dictionary columns are renamed on the way in:
                                        // COMBINE_FLAG goes to COMBINE_CODE, LAB_SHEET_ID to
                                        // lab_class, and YZ_ORDER_CODE to ORDER_CODE.
                                        drMD["COMBINE_CODE"] = drTemp["COMBINE_FLAG"];
                                        drMD["SPECIMAN_CODE"] = drTemp["SPECIMAN_CODE"];
                                        drMD["lab_class"] = drTemp["LAB_SHEET_ID"];
                                        // New lab rows get a fixed default specimen note, which
                                        // the user can then change in the grid.
                                        drMD["NOTES_FOR_SPCM"] = "正常";
                                        //加载费用信息
                                        if (drMD["ORDER_CODE"] != DBNull.Value) drMD["COSTS"] = getPriceCount(getOrderPriceList(drMD["ORDER_CODE"].ToString()));
                                        drMD["PRIORITY_INDICATOR"] = 0;
                                        m_dtLabApply.Rows.Add(drMD);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        //获得申请单号
        private string getExamNo()
        {
                 // Builds a request number from the local date as yyMMdd plus the next value of
                 // the test_no sequence, padded to at least four digits. For example, sequence
                 // value 57 becomes 0057, giving yyMMdd0057.
                 string strResult = "";
        string strSerialNo = "1";
        string sql = "select test_no.nextval test_no from dual";

        // A null result from the sequence query falls back to serial 1, which produces yyMMdd0001.
        object objRes = DALUseSpecial.GetSingle(sql, m_strDBConnet);
        if (objRes != null)
            strSerialNo = objRes.ToString();
        //yy年+mm月+dd天+4位流水号,如果序号小于4位，则补充0
        if (strSerialNo.Length < 4)
        {
            switch (strSerialNo.Length)
            {
                case 1:
                    strSerialNo = "000" + strSerialNo;
                    break;
                case 2:
                    strSerialNo = "00" + strSerialNo;
                    break;
                case 3:
                    strSerialNo = "0" + strSerialNo;
                    break;
            }
        }

        // The date part comes from the client clock through DateTime.Now, while the request rows
        // above use server time.
        strResult = DateTime.Now.ToString("yyMMdd") + strSerialNo;
        return strResult;


        }
    }
}
