namespace ELBEREX.EMRHisCustom
{
    partial class UCHisCustomLab
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.txtBedNo = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lblAge = new System.Windows.Forms.Label();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.lblChargeType = new System.Windows.Forms.Label();
            this.txtChargeType = new System.Windows.Forms.TextBox();
            this.lblDoct = new System.Windows.Forms.Label();
            this.txtDoct = new System.Windows.Forms.TextBox();
            this.lblDiagnosis = new System.Windows.Forms.Label();
            this.txtDiagnosis = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tvLab = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tvExam = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gcExam = new DevExpress.XtraGrid.GridControl();
            this.gridViewExam = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.spbtnExamAdd = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnExamDelete = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnExamSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnExmAbort = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gcLab = new DevExpress.XtraGrid.GridControl();
            this.gridViewLab = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.spbtnLabAdd = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnLabDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnLabSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnLabAbort = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gcFee = new DevExpress.XtraGrid.GridControl();
            this.gvFee = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtBlzy = new System.Windows.Forms.TextBox();
            this.spbtnSaveBlzy = new DevExpress.XtraEditors.SimpleButton();
            this.chk0 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.spbtnSheet = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnSetMenu = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnCommit = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelPYInput = new DevExpress.XtraEditors.PanelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblPyItemName = new DevExpress.XtraEditors.LabelControl();
            this.gridPYInput = new DevExpress.XtraGrid.GridControl();
            this.gridViewPYInput = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.EXAM_PRINT_FLAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EXAM_NO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EXAM_CLASS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EXAM_SUB_CLASS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EXAM_PART = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PERFORMED_BY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COSTS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SCHEDULED_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EXAM_REQ_DATE_TIME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.REQ_MEMO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORDER_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PRINT_FLAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TEST_NO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_NAME1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SPECIMEN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PERFORMED_DEPT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NOTES_FOR_SPCM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.REQUESTED_DATE_TIME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPYInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPYInput)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblBedNo);
            this.panel1.Controls.Add(this.txtBedNo);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblID);
            this.panel1.Controls.Add(this.txtID);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.txtSex);
            this.panel1.Controls.Add(this.lblAge);
            this.panel1.Controls.Add(this.txtAge);
            this.panel1.Controls.Add(this.lblChargeType);
            this.panel1.Controls.Add(this.txtChargeType);
            this.panel1.Controls.Add(this.lblDoct);
            this.panel1.Controls.Add(this.txtDoct);
            this.panel1.Controls.Add(this.lblDiagnosis);
            this.panel1.Controls.Add(this.txtDiagnosis);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1180, 58);
            this.panel1.TabIndex = 0;
            // 
            // lblBedNo
            // 
            this.lblBedNo.Location = new System.Drawing.Point(8, 10);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Size = new System.Drawing.Size(36, 16);
            this.lblBedNo.Text = "床号";
            // 
            // txtBedNo
            // 
            this.txtBedNo.Location = new System.Drawing.Point(48, 6);
            this.txtBedNo.Name = "txtBedNo";
            this.txtBedNo.ReadOnly = true;
            this.txtBedNo.Size = new System.Drawing.Size(60, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(120, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(36, 16);
            this.lblName.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(160, 6);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(90, 21);
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(262, 10);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(48, 16);
            this.lblID.Text = "住院号";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(314, 6);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(90, 21);
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(416, 10);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(36, 16);
            this.lblSex.Text = "性别";
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(456, 6);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(40, 21);
            // 
            // lblAge
            // 
            this.lblAge.Location = new System.Drawing.Point(508, 10);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(36, 16);
            this.lblAge.Text = "年龄";
            // 
            // txtAge
            // 
            this.txtAge.Location = new System.Drawing.Point(548, 6);
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Size = new System.Drawing.Size(50, 21);
            // 
            // lblChargeType
            // 
            this.lblChargeType.Location = new System.Drawing.Point(8, 36);
            this.lblChargeType.Name = "lblChargeType";
            this.lblChargeType.Size = new System.Drawing.Size(36, 16);
            this.lblChargeType.Text = "费别";
            // 
            // txtChargeType
            // 
            this.txtChargeType.Location = new System.Drawing.Point(48, 32);
            this.txtChargeType.Name = "txtChargeType";
            this.txtChargeType.ReadOnly = true;
            this.txtChargeType.Size = new System.Drawing.Size(60, 21);
            // 
            // lblDoct
            // 
            this.lblDoct.Location = new System.Drawing.Point(120, 36);
            this.lblDoct.Name = "lblDoct";
            this.lblDoct.Size = new System.Drawing.Size(36, 16);
            this.lblDoct.Text = "医生";
            // 
            // txtDoct
            // 
            this.txtDoct.Location = new System.Drawing.Point(160, 32);
            this.txtDoct.Name = "txtDoct";
            this.txtDoct.ReadOnly = true;
            this.txtDoct.Size = new System.Drawing.Size(90, 21);
            // 
            // lblDiagnosis
            // 
            this.lblDiagnosis.Location = new System.Drawing.Point(262, 36);
            this.lblDiagnosis.Name = "lblDiagnosis";
            this.lblDiagnosis.Size = new System.Drawing.Size(48, 16);
            this.lblDiagnosis.Text = "诊断";
            // 
            // txtDiagnosis
            // 
            this.txtDiagnosis.Location = new System.Drawing.Point(314, 32);
            this.txtDiagnosis.Name = "txtDiagnosis";
            this.txtDiagnosis.ReadOnly = true;
            this.txtDiagnosis.Size = new System.Drawing.Size(284, 21);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1180, 640);
            this.splitContainer1.SplitterDistance = 230;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检验检查项目(双击添加)";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tvLab);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "检验";
            // 
            // tvLab
            // 
            this.tvLab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLab.Name = "tvLab";
            this.tvLab.TabIndex = 0;
            this.tvLab.DoubleClick += new System.EventHandler(this.tvLab_DoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tvExam);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "检查";
            // 
            // tvExam
            // 
            this.tvExam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvExam.Name = "tvExam";
            this.tvExam.TabIndex = 0;
            this.tvExam.DoubleClick += new System.EventHandler(this.tvExam_DoubleClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(946, 640);
            this.splitContainer2.SplitterDistance = 450;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer5.Size = new System.Drawing.Size(946, 450);
            this.splitContainer5.SplitterDistance = 222;
            this.splitContainer5.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gcExam);
            this.groupBox3.Controls.Add(this.spbtnExamAdd);
            this.groupBox3.Controls.Add(this.spbtnExamDelete);
            this.groupBox3.Controls.Add(this.spbtnExamSave);
            this.groupBox3.Controls.Add(this.btnExmAbort);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(946, 222);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "检查申请";
            // 
            // gcExam
            // 
            this.gcExam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcExam.Location = new System.Drawing.Point(6, 20);
            this.gcExam.MainView = this.gridViewExam;
            this.gcExam.Name = "gcExam";
            this.gcExam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemLookUpEdit1});
            this.gcExam.Size = new System.Drawing.Size(840, 196);
            this.gcExam.TabIndex = 0;
            this.gcExam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewExam});
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemCheckEdit2.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.DisplayMember = "DEPT_NAME";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "DEPT_CODE";
            // 
            // spbtnExamAdd
            // 
            this.spbtnExamAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnExamAdd.Location = new System.Drawing.Point(856, 20);
            this.spbtnExamAdd.Name = "spbtnExamAdd";
            this.spbtnExamAdd.Size = new System.Drawing.Size(80, 27);
            this.spbtnExamAdd.TabIndex = 1;
            this.spbtnExamAdd.Text = "添加";
            this.spbtnExamAdd.Click += new System.EventHandler(this.spbtnExamAdd_Click);
            // 
            // spbtnExamDelete
            // 
            this.spbtnExamDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnExamDelete.Location = new System.Drawing.Point(856, 53);
            this.spbtnExamDelete.Name = "spbtnExamDelete";
            this.spbtnExamDelete.Size = new System.Drawing.Size(80, 27);
            this.spbtnExamDelete.TabIndex = 2;
            this.spbtnExamDelete.Text = "删除";
            this.spbtnExamDelete.Click += new System.EventHandler(this.spbtnExamDelete_Click);
            // 
            // spbtnExamSave
            // 
            this.spbtnExamSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnExamSave.Location = new System.Drawing.Point(856, 86);
            this.spbtnExamSave.Name = "spbtnExamSave";
            this.spbtnExamSave.Size = new System.Drawing.Size(80, 27);
            this.spbtnExamSave.TabIndex = 3;
            this.spbtnExamSave.Text = "保存";
            this.spbtnExamSave.Click += new System.EventHandler(this.spbtnExamSave_Click);
            // 
            // btnExmAbort
            // 
            this.btnExmAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExmAbort.Location = new System.Drawing.Point(856, 119);
            this.btnExmAbort.Name = "btnExmAbort";
            this.btnExmAbort.Size = new System.Drawing.Size(80, 27);
            this.btnExmAbort.TabIndex = 4;
            this.btnExmAbort.Text = "作废";
            this.btnExmAbort.Click += new System.EventHandler(this.btnExmAbort_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.gcLab);
            this.groupBox4.Controls.Add(this.spbtnLabAdd);
            this.groupBox4.Controls.Add(this.spbtnLabDelete);
            this.groupBox4.Controls.Add(this.btnLabSave);
            this.groupBox4.Controls.Add(this.btnLabAbort);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(946, 224);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "检验申请";
            // 
            // gcLab
            // 
            this.gcLab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcLab.Location = new System.Drawing.Point(6, 20);
            this.gcLab.MainView = this.gridViewLab;
            this.gcLab.Name = "gcLab";
            this.gcLab.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemLookUpEdit2});
            this.gcLab.Size = new System.Drawing.Size(840, 198);
            this.gcLab.TabIndex = 0;
            this.gcLab.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLab});
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemCheckEdit1.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.DisplayMember = "DEPT_NAME";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ValueMember = "DEPT_CODE";
            // 
            // spbtnLabAdd
            // 
            this.spbtnLabAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnLabAdd.Location = new System.Drawing.Point(856, 20);
            this.spbtnLabAdd.Name = "spbtnLabAdd";
            this.spbtnLabAdd.Size = new System.Drawing.Size(80, 27);
            this.spbtnLabAdd.TabIndex = 1;
            this.spbtnLabAdd.Text = "添加";
            this.spbtnLabAdd.Click += new System.EventHandler(this.spbtnLabAdd_Click);
            // 
            // spbtnLabDelete
            // 
            this.spbtnLabDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnLabDelete.Location = new System.Drawing.Point(856, 53);
            this.spbtnLabDelete.Name = "spbtnLabDelete";
            this.spbtnLabDelete.Size = new System.Drawing.Size(80, 27);
            this.spbtnLabDelete.TabIndex = 2;
            this.spbtnLabDelete.Text = "删除";
            this.spbtnLabDelete.Click += new System.EventHandler(this.spbtnLabDelete_Click);
            // 
            // btnLabSave
            // 
            this.btnLabSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLabSave.Location = new System.Drawing.Point(856, 86);
            this.btnLabSave.Name = "btnLabSave";
            this.btnLabSave.Size = new System.Drawing.Size(80, 27);
            this.btnLabSave.TabIndex = 3;
            this.btnLabSave.Text = "保存";
            this.btnLabSave.Click += new System.EventHandler(this.btnLabSave_Click);
            // 
            // btnLabAbort
            // 
            this.btnLabAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLabAbort.Location = new System.Drawing.Point(856, 119);
            this.btnLabAbort.Name = "btnLabAbort";
            this.btnLabAbort.Size = new System.Drawing.Size(80, 27);
            this.btnLabAbort.TabIndex = 4;
            this.btnLabAbort.Text = "作废";
            this.btnLabAbort.Click += new System.EventHandler(this.btnLabAbort_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.chk0);
            this.splitContainer3.Panel2.Controls.Add(this.chk1);
            this.splitContainer3.Panel2.Controls.Add(this.chk2);
            this.splitContainer3.Panel2.Controls.Add(this.chk3);
            this.splitContainer3.Panel2.Controls.Add(this.chk4);
            this.splitContainer3.Panel2.Controls.Add(this.spbtnSheet);
            this.splitContainer3.Panel2.Controls.Add(this.spbtnSetMenu);
            this.splitContainer3.Panel2.Controls.Add(this.spbtnCommit);
            this.splitContainer3.Panel2.Controls.Add(this.spbtnPrint);
            this.splitContainer3.Panel2.Controls.Add(this.spbtnClose);
            this.splitContainer3.Size = new System.Drawing.Size(946, 186);
            this.splitContainer3.SplitterDistance = 700;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer4.Size = new System.Drawing.Size(700, 186);
            this.splitContainer4.SplitterDistance = 340;
            this.splitContainer4.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gcFee);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "费用信息";
            // 
            // gcFee
            // 
            this.gcFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFee.MainView = this.gvFee;
            this.gcFee.Name = "gcFee";
            this.gcFee.TabIndex = 0;
            this.gcFee.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFee});
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtBlzy);
            this.groupBox5.Controls.Add(this.spbtnSaveBlzy);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(356, 186);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "病历摘要";
            // 
            // txtBlzy
            // 
            this.txtBlzy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBlzy.Location = new System.Drawing.Point(6, 20);
            this.txtBlzy.Multiline = true;
            this.txtBlzy.Name = "txtBlzy";
            this.txtBlzy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBlzy.Size = new System.Drawing.Size(344, 127);
            this.txtBlzy.TabIndex = 0;
            // 
            // spbtnSaveBlzy
            // 
            this.spbtnSaveBlzy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnSaveBlzy.Location = new System.Drawing.Point(250, 153);
            this.spbtnSaveBlzy.Name = "spbtnSaveBlzy";
            this.spbtnSaveBlzy.Size = new System.Drawing.Size(100, 27);
            this.spbtnSaveBlzy.TabIndex = 1;
            this.spbtnSaveBlzy.Text = "保存摘要";
            this.spbtnSaveBlzy.Click += new System.EventHandler(this.spbtnSaveBlzy_Click);
            // 
            // chk0
            // 
            this.chk0.Checked = true;
            this.chk0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk0.Location = new System.Drawing.Point(10, 8);
            this.chk0.Name = "chk0";
            this.chk0.Size = new System.Drawing.Size(56, 20);
            this.chk0.TabIndex = 0;
            this.chk0.Text = "草稿";
            this.chk0.CheckedChanged += new System.EventHandler(this.chk0_CheckedChanged);
            // 
            // chk1
            // 
            this.chk1.Checked = true;
            this.chk1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk1.Location = new System.Drawing.Point(70, 8);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(56, 20);
            this.chk1.TabIndex = 1;
            this.chk1.Text = "开立";
            this.chk1.CheckedChanged += new System.EventHandler(this.chk0_CheckedChanged);
            // 
            // chk2
            // 
            this.chk2.Checked = true;
            this.chk2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk2.Location = new System.Drawing.Point(130, 8);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(56, 20);
            this.chk2.TabIndex = 2;
            this.chk2.Text = "执行";
            this.chk2.CheckedChanged += new System.EventHandler(this.chk0_CheckedChanged);
            // 
            // chk3
            // 
            this.chk3.Checked = true;
            this.chk3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3.Location = new System.Drawing.Point(10, 32);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(56, 20);
            this.chk3.TabIndex = 3;
            this.chk3.Text = "报告";
            this.chk3.CheckedChanged += new System.EventHandler(this.chk0_CheckedChanged);
            // 
            // chk4
            // 
            this.chk4.Checked = true;
            this.chk4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk4.Location = new System.Drawing.Point(70, 32);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(56, 20);
            this.chk4.TabIndex = 4;
            this.chk4.Text = "作废";
            this.chk4.CheckedChanged += new System.EventHandler(this.chk0_CheckedChanged);
            // 
            // spbtnSheet
            // 
            this.spbtnSheet.Location = new System.Drawing.Point(10, 62);
            this.spbtnSheet.Name = "spbtnSheet";
            this.spbtnSheet.Size = new System.Drawing.Size(100, 27);
            this.spbtnSheet.TabIndex = 5;
            this.spbtnSheet.Text = "流程选单";
            this.spbtnSheet.Click += new System.EventHandler(this.spbtnSheet_Click);
            // 
            // spbtnSetMenu
            // 
            this.spbtnSetMenu.Location = new System.Drawing.Point(116, 62);
            this.spbtnSetMenu.Name = "spbtnSetMenu";
            this.spbtnSetMenu.Size = new System.Drawing.Size(100, 27);
            this.spbtnSetMenu.TabIndex = 6;
            this.spbtnSetMenu.Text = "存为模版";
            this.spbtnSetMenu.Click += new System.EventHandler(this.spbtnSetMenu_Click);
            // 
            // spbtnCommit
            // 
            this.spbtnCommit.Location = new System.Drawing.Point(10, 95);
            this.spbtnCommit.Name = "spbtnCommit";
            this.spbtnCommit.Size = new System.Drawing.Size(100, 27);
            this.spbtnCommit.TabIndex = 7;
            this.spbtnCommit.Text = "提交";
            this.spbtnCommit.Click += new System.EventHandler(this.spbtnCommit_Click);
            // 
            // spbtnPrint
            // 
            this.spbtnPrint.Location = new System.Drawing.Point(116, 95);
            this.spbtnPrint.Name = "spbtnPrint";
            this.spbtnPrint.Size = new System.Drawing.Size(100, 27);
            this.spbtnPrint.TabIndex = 8;
            this.spbtnPrint.Text = "打印";
            this.spbtnPrint.Click += new System.EventHandler(this.spbtnPrint_Click);
            // 
            // spbtnClose
            // 
            this.spbtnClose.Location = new System.Drawing.Point(116, 128);
            this.spbtnClose.Name = "spbtnClose";
            this.spbtnClose.Size = new System.Drawing.Size(100, 27);
            this.spbtnClose.TabIndex = 9;
            this.spbtnClose.Text = "关闭";
            this.spbtnClose.Click += new System.EventHandler(this.spbtnClose_Click);
            // 
            // panelPYInput
            // 
            this.panelPYInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPYInput.Controls.Add(this.gridPYInput);
            this.panelPYInput.Controls.Add(this.txtPhone);
            this.panelPYInput.Controls.Add(this.lblPyItemName);
            this.panelPYInput.Location = new System.Drawing.Point(300, 120);
            this.panelPYInput.Name = "panelPYInput";
            this.panelPYInput.Size = new System.Drawing.Size(440, 260);
            this.panelPYInput.TabIndex = 3;
            this.panelPYInput.Visible = false;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(4, 4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(120, 21);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhone_KeyDown);
            // 
            // lblPyItemName
            // 
            this.lblPyItemName.Location = new System.Drawing.Point(132, 8);
            this.lblPyItemName.Name = "lblPyItemName";
            this.lblPyItemName.Size = new System.Drawing.Size(300, 16);
            // 
            // gridPYInput
            // 
            this.gridPYInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPYInput.Location = new System.Drawing.Point(4, 30);
            this.gridPYInput.MainView = this.gridViewPYInput;
            this.gridPYInput.Name = "gridPYInput";
            this.gridPYInput.Size = new System.Drawing.Size(430, 224);
            this.gridPYInput.TabIndex = 1;
            this.gridPYInput.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPYInput});
            this.gridPYInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPYInput_KeyDown);
            // 
            // gridViewExam
            // 
            this.gridViewExam.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.EXAM_PRINT_FLAG,
            this.EXAM_NO,
            this.gridColumn8,
            this.EXAM_CLASS,
            this.EXAM_SUB_CLASS,
            this.EXAM_PART,
            this.PERFORMED_BY,
            this.COSTS,
            this.SCHEDULED_DATE,
            this.EXAM_REQ_DATE_TIME,
            this.REQ_MEMO,
            this.ORDER_CODE});
            this.gridViewExam.GridControl = this.gcExam;
            this.gridViewExam.Name = "gridViewExam";
            this.gridViewExam.OptionsView.ShowGroupPanel = false;
            this.gridViewExam.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewExam_FocusedRowChanged);
            this.gridViewExam.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewExam_CellValueChanged);
            this.gridViewExam.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewExam_CustomDrawCell);
            this.gridViewExam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewExam_KeyDown);
            this.gridViewExam.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewExam_ShowingEditor);
            this.gridViewExam.ShownEditor += new System.EventHandler(this.gridViewExam_ShownEditor);
            this.gridViewExam.HiddenEditor += new System.EventHandler(this.gridViewExam_HiddenEditor);
            // 
            // EXAM_PRINT_FLAG
            // 
            this.EXAM_PRINT_FLAG.Caption = "打印";
            this.EXAM_PRINT_FLAG.ColumnEdit = this.repositoryItemCheckEdit2;
            this.EXAM_PRINT_FLAG.FieldName = "EXAM_PRINT_FLAG";
            this.EXAM_PRINT_FLAG.Name = "EXAM_PRINT_FLAG";
            this.EXAM_PRINT_FLAG.Visible = true;
            this.EXAM_PRINT_FLAG.VisibleIndex = 0;
            this.EXAM_PRINT_FLAG.Width = 40;
            // 
            // EXAM_NO
            // 
            this.EXAM_NO.Caption = "申请单号";
            this.EXAM_NO.FieldName = "EXAM_NO";
            this.EXAM_NO.Name = "EXAM_NO";
            this.EXAM_NO.OptionsColumn.AllowEdit = false;
            this.EXAM_NO.Visible = true;
            this.EXAM_NO.VisibleIndex = 1;
            this.EXAM_NO.Width = 80;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "状态";
            this.gridColumn8.FieldName = "PRIORITY_INDICATOR";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 40;
            // 
            // EXAM_CLASS
            // 
            this.EXAM_CLASS.Caption = "检查类别";
            this.EXAM_CLASS.FieldName = "EXAM_CLASS";
            this.EXAM_CLASS.Name = "EXAM_CLASS";
            this.EXAM_CLASS.Visible = true;
            this.EXAM_CLASS.VisibleIndex = 3;
            this.EXAM_CLASS.Width = 80;
            // 
            // EXAM_SUB_CLASS
            // 
            this.EXAM_SUB_CLASS.Caption = "检查项目";
            this.EXAM_SUB_CLASS.FieldName = "EXAM_SUB_CLASS";
            this.EXAM_SUB_CLASS.Name = "EXAM_SUB_CLASS";
            this.EXAM_SUB_CLASS.Visible = true;
            this.EXAM_SUB_CLASS.VisibleIndex = 4;
            this.EXAM_SUB_CLASS.Width = 120;
            // 
            // EXAM_PART
            // 
            this.EXAM_PART.Caption = "检查部位";
            this.EXAM_PART.FieldName = "EXAM_PART";
            this.EXAM_PART.Name = "EXAM_PART";
            this.EXAM_PART.Visible = true;
            this.EXAM_PART.VisibleIndex = 5;
            this.EXAM_PART.Width = 70;
            // 
            // PERFORMED_BY
            // 
            this.PERFORMED_BY.Caption = "执行科室";
            this.PERFORMED_BY.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.PERFORMED_BY.FieldName = "PERFORMED_BY";
            this.PERFORMED_BY.Name = "PERFORMED_BY";
            this.PERFORMED_BY.Visible = true;
            this.PERFORMED_BY.VisibleIndex = 6;
            this.PERFORMED_BY.Width = 80;
            // 
            // COSTS
            // 
            this.COSTS.Caption = "费用";
            this.COSTS.FieldName = "COSTS";
            this.COSTS.Name = "COSTS";
            this.COSTS.OptionsColumn.AllowEdit = false;
            this.COSTS.Visible = true;
            this.COSTS.VisibleIndex = 7;
            this.COSTS.Width = 60;
            // 
            // SCHEDULED_DATE
            // 
            this.SCHEDULED_DATE.Caption = "预约日期";
            this.SCHEDULED_DATE.FieldName = "SCHEDULED_DATE";
            this.SCHEDULED_DATE.Name = "SCHEDULED_DATE";
            this.SCHEDULED_DATE.OptionsColumn.AllowEdit = false;
            this.SCHEDULED_DATE.Visible = true;
            this.SCHEDULED_DATE.VisibleIndex = 8;
            this.SCHEDULED_DATE.Width = 120;
            // 
            // EXAM_REQ_DATE_TIME
            // 
            this.EXAM_REQ_DATE_TIME.Caption = "申请时间";
            this.EXAM_REQ_DATE_TIME.FieldName = "REQ_DATE_TIME";
            this.EXAM_REQ_DATE_TIME.Name = "EXAM_REQ_DATE_TIME";
            this.EXAM_REQ_DATE_TIME.OptionsColumn.AllowEdit = false;
            this.EXAM_REQ_DATE_TIME.Visible = true;
            this.EXAM_REQ_DATE_TIME.VisibleIndex = 9;
            this.EXAM_REQ_DATE_TIME.Width = 120;
            // 
            // REQ_MEMO
            // 
            this.REQ_MEMO.Caption = "申请描述";
            this.REQ_MEMO.FieldName = "REQ_MEMO";
            this.REQ_MEMO.Name = "REQ_MEMO";
            this.REQ_MEMO.Visible = true;
            this.REQ_MEMO.VisibleIndex = 10;
            this.REQ_MEMO.Width = 120;
            // 
            // ORDER_CODE
            // 
            this.ORDER_CODE.Caption = "医嘱编码";
            this.ORDER_CODE.FieldName = "ORDER_CODE";
            this.ORDER_CODE.Name = "ORDER_CODE";
            this.ORDER_CODE.OptionsColumn.AllowEdit = false;
            this.ORDER_CODE.Width = 60;
            // 
            // gridViewLab
            // 
            this.gridViewLab.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PRINT_FLAG,
            this.TEST_NO,
            this.gridColumn10,
            this.ITEM_NAME1,
            this.SPECIMEN,
            this.PERFORMED_DEPT,
            this.NOTES_FOR_SPCM,
            this.gridColumn9,
            this.REQUESTED_DATE_TIME,
            this.ITEM_CODE});
            this.gridViewLab.GridControl = this.gcLab;
            this.gridViewLab.Name = "gridViewLab";
            this.gridViewLab.OptionsView.ShowGroupPanel = false;
            this.gridViewLab.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewLab_FocusedRowChanged);
            this.gridViewLab.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewLab_CellValueChanged);
            this.gridViewLab.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewLab_CustomDrawCell);
            this.gridViewLab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewLab_KeyDown);
            this.gridViewLab.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewLab_ShowingEditor);
            this.gridViewLab.ShownEditor += new System.EventHandler(this.gridViewLab_ShownEditor);
            this.gridViewLab.HiddenEditor += new System.EventHandler(this.gridViewLab_HiddenEditor);
            // 
            // PRINT_FLAG
            // 
            this.PRINT_FLAG.Caption = "打印";
            this.PRINT_FLAG.ColumnEdit = this.repositoryItemCheckEdit1;
            this.PRINT_FLAG.FieldName = "PRINT_FLAG";
            this.PRINT_FLAG.Name = "PRINT_FLAG";
            this.PRINT_FLAG.Visible = true;
            this.PRINT_FLAG.VisibleIndex = 0;
            this.PRINT_FLAG.Width = 40;
            // 
            // TEST_NO
            // 
            this.TEST_NO.Caption = "申请单号";
            this.TEST_NO.FieldName = "TEST_NO";
            this.TEST_NO.Name = "TEST_NO";
            this.TEST_NO.OptionsColumn.AllowEdit = false;
            this.TEST_NO.Visible = true;
            this.TEST_NO.VisibleIndex = 1;
            this.TEST_NO.Width = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "状态";
            this.gridColumn10.FieldName = "PRIORITY_INDICATOR";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 40;
            // 
            // ITEM_NAME1
            // 
            this.ITEM_NAME1.Caption = "检验项目";
            this.ITEM_NAME1.FieldName = "ITEM_NAME";
            this.ITEM_NAME1.Name = "ITEM_NAME1";
            this.ITEM_NAME1.Visible = true;
            this.ITEM_NAME1.VisibleIndex = 3;
            this.ITEM_NAME1.Width = 140;
            // 
            // SPECIMEN
            // 
            this.SPECIMEN.Caption = "标本";
            this.SPECIMEN.FieldName = "SPECIMEN";
            this.SPECIMEN.Name = "SPECIMEN";
            this.SPECIMEN.Visible = true;
            this.SPECIMEN.VisibleIndex = 4;
            this.SPECIMEN.Width = 70;
            // 
            // PERFORMED_DEPT
            // 
            this.PERFORMED_DEPT.Caption = "执行科室";
            this.PERFORMED_DEPT.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.PERFORMED_DEPT.FieldName = "PERFORMED_BY";
            this.PERFORMED_DEPT.Name = "PERFORMED_DEPT";
            this.PERFORMED_DEPT.Visible = true;
            this.PERFORMED_DEPT.VisibleIndex = 5;
            this.PERFORMED_DEPT.Width = 80;
            // 
            // NOTES_FOR_SPCM
            // 
            this.NOTES_FOR_SPCM.Caption = "标本说明";
            this.NOTES_FOR_SPCM.FieldName = "NOTES_FOR_SPCM";
            this.NOTES_FOR_SPCM.Name = "NOTES_FOR_SPCM";
            this.NOTES_FOR_SPCM.Visible = true;
            this.NOTES_FOR_SPCM.VisibleIndex = 6;
            this.NOTES_FOR_SPCM.Width = 80;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "费用";
            this.gridColumn9.FieldName = "COSTS";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 7;
            this.gridColumn9.Width = 60;
            // 
            // REQUESTED_DATE_TIME
            // 
            this.REQUESTED_DATE_TIME.Caption = "申请时间";
            this.REQUESTED_DATE_TIME.FieldName = "REQUESTED_DATE_TIME";
            this.REQUESTED_DATE_TIME.Name = "REQUESTED_DATE_TIME";
            this.REQUESTED_DATE_TIME.OptionsColumn.AllowEdit = false;
            this.REQUESTED_DATE_TIME.Visible = true;
            this.REQUESTED_DATE_TIME.VisibleIndex = 8;
            this.REQUESTED_DATE_TIME.Width = 120;
            // 
            // ITEM_CODE
            // 
            this.ITEM_CODE.Caption = "项目编码";
            this.ITEM_CODE.FieldName = "ITEM_CODE";
            this.ITEM_CODE.Name = "ITEM_CODE";
            this.ITEM_CODE.OptionsColumn.AllowEdit = false;
            this.ITEM_CODE.Width = 60;
            // 
            // gvFee
            // 
            this.gvFee.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ITEM_NAME,
            this.gridColumn2,
            this.gridColumn3});
            this.gvFee.GridControl = this.gcFee;
            this.gvFee.Name = "gvFee";
            this.gvFee.OptionsView.ShowGroupPanel = false;
            this.gvFee.OptionsView.ShowIndicator = false;
            // 
            // ITEM_NAME
            // 
            this.ITEM_NAME.Caption = "项目名称";
            this.ITEM_NAME.FieldName = "ITEM_NAME";
            this.ITEM_NAME.Name = "ITEM_NAME";
            this.ITEM_NAME.OptionsColumn.AllowEdit = false;
            this.ITEM_NAME.Visible = true;
            this.ITEM_NAME.VisibleIndex = 0;
            this.ITEM_NAME.Width = 160;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "单价";
            this.gridColumn2.FieldName = "CHARGE_PRICE";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "数量";
            this.gridColumn3.FieldName = "CHARGE_AMOUNT";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 50;
            // 
            // gridViewPYInput
            // 
            this.gridViewPYInput.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridViewPYInput.GridControl = this.gridPYInput;
            this.gridViewPYInput.Name = "gridViewPYInput";
            this.gridViewPYInput.OptionsView.ShowGroupPanel = false;
            this.gridViewPYInput.OptionsView.ShowIndicator = false;
            this.gridViewPYInput.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewPYInput_FocusedRowChanged);
            this.gridViewPYInput.DoubleClick += new System.EventHandler(this.gridViewPYInput_DoubleClick);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "拼音码";
            this.gridColumn4.FieldName = "INPUT_CODE";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 70;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "名称";
            this.gridColumn5.FieldName = "ITEM_NAME";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "编码";
            this.gridColumn6.FieldName = "ITEM_CODE";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 70;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "执行科室";
            this.gridColumn7.FieldName = "PERFORMED_BY";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 80;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabel1,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            // 
            // tsLabel1
            // 
            this.tsLabel1.ForeColor = System.Drawing.Color.Blue;
            this.tsLabel1.Name = "tsLabel1";
            this.tsLabel1.Text = "提示:";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "双击左侧项目添加申请;";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "在单元格中按F9调用输入法;";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "勾选打印列后打印已提交的申请";
            // 
            // UCHisCustomLab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPYInput);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "UCHisCustomLab";
            this.Size = new System.Drawing.Size(1180, 720);
            this.Load += new System.EventHandler(this.UCHisCustomLab_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPYInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPYInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
