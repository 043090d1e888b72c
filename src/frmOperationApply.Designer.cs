namespace ELBEREX.EMRHisCustom
{
    partial class frmOperationApply
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gcOperation = new DevExpress.XtraGrid.GridControl();
            this.gridViewOperation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.STATUS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.START_DATE_TIME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORDER_TEXT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORDER_SN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORDER_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkADDPLAT_FLAG = new System.Windows.Forms.CheckBox();
            this.chkWALK_FLAG = new System.Windows.Forms.CheckBox();
            this.chkPOLLUTION_FLAG = new System.Windows.Forms.CheckBox();
            this.chkCLEANHAND_FLAG = new System.Windows.Forms.CheckBox();
            this.chkANESTHESIA_FLAG = new System.Windows.Forms.CheckBox();
            this.chkSERGENCY_FLAG = new System.Windows.Forms.CheckBox();
            this.txtTHIRD_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtCARM_DOCTOR = new System.Windows.Forms.TextBox();
            this.txtSIXTH_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtSECOND_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtHOSPITAL_TEL = new System.Windows.Forms.TextBox();
            this.txtFIFTH_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtFIRST_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtFOURTH_ASSISTANT = new System.Windows.Forms.TextBox();
            this.txtHOSPITAL_DOCTOR = new System.Windows.Forms.TextBox();
            this.txtSURGEON = new System.Windows.Forms.TextBox();
            this.txtNOTES_ON_OPERATION = new System.Windows.Forms.TextBox();
            this.txtANESTHESIA_METHOD = new System.Windows.Forms.TextBox();
            this.txtOPERATION = new System.Windows.Forms.TextBox();
            this.txtDIAG_BEFORE_OPERATION = new System.Windows.Forms.TextBox();
            this.cmbOPERATION_PRE_TIME = new System.Windows.Forms.ComboBox();
            this.cmbOPEARATION_START_TIME = new System.Windows.Forms.ComboBox();
            this.cmbOPERATION_SEQUENCE = new System.Windows.Forms.ComboBox();
            this.cmbOPERATION_GROUP = new System.Windows.Forms.ComboBox();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtInpNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.spbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnSave = new DevExpress.XtraEditors.SimpleButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperation)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.splitContainer1.Panel2.Controls.Add(this.spbtnClose);
            this.splitContainer1.Panel2.Controls.Add(this.spbtnSave);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.ForeColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Size = new System.Drawing.Size(817, 399);
            this.splitContainer1.SplitterDistance = 335;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Ivory;
            this.splitContainer2.Panel2.Controls.Add(this.label7);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Panel2.Controls.Add(this.chkADDPLAT_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.chkWALK_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.chkPOLLUTION_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.chkCLEANHAND_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.chkANESTHESIA_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.chkSERGENCY_FLAG);
            this.splitContainer2.Panel2.Controls.Add(this.txtTHIRD_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtCARM_DOCTOR);
            this.splitContainer2.Panel2.Controls.Add(this.txtSIXTH_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtSECOND_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtHOSPITAL_TEL);
            this.splitContainer2.Panel2.Controls.Add(this.txtFIFTH_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtFIRST_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtFOURTH_ASSISTANT);
            this.splitContainer2.Panel2.Controls.Add(this.txtHOSPITAL_DOCTOR);
            this.splitContainer2.Panel2.Controls.Add(this.txtSURGEON);
            this.splitContainer2.Panel2.Controls.Add(this.txtNOTES_ON_OPERATION);
            this.splitContainer2.Panel2.Controls.Add(this.txtANESTHESIA_METHOD);
            this.splitContainer2.Panel2.Controls.Add(this.txtOPERATION);
            this.splitContainer2.Panel2.Controls.Add(this.txtDIAG_BEFORE_OPERATION);
            this.splitContainer2.Panel2.Controls.Add(this.cmbOPERATION_PRE_TIME);
            this.splitContainer2.Panel2.Controls.Add(this.cmbOPEARATION_START_TIME);
            this.splitContainer2.Panel2.Controls.Add(this.cmbOPERATION_SEQUENCE);
            this.splitContainer2.Panel2.Controls.Add(this.cmbOPERATION_GROUP);
            this.splitContainer2.Panel2.Controls.Add(this.txtAge);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.label8);
            this.splitContainer2.Panel2.Controls.Add(this.txtSex);
            this.splitContainer2.Panel2.Controls.Add(this.label19);
            this.splitContainer2.Panel2.Controls.Add(this.label15);
            this.splitContainer2.Panel2.Controls.Add(this.label18);
            this.splitContainer2.Panel2.Controls.Add(this.label22);
            this.splitContainer2.Panel2.Controls.Add(this.label14);
            this.splitContainer2.Panel2.Controls.Add(this.label17);
            this.splitContainer2.Panel2.Controls.Add(this.label13);
            this.splitContainer2.Panel2.Controls.Add(this.label16);
            this.splitContainer2.Panel2.Controls.Add(this.label21);
            this.splitContainer2.Panel2.Controls.Add(this.txtInpNo);
            this.splitContainer2.Panel2.Controls.Add(this.label12);
            this.splitContainer2.Panel2.Controls.Add(this.label20);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.label11);
            this.splitContainer2.Panel2.Controls.Add(this.label6);
            this.splitContainer2.Panel2.Controls.Add(this.label10);
            this.splitContainer2.Panel2.Controls.Add(this.txtName);
            this.splitContainer2.Panel2.Controls.Add(this.label9);
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Size = new System.Drawing.Size(817, 335);
            this.splitContainer2.SplitterDistance = 238;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gcOperation);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 335);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "手术医嘱";
            // 
            // gcOperation
            // 
            this.gcOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOperation.EmbeddedNavigator.Name = "";
            this.gcOperation.Location = new System.Drawing.Point(3, 17);
            this.gcOperation.MainView = this.gridViewOperation;
            this.gcOperation.Name = "gcOperation";
            this.gcOperation.Size = new System.Drawing.Size(232, 315);
            this.gcOperation.TabIndex = 26;
            this.gcOperation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOperation});
            // 
            // gridViewOperation
            // 
            this.gridViewOperation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.STATUS,
            this.START_DATE_TIME,
            this.ORDER_TEXT,
            this.ORDER_SN,
            this.ORDER_CODE});
            this.gridViewOperation.GridControl = this.gcOperation;
            this.gridViewOperation.Name = "gridViewOperation";
            this.gridViewOperation.OptionsView.ColumnAutoWidth = false;
            this.gridViewOperation.OptionsView.ShowGroupPanel = false;
            this.gridViewOperation.OptionsView.ShowIndicator = false;
            this.gridViewOperation.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewOperation_FocusedRowChanged);
            // 
            // STATUS
            // 
            this.STATUS.Caption = "状态";
            this.STATUS.FieldName = "STATUS";
            this.STATUS.Name = "STATUS";
            this.STATUS.OptionsColumn.AllowEdit = false;
            this.STATUS.OptionsColumn.AllowMove = false;
            this.STATUS.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.STATUS.OptionsColumn.ReadOnly = true;
            this.STATUS.OptionsFilter.AllowAutoFilter = false;
            this.STATUS.OptionsFilter.AllowFilter = false;
            this.STATUS.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.STATUS.Visible = true;
            this.STATUS.VisibleIndex = 0;
            this.STATUS.Width = 45;
            // 
            // START_DATE_TIME
            // 
            this.START_DATE_TIME.Caption = "医嘱时间";
            this.START_DATE_TIME.FieldName = "START_DATE_TIME";
            this.START_DATE_TIME.Name = "START_DATE_TIME";
            this.START_DATE_TIME.OptionsColumn.AllowEdit = false;
            this.START_DATE_TIME.OptionsColumn.AllowMove = false;
            this.START_DATE_TIME.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.START_DATE_TIME.OptionsColumn.ReadOnly = true;
            this.START_DATE_TIME.OptionsFilter.AllowAutoFilter = false;
            this.START_DATE_TIME.OptionsFilter.AllowFilter = false;
            this.START_DATE_TIME.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.START_DATE_TIME.Visible = true;
            this.START_DATE_TIME.VisibleIndex = 1;
            this.START_DATE_TIME.Width = 58;
            // 
            // ORDER_TEXT
            // 
            this.ORDER_TEXT.Caption = "医嘱名称";
            this.ORDER_TEXT.FieldName = "ORDER_TEXT";
            this.ORDER_TEXT.Name = "ORDER_TEXT";
            this.ORDER_TEXT.OptionsColumn.AllowEdit = false;
            this.ORDER_TEXT.OptionsColumn.AllowMove = false;
            this.ORDER_TEXT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ORDER_TEXT.OptionsColumn.ReadOnly = true;
            this.ORDER_TEXT.OptionsFilter.AllowAutoFilter = false;
            this.ORDER_TEXT.OptionsFilter.AllowFilter = false;
            this.ORDER_TEXT.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.ORDER_TEXT.Visible = true;
            this.ORDER_TEXT.VisibleIndex = 2;
            this.ORDER_TEXT.Width = 122;
            // 
            // ORDER_SN
            // 
            this.ORDER_SN.Caption = "医嘱码";
            this.ORDER_SN.FieldName = "ORDER_SN";
            this.ORDER_SN.Name = "ORDER_SN";
            this.ORDER_SN.OptionsColumn.AllowEdit = false;
            this.ORDER_SN.OptionsColumn.AllowMove = false;
            this.ORDER_SN.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ORDER_SN.OptionsColumn.ReadOnly = true;
            this.ORDER_SN.OptionsFilter.AllowAutoFilter = false;
            this.ORDER_SN.OptionsFilter.AllowFilter = false;
            this.ORDER_SN.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // ORDER_CODE
            // 
            this.ORDER_CODE.Caption = "医嘱编码";
            this.ORDER_CODE.FieldName = "ORDER_CODE";
            this.ORDER_CODE.Name = "ORDER_CODE";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("SimSun", 9F);
            this.label7.Location = new System.Drawing.Point(297, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 14);
            this.label7.TabIndex = 10038;
            this.label7.Text = "开始时间";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("SimSun", 9F);
            this.label2.Location = new System.Drawing.Point(302, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 17);
            this.label2.TabIndex = 10038;
            this.label2.Text = "性别";
            // 
            // chkADDPLAT_FLAG
            // 
            this.chkADDPLAT_FLAG.AutoSize = true;
            this.chkADDPLAT_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkADDPLAT_FLAG.Location = new System.Drawing.Point(474, 253);
            this.chkADDPLAT_FLAG.Name = "chkADDPLAT_FLAG";
            this.chkADDPLAT_FLAG.Size = new System.Drawing.Size(72, 16);
            this.chkADDPLAT_FLAG.TabIndex = 22;
            this.chkADDPLAT_FLAG.Text = "加台手术";
            this.chkADDPLAT_FLAG.UseVisualStyleBackColor = true;
            // 
            // chkWALK_FLAG
            // 
            this.chkWALK_FLAG.AutoSize = true;
            this.chkWALK_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkWALK_FLAG.Location = new System.Drawing.Point(473, 224);
            this.chkWALK_FLAG.Name = "chkWALK_FLAG";
            this.chkWALK_FLAG.Size = new System.Drawing.Size(72, 16);
            this.chkWALK_FLAG.TabIndex = 18;
            this.chkWALK_FLAG.Text = "巡回护士";
            this.chkWALK_FLAG.UseVisualStyleBackColor = true;
            // 
            // chkPOLLUTION_FLAG
            // 
            this.chkPOLLUTION_FLAG.AutoSize = true;
            this.chkPOLLUTION_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkPOLLUTION_FLAG.Location = new System.Drawing.Point(335, 253);
            this.chkPOLLUTION_FLAG.Name = "chkPOLLUTION_FLAG";
            this.chkPOLLUTION_FLAG.Size = new System.Drawing.Size(72, 16);
            this.chkPOLLUTION_FLAG.TabIndex = 21;
            this.chkPOLLUTION_FLAG.Text = "污染病人";
            this.chkPOLLUTION_FLAG.UseVisualStyleBackColor = true;
            // 
            // chkCLEANHAND_FLAG
            // 
            this.chkCLEANHAND_FLAG.AutoSize = true;
            this.chkCLEANHAND_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkCLEANHAND_FLAG.Location = new System.Drawing.Point(335, 224);
            this.chkCLEANHAND_FLAG.Name = "chkCLEANHAND_FLAG";
            this.chkCLEANHAND_FLAG.Size = new System.Drawing.Size(72, 16);
            this.chkCLEANHAND_FLAG.TabIndex = 17;
            this.chkCLEANHAND_FLAG.Text = "洗手护士";
            this.chkCLEANHAND_FLAG.UseVisualStyleBackColor = true;
            // 
            // chkANESTHESIA_FLAG
            // 
            this.chkANESTHESIA_FLAG.AutoSize = true;
            this.chkANESTHESIA_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkANESTHESIA_FLAG.Location = new System.Drawing.Point(219, 224);
            this.chkANESTHESIA_FLAG.Name = "chkANESTHESIA_FLAG";
            this.chkANESTHESIA_FLAG.Size = new System.Drawing.Size(60, 16);
            this.chkANESTHESIA_FLAG.TabIndex = 16;
            this.chkANESTHESIA_FLAG.Text = "麻醉者";
            this.chkANESTHESIA_FLAG.UseVisualStyleBackColor = true;
            // 
            // chkSERGENCY_FLAG
            // 
            this.chkSERGENCY_FLAG.AutoSize = true;
            this.chkSERGENCY_FLAG.Font = new System.Drawing.Font("SimSun", 9F);
            this.chkSERGENCY_FLAG.Location = new System.Drawing.Point(71, 224);
            this.chkSERGENCY_FLAG.Name = "chkSERGENCY_FLAG";
            this.chkSERGENCY_FLAG.Size = new System.Drawing.Size(72, 16);
            this.chkSERGENCY_FLAG.TabIndex = 15;
            this.chkSERGENCY_FLAG.Text = "急症手术";
            this.chkSERGENCY_FLAG.UseVisualStyleBackColor = true;
            // 
            // txtTHIRD_ASSISTANT
            // 
            this.txtTHIRD_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtTHIRD_ASSISTANT.Location = new System.Drawing.Point(468, 164);
            this.txtTHIRD_ASSISTANT.Name = "txtTHIRD_ASSISTANT";
            this.txtTHIRD_ASSISTANT.Size = new System.Drawing.Size(88, 21);
            this.txtTHIRD_ASSISTANT.TabIndex = 10;
            this.txtTHIRD_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtTHIRD_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtTHIRD_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtTHIRD_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtCARM_DOCTOR
            // 
            this.txtCARM_DOCTOR.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtCARM_DOCTOR.Location = new System.Drawing.Point(468, 192);
            this.txtCARM_DOCTOR.Name = "txtCARM_DOCTOR";
            this.txtCARM_DOCTOR.Size = new System.Drawing.Size(88, 21);
            this.txtCARM_DOCTOR.TabIndex = 14;
            this.txtCARM_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtCARM_DOCTOR.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtCARM_DOCTOR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtCARM_DOCTOR.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtSIXTH_ASSISTANT
            // 
            this.txtSIXTH_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtSIXTH_ASSISTANT.Location = new System.Drawing.Point(339, 191);
            this.txtSIXTH_ASSISTANT.Name = "txtSIXTH_ASSISTANT";
            this.txtSIXTH_ASSISTANT.Size = new System.Drawing.Size(84, 21);
            this.txtSIXTH_ASSISTANT.TabIndex = 13;
            this.txtSIXTH_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtSIXTH_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtSIXTH_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtSIXTH_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtSECOND_ASSISTANT
            // 
            this.txtSECOND_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtSECOND_ASSISTANT.Location = new System.Drawing.Point(339, 162);
            this.txtSECOND_ASSISTANT.Name = "txtSECOND_ASSISTANT";
            this.txtSECOND_ASSISTANT.Size = new System.Drawing.Size(84, 21);
            this.txtSECOND_ASSISTANT.TabIndex = 9;
            this.txtSECOND_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtSECOND_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtSECOND_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtSECOND_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtHOSPITAL_TEL
            // 
            this.txtHOSPITAL_TEL.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtHOSPITAL_TEL.Location = new System.Drawing.Point(219, 248);
            this.txtHOSPITAL_TEL.Name = "txtHOSPITAL_TEL";
            this.txtHOSPITAL_TEL.Size = new System.Drawing.Size(80, 21);
            this.txtHOSPITAL_TEL.TabIndex = 20;
            // 
            // txtFIFTH_ASSISTANT
            // 
            this.txtFIFTH_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtFIFTH_ASSISTANT.Location = new System.Drawing.Point(219, 191);
            this.txtFIFTH_ASSISTANT.Name = "txtFIFTH_ASSISTANT";
            this.txtFIFTH_ASSISTANT.Size = new System.Drawing.Size(80, 21);
            this.txtFIFTH_ASSISTANT.TabIndex = 12;
            this.txtFIFTH_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtFIFTH_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtFIFTH_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtFIFTH_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtFIRST_ASSISTANT
            // 
            this.txtFIRST_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtFIRST_ASSISTANT.Location = new System.Drawing.Point(219, 162);
            this.txtFIRST_ASSISTANT.Name = "txtFIRST_ASSISTANT";
            this.txtFIRST_ASSISTANT.Size = new System.Drawing.Size(80, 21);
            this.txtFIRST_ASSISTANT.TabIndex = 8;
            this.txtFIRST_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtFIRST_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtFIRST_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtFIRST_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtFOURTH_ASSISTANT
            // 
            this.txtFOURTH_ASSISTANT.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtFOURTH_ASSISTANT.Location = new System.Drawing.Point(71, 189);
            this.txtFOURTH_ASSISTANT.Name = "txtFOURTH_ASSISTANT";
            this.txtFOURTH_ASSISTANT.Size = new System.Drawing.Size(96, 21);
            this.txtFOURTH_ASSISTANT.TabIndex = 11;
            this.txtFOURTH_ASSISTANT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtFOURTH_ASSISTANT.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtFOURTH_ASSISTANT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtFOURTH_ASSISTANT.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtHOSPITAL_DOCTOR
            // 
            this.txtHOSPITAL_DOCTOR.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtHOSPITAL_DOCTOR.Location = new System.Drawing.Point(71, 248);
            this.txtHOSPITAL_DOCTOR.Name = "txtHOSPITAL_DOCTOR";
            this.txtHOSPITAL_DOCTOR.Size = new System.Drawing.Size(96, 21);
            this.txtHOSPITAL_DOCTOR.TabIndex = 19;
            this.txtHOSPITAL_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtHOSPITAL_DOCTOR.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtHOSPITAL_DOCTOR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtHOSPITAL_DOCTOR.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtSURGEON
            // 
            this.txtSURGEON.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtSURGEON.Location = new System.Drawing.Point(71, 162);
            this.txtSURGEON.Name = "txtSURGEON";
            this.txtSURGEON.Size = new System.Drawing.Size(96, 21);
            this.txtSURGEON.TabIndex = 7;
            this.txtSURGEON.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSURGEON_KeyDown);
            this.txtSURGEON.Leave += new System.EventHandler(this.txtSURGEON_Leave);
            this.txtSURGEON.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSURGEON_KeyPress);
            this.txtSURGEON.Enter += new System.EventHandler(this.txtSURGEON_Enter);
            // 
            // txtNOTES_ON_OPERATION
            // 
            this.txtNOTES_ON_OPERATION.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtNOTES_ON_OPERATION.Location = new System.Drawing.Point(71, 278);
            this.txtNOTES_ON_OPERATION.Multiline = true;
            this.txtNOTES_ON_OPERATION.Name = "txtNOTES_ON_OPERATION";
            this.txtNOTES_ON_OPERATION.Size = new System.Drawing.Size(485, 53);
            this.txtNOTES_ON_OPERATION.TabIndex = 23;
            // 
            // txtANESTHESIA_METHOD
            // 
            this.txtANESTHESIA_METHOD.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtANESTHESIA_METHOD.Location = new System.Drawing.Point(71, 135);
            this.txtANESTHESIA_METHOD.Name = "txtANESTHESIA_METHOD";
            this.txtANESTHESIA_METHOD.Size = new System.Drawing.Size(485, 21);
            this.txtANESTHESIA_METHOD.TabIndex = 6;
            this.txtANESTHESIA_METHOD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtANESTHESIA_METHOD_KeyDown);
            this.txtANESTHESIA_METHOD.Leave += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Leave);
            this.txtANESTHESIA_METHOD.Enter += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Enter);
            // 
            // txtOPERATION
            // 
            this.txtOPERATION.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtOPERATION.Location = new System.Drawing.Point(71, 108);
            this.txtOPERATION.Name = "txtOPERATION";
            this.txtOPERATION.Size = new System.Drawing.Size(485, 21);
            this.txtOPERATION.TabIndex = 5;
            this.txtOPERATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOPERATION_KeyDown);
            this.txtOPERATION.Leave += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Leave);
            this.txtOPERATION.Enter += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Enter);
            // 
            // txtDIAG_BEFORE_OPERATION
            // 
            this.txtDIAG_BEFORE_OPERATION.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtDIAG_BEFORE_OPERATION.Location = new System.Drawing.Point(71, 81);
            this.txtDIAG_BEFORE_OPERATION.Name = "txtDIAG_BEFORE_OPERATION";
            this.txtDIAG_BEFORE_OPERATION.Size = new System.Drawing.Size(485, 21);
            this.txtDIAG_BEFORE_OPERATION.TabIndex = 4;
            this.txtDIAG_BEFORE_OPERATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDIAG_BEFORE_OPERATION_KeyDown);
            this.txtDIAG_BEFORE_OPERATION.Leave += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Leave);
            this.txtDIAG_BEFORE_OPERATION.Enter += new System.EventHandler(this.txtDIAG_BEFORE_OPERATION_Enter);
            // 
            // cmbOPERATION_PRE_TIME
            // 
            this.cmbOPERATION_PRE_TIME.Font = new System.Drawing.Font("SimSun", 9F);
            this.cmbOPERATION_PRE_TIME.FormattingEnabled = true;
            this.cmbOPERATION_PRE_TIME.Items.AddRange(new object[] {
            "",
            "0",
            "0.5",
            "1",
            "1.5",
            "2",
            "2.5",
            "3",
            "3.5",
            "4",
            "4.5",
            "5",
            "5.5",
            "6",
            "6.5",
            "7",
            "7.5",
            "8"});
            this.cmbOPERATION_PRE_TIME.Location = new System.Drawing.Point(487, 47);
            this.cmbOPERATION_PRE_TIME.Name = "cmbOPERATION_PRE_TIME";
            this.cmbOPERATION_PRE_TIME.Size = new System.Drawing.Size(69, 20);
            this.cmbOPERATION_PRE_TIME.TabIndex = 3;
            // 
            // cmbOPEARATION_START_TIME
            // 
            this.cmbOPEARATION_START_TIME.Font = new System.Drawing.Font("SimSun", 9F);
            this.cmbOPEARATION_START_TIME.FormattingEnabled = true;
            this.cmbOPEARATION_START_TIME.Items.AddRange(new object[] {
            "",
            "07:00",
            "07:30",
            "08:00",
            "08:30",
            "09:00",
            "09:30",
            "10:00",
            "10:30",
            "11:00",
            "11:30",
            "12:00",
            "12:30",
            "13:00",
            "13:30",
            "14:00",
            "14:30",
            "15:00",
            "15:30",
            "16:00",
            "16:30",
            "17:00",
            "17:30",
            "18:00",
            "18:30",
            "19:00",
            "19:30",
            "20:00",
            "20:30",
            "21:00",
            "21:30",
            "22:00",
            "22:30",
            "23:00",
            "23:30",
            "00:00"});
            this.cmbOPEARATION_START_TIME.Location = new System.Drawing.Point(358, 47);
            this.cmbOPEARATION_START_TIME.Name = "cmbOPEARATION_START_TIME";
            this.cmbOPEARATION_START_TIME.Size = new System.Drawing.Size(64, 20);
            this.cmbOPEARATION_START_TIME.TabIndex = 2;
            // 
            // cmbOPERATION_SEQUENCE
            // 
            this.cmbOPERATION_SEQUENCE.Font = new System.Drawing.Font("SimSun", 9F);
            this.cmbOPERATION_SEQUENCE.FormattingEnabled = true;
            this.cmbOPERATION_SEQUENCE.Location = new System.Drawing.Point(214, 48);
            this.cmbOPERATION_SEQUENCE.Name = "cmbOPERATION_SEQUENCE";
            this.cmbOPERATION_SEQUENCE.Size = new System.Drawing.Size(80, 20);
            this.cmbOPERATION_SEQUENCE.TabIndex = 1;
            // 
            // cmbOPERATION_GROUP
            // 
            this.cmbOPERATION_GROUP.Font = new System.Drawing.Font("SimSun", 9F);
            this.cmbOPERATION_GROUP.FormattingEnabled = true;
            this.cmbOPERATION_GROUP.Location = new System.Drawing.Point(46, 48);
            this.cmbOPERATION_GROUP.Name = "cmbOPERATION_GROUP";
            this.cmbOPERATION_GROUP.Size = new System.Drawing.Size(121, 20);
            this.cmbOPERATION_GROUP.TabIndex = 0;
            // 
            // txtAge
            // 
            this.txtAge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAge.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtAge.Location = new System.Drawing.Point(487, 12);
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Size = new System.Drawing.Size(69, 21);
            this.txtAge.TabIndex = 10037;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 9F);
            this.label3.Location = new System.Drawing.Point(431, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 10038;
            this.label3.Text = "年龄";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("SimSun", 9F);
            this.label8.Location = new System.Drawing.Point(424, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 10038;
            this.label8.Text = "预计时间";
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSex.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtSex.Location = new System.Drawing.Point(356, 12);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(66, 21);
            this.txtSex.TabIndex = 10037;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("SimSun", 9F);
            this.label19.Location = new System.Drawing.Point(426, 194);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 12);
            this.label19.TabIndex = 10038;
            this.label19.Text = "C臂机";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("SimSun", 9F);
            this.label15.Location = new System.Drawing.Point(429, 165);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 10038;
            this.label15.Text = "三助";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("SimSun", 9F);
            this.label18.Location = new System.Drawing.Point(302, 194);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 10038;
            this.label18.Text = "六助";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("SimSun", 9F);
            this.label22.Location = new System.Drawing.Point(167, 252);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 10038;
            this.label22.Text = "联系电话";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("SimSun", 9F);
            this.label14.Location = new System.Drawing.Point(302, 165);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 10038;
            this.label14.Text = "二助";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("SimSun", 9F);
            this.label17.Location = new System.Drawing.Point(176, 194);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 10038;
            this.label17.Text = "五助";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("SimSun", 9F);
            this.label13.Location = new System.Drawing.Point(176, 165);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 10038;
            this.label13.Text = "一助";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("SimSun", 9F);
            this.label16.Location = new System.Drawing.Point(7, 195);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 10038;
            this.label16.Text = "四助";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("SimSun", 9F);
            this.label21.Location = new System.Drawing.Point(7, 251);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 10038;
            this.label21.Text = "院总签字";
            // 
            // txtInpNo
            // 
            this.txtInpNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInpNo.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtInpNo.Location = new System.Drawing.Point(214, 12);
            this.txtInpNo.Name = "txtInpNo";
            this.txtInpNo.ReadOnly = true;
            this.txtInpNo.Size = new System.Drawing.Size(80, 21);
            this.txtInpNo.TabIndex = 10037;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("SimSun", 9F);
            this.label12.Location = new System.Drawing.Point(7, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 10038;
            this.label12.Text = "手术医生";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("SimSun", 9F);
            this.label20.Location = new System.Drawing.Point(6, 281);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 10038;
            this.label20.Text = "备注信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F);
            this.label1.Location = new System.Drawing.Point(169, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 10038;
            this.label1.Text = "病历号";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("SimSun", 9F);
            this.label11.Location = new System.Drawing.Point(7, 138);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 10038;
            this.label11.Text = "建议麻醉";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("SimSun", 9F);
            this.label6.Location = new System.Drawing.Point(170, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10038;
            this.label6.Text = "接台";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("SimSun", 9F);
            this.label10.Location = new System.Drawing.Point(7, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 10038;
            this.label10.Text = "手术名称";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.Font = new System.Drawing.Font("SimSun", 9F);
            this.txtName.Location = new System.Drawing.Point(46, 12);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(121, 21);
            this.txtName.TabIndex = 10037;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("SimSun", 9F);
            this.label9.Location = new System.Drawing.Point(7, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 10038;
            this.label9.Text = "术前诊断";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SimSun", 9F);
            this.label5.Location = new System.Drawing.Point(7, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 10038;
            this.label5.Text = "分组";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 9F);
            this.label4.Location = new System.Drawing.Point(7, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 10038;
            this.label4.Text = "姓名";
            // 
            // spbtnClose
            // 
            this.spbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnClose.Location = new System.Drawing.Point(722, 8);
            this.spbtnClose.Name = "spbtnClose";
            this.spbtnClose.Size = new System.Drawing.Size(83, 23);
            this.spbtnClose.TabIndex = 25;
            this.spbtnClose.Text = "关闭(&X)";
            this.spbtnClose.Click += new System.EventHandler(this.spbtnClose_Click);
            // 
            // spbtnSave
            // 
            this.spbtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.spbtnSave.Location = new System.Drawing.Point(615, 8);
            this.spbtnSave.Name = "spbtnSave";
            this.spbtnSave.Size = new System.Drawing.Size(83, 23);
            this.spbtnSave.TabIndex = 24;
            this.spbtnSave.Text = "保存(&S)";
            this.spbtnSave.Click += new System.EventHandler(this.spbtnSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 38);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(817, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssl1
            // 
            this.tssl1.ForeColor = System.Drawing.Color.Blue;
            this.tssl1.Name = "tssl1";
            this.tssl1.Size = new System.Drawing.Size(35, 17);
            this.tssl1.Text = "提示:";
            // 
            // frmOperationApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 399);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOperationApply";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手术申请单";
            this.Load += new System.EventHandler(this.frmOperationApply_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperation)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssl1;
        private DevExpress.XtraEditors.SimpleButton spbtnSave;
        private DevExpress.XtraEditors.SimpleButton spbtnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl gcOperation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOperation;
        private DevExpress.XtraGrid.Columns.GridColumn START_DATE_TIME;
        private DevExpress.XtraGrid.Columns.GridColumn ORDER_TEXT;
        private DevExpress.XtraGrid.Columns.GridColumn ORDER_SN;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtInpNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOPERATION_GROUP;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOPEARATION_START_TIME;
        private System.Windows.Forms.ComboBox cmbOPERATION_SEQUENCE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbOPERATION_PRE_TIME;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFIRST_ASSISTANT;
        private System.Windows.Forms.TextBox txtSURGEON;
        private System.Windows.Forms.TextBox txtANESTHESIA_METHOD;
        private System.Windows.Forms.TextBox txtOPERATION;
        private System.Windows.Forms.TextBox txtDIAG_BEFORE_OPERATION;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTHIRD_ASSISTANT;
        private System.Windows.Forms.TextBox txtSECOND_ASSISTANT;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtFOURTH_ASSISTANT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCARM_DOCTOR;
        private System.Windows.Forms.TextBox txtSIXTH_ASSISTANT;
        private System.Windows.Forms.TextBox txtFIFTH_ASSISTANT;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkCLEANHAND_FLAG;
        private System.Windows.Forms.CheckBox chkANESTHESIA_FLAG;
        private System.Windows.Forms.CheckBox chkSERGENCY_FLAG;
        private System.Windows.Forms.CheckBox chkWALK_FLAG;
        private System.Windows.Forms.TextBox txtNOTES_ON_OPERATION;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtHOSPITAL_TEL;
        private System.Windows.Forms.TextBox txtHOSPITAL_DOCTOR;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkADDPLAT_FLAG;
        private System.Windows.Forms.CheckBox chkPOLLUTION_FLAG;
        private DevExpress.XtraGrid.Columns.GridColumn ORDER_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn STATUS;
    }
}
