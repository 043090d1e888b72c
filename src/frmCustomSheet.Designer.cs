namespace ELBEREX.EMRHisCustom
{
    partial class frmCustomSheet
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gcMenu = new DevExpress.XtraGrid.GridControl();
            this.gvMenu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.MENU_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MENU_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MENU_MEMO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DEPT_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.INPUT_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spbtnMenuDelete = new DevExpress.XtraEditors.SimpleButton();
            this.txtINPUT_CODE = new System.Windows.Forms.TextBox();
            this.spbtnMenuAdd = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.spbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnDetailDelete = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnDetailAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcMenuDetail = new DevExpress.XtraGrid.GridControl();
            this.gvMenuDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SELECT_FLAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ITEM_TYPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_CLASS_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PRICE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ITEM_CLASS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PART = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMenuDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenuDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(626, 586);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gcMenu);
            this.groupBox1.Controls.Add(this.spbtnMenuDelete);
            this.groupBox1.Controls.Add(this.txtINPUT_CODE);
            this.groupBox1.Controls.Add(this.spbtnMenuAdd);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(626, 317);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模版列表";
            // 
            // gcMenu
            // 
            this.gcMenu.EmbeddedNavigator.Name = "";
            this.gcMenu.Location = new System.Drawing.Point(12, 46);
            this.gcMenu.MainView = this.gvMenu;
            this.gcMenu.Name = "gcMenu";
            this.gcMenu.Size = new System.Drawing.Size(570, 265);
            this.gcMenu.TabIndex = 2;
            this.gcMenu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMenu});
            // 
            // gvMenu
            // 
            this.gvMenu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.MENU_ID,
            this.MENU_NAME,
            this.MENU_MEMO,
            this.DEPT_CODE,
            this.INPUT_CODE});
            this.gvMenu.GridControl = this.gcMenu;
            this.gvMenu.Name = "gvMenu";
            this.gvMenu.OptionsView.ColumnAutoWidth = false;
            this.gvMenu.OptionsView.ShowGroupPanel = false;
            this.gvMenu.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMenu_FocusedRowChanged);
            // 
            // MENU_ID
            // 
            this.MENU_ID.Caption = "MENU_ID";
            this.MENU_ID.FieldName = "MENU_ID";
            this.MENU_ID.Name = "MENU_ID";
            this.MENU_ID.OptionsColumn.AllowEdit = false;
            this.MENU_ID.OptionsColumn.ReadOnly = true;
            // 
            // MENU_NAME
            // 
            this.MENU_NAME.Caption = "模版名称";
            this.MENU_NAME.FieldName = "MENU_NAME";
            this.MENU_NAME.Name = "MENU_NAME";
            this.MENU_NAME.OptionsColumn.AllowEdit = false;
            this.MENU_NAME.OptionsColumn.ReadOnly = true;
            this.MENU_NAME.Visible = true;
            this.MENU_NAME.VisibleIndex = 0;
            this.MENU_NAME.Width = 208;
            // 
            // MENU_MEMO
            // 
            this.MENU_MEMO.Caption = "备注";
            this.MENU_MEMO.FieldName = "MENU_MEMO";
            this.MENU_MEMO.Name = "MENU_MEMO";
            this.MENU_MEMO.OptionsColumn.AllowEdit = false;
            this.MENU_MEMO.OptionsColumn.ReadOnly = true;
            this.MENU_MEMO.Visible = true;
            this.MENU_MEMO.VisibleIndex = 1;
            this.MENU_MEMO.Width = 111;
            // 
            // DEPT_CODE
            // 
            this.DEPT_CODE.Caption = "科室名称";
            this.DEPT_CODE.FieldName = "DEPT_CODE";
            this.DEPT_CODE.Name = "DEPT_CODE";
            this.DEPT_CODE.OptionsColumn.AllowEdit = false;
            this.DEPT_CODE.OptionsColumn.ReadOnly = true;
            this.DEPT_CODE.Visible = true;
            this.DEPT_CODE.VisibleIndex = 2;
            this.DEPT_CODE.Width = 106;
            // 
            // INPUT_CODE
            // 
            this.INPUT_CODE.Caption = "拼音码";
            this.INPUT_CODE.FieldName = "INPUT_CODE";
            this.INPUT_CODE.Name = "INPUT_CODE";
            this.INPUT_CODE.OptionsColumn.AllowEdit = false;
            this.INPUT_CODE.OptionsColumn.ReadOnly = true;
            this.INPUT_CODE.Visible = true;
            this.INPUT_CODE.VisibleIndex = 3;
            this.INPUT_CODE.Width = 98;
            // 
            // spbtnMenuDelete
            // 
            this.spbtnMenuDelete.Location = new System.Drawing.Point(587, 75);
            this.spbtnMenuDelete.Name = "spbtnMenuDelete";
            this.spbtnMenuDelete.Size = new System.Drawing.Size(32, 23);
            this.spbtnMenuDelete.TabIndex = 3;
            this.spbtnMenuDelete.Text = "-";
            this.spbtnMenuDelete.Click += new System.EventHandler(this.spbtnMenuDelete_Click);
            // 
            // txtINPUT_CODE
            // 
            this.txtINPUT_CODE.Location = new System.Drawing.Point(138, 19);
            this.txtINPUT_CODE.Name = "txtINPUT_CODE";
            this.txtINPUT_CODE.Size = new System.Drawing.Size(119, 21);
            this.txtINPUT_CODE.TabIndex = 0;
            this.txtINPUT_CODE.TextChanged += new System.EventHandler(this.txtINPUT_CODE_TextChanged);
            // 
            // spbtnMenuAdd
            // 
            this.spbtnMenuAdd.Location = new System.Drawing.Point(587, 46);
            this.spbtnMenuAdd.Name = "spbtnMenuAdd";
            this.spbtnMenuAdd.Size = new System.Drawing.Size(32, 23);
            this.spbtnMenuAdd.TabIndex = 3;
            this.spbtnMenuAdd.Text = "+";
            this.spbtnMenuAdd.Click += new System.EventHandler(this.spbtnMenuAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "输入拼音码进行过滤:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.spbtnCancel);
            this.groupBox2.Controls.Add(this.spbtnConfirm);
            this.groupBox2.Controls.Add(this.spbtnDetailDelete);
            this.groupBox2.Controls.Add(this.spbtnDetailAdd);
            this.groupBox2.Controls.Add(this.gcMenuDetail);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(626, 265);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "模版子项列表";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(9, 229);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(610, 1);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // spbtnCancel
            // 
            this.spbtnCancel.Location = new System.Drawing.Point(549, 236);
            this.spbtnCancel.Name = "spbtnCancel";
            this.spbtnCancel.Size = new System.Drawing.Size(71, 23);
            this.spbtnCancel.TabIndex = 4;
            this.spbtnCancel.Text = "取消(&X)";
            this.spbtnCancel.Click += new System.EventHandler(this.spbtnCancel_Click);
            // 
            // spbtnConfirm
            // 
            this.spbtnConfirm.Location = new System.Drawing.Point(451, 236);
            this.spbtnConfirm.Name = "spbtnConfirm";
            this.spbtnConfirm.Size = new System.Drawing.Size(71, 23);
            this.spbtnConfirm.TabIndex = 4;
            this.spbtnConfirm.Text = "确定(&C)";
            this.spbtnConfirm.Click += new System.EventHandler(this.spbtnConfirm_Click);
            // 
            // spbtnDetailDelete
            // 
            this.spbtnDetailDelete.Location = new System.Drawing.Point(586, 54);
            this.spbtnDetailDelete.Name = "spbtnDetailDelete";
            this.spbtnDetailDelete.Size = new System.Drawing.Size(32, 23);
            this.spbtnDetailDelete.TabIndex = 3;
            this.spbtnDetailDelete.Text = "-";
            this.spbtnDetailDelete.Click += new System.EventHandler(this.spbtnDetailDelete_Click);
            // 
            // spbtnDetailAdd
            // 
            this.spbtnDetailAdd.Location = new System.Drawing.Point(586, 25);
            this.spbtnDetailAdd.Name = "spbtnDetailAdd";
            this.spbtnDetailAdd.Size = new System.Drawing.Size(32, 23);
            this.spbtnDetailAdd.TabIndex = 3;
            this.spbtnDetailAdd.Text = "+";
            this.spbtnDetailAdd.Click += new System.EventHandler(this.spbtnDetailAdd_Click);
            // 
            // gcMenuDetail
            // 
            this.gcMenuDetail.EmbeddedNavigator.Name = "";
            this.gcMenuDetail.Location = new System.Drawing.Point(11, 23);
            this.gcMenuDetail.MainView = this.gvMenuDetail;
            this.gcMenuDetail.Name = "gcMenuDetail";
            this.gcMenuDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcMenuDetail.Size = new System.Drawing.Size(570, 198);
            this.gcMenuDetail.TabIndex = 2;
            this.gcMenuDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMenuDetail});
            // 
            // gvMenuDetail
            // 
            this.gvMenuDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SELECT_FLAG,
            this.ITEM_TYPE,
            this.ITEM_CLASS_NAME,
            this.ITEM_NAME,
            this.PRICE,
            this.ITEM_CODE,
            this.ITEM_CLASS,
            this.PART});
            this.gvMenuDetail.GridControl = this.gcMenuDetail;
            this.gvMenuDetail.Name = "gvMenuDetail";
            this.gvMenuDetail.OptionsView.ColumnAutoWidth = false;
            this.gvMenuDetail.OptionsView.ShowGroupPanel = false;
            // 
            // SELECT_FLAG
            // 
            this.SELECT_FLAG.Caption = "选中";
            this.SELECT_FLAG.ColumnEdit = this.repositoryItemCheckEdit1;
            this.SELECT_FLAG.FieldName = "SELECT_FLAG";
            this.SELECT_FLAG.Name = "SELECT_FLAG";
            this.SELECT_FLAG.Visible = true;
            this.SELECT_FLAG.VisibleIndex = 0;
            this.SELECT_FLAG.Width = 46;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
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
            // ITEM_TYPE
            // 
            this.ITEM_TYPE.Caption = "类型";
            this.ITEM_TYPE.FieldName = "ITEM_TYPE";
            this.ITEM_TYPE.Name = "ITEM_TYPE";
            this.ITEM_TYPE.OptionsColumn.AllowEdit = false;
            this.ITEM_TYPE.OptionsColumn.ReadOnly = true;
            this.ITEM_TYPE.Visible = true;
            this.ITEM_TYPE.VisibleIndex = 1;
            this.ITEM_TYPE.Width = 62;
            // 
            // ITEM_CLASS_NAME
            // 
            this.ITEM_CLASS_NAME.Caption = "项目类别";
            this.ITEM_CLASS_NAME.FieldName = "ITEM_CLASS_NAME";
            this.ITEM_CLASS_NAME.Name = "ITEM_CLASS_NAME";
            this.ITEM_CLASS_NAME.OptionsColumn.AllowEdit = false;
            this.ITEM_CLASS_NAME.OptionsColumn.ReadOnly = true;
            this.ITEM_CLASS_NAME.Visible = true;
            this.ITEM_CLASS_NAME.VisibleIndex = 2;
            this.ITEM_CLASS_NAME.Width = 131;
            // 
            // ITEM_NAME
            // 
            this.ITEM_NAME.Caption = "项目名称";
            this.ITEM_NAME.FieldName = "ITEM_NAME";
            this.ITEM_NAME.Name = "ITEM_NAME";
            this.ITEM_NAME.OptionsColumn.AllowEdit = false;
            this.ITEM_NAME.OptionsColumn.FixedWidth = true;
            this.ITEM_NAME.Visible = true;
            this.ITEM_NAME.VisibleIndex = 3;
            this.ITEM_NAME.Width = 193;
            // 
            // PRICE
            // 
            this.PRICE.Caption = "价格";
            this.PRICE.FieldName = "PRICE";
            this.PRICE.Name = "PRICE";
            this.PRICE.OptionsColumn.AllowEdit = false;
            this.PRICE.OptionsColumn.FixedWidth = true;
            // 
            // ITEM_CODE
            // 
            this.ITEM_CODE.Caption = "ITEM_CODE";
            this.ITEM_CODE.FieldName = "ITEM_CODE";
            this.ITEM_CODE.Name = "ITEM_CODE";
            this.ITEM_CODE.OptionsColumn.AllowEdit = false;
            this.ITEM_CODE.OptionsColumn.FixedWidth = true;
            // 
            // ITEM_CLASS
            // 
            this.ITEM_CLASS.Caption = "ITEM_CLASS";
            this.ITEM_CLASS.FieldName = "ITEM_CLASS";
            this.ITEM_CLASS.Name = "ITEM_CLASS";
            this.ITEM_CLASS.OptionsColumn.AllowEdit = false;
            this.ITEM_CLASS.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "价格";
            this.gridColumn4.FieldName = "INPUT_CODE";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 130;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "项目名称";
            this.gridColumn3.FieldName = "ITEM_NAME";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 151;
            // 
            // PART
            // 
            this.PART.Caption = "部位";
            this.PART.FieldName = "PART";
            this.PART.Name = "PART";
            this.PART.OptionsColumn.AllowEdit = false;
            this.PART.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.PART.OptionsColumn.ReadOnly = true;
            this.PART.Visible = true;
            this.PART.VisibleIndex = 4;
            this.PART.Width = 88;
            // 
            // frmCustomSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 586);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检查检验模版";
            this.Load += new System.EventHandler(this.frmCustomSheet_Load);
            this.Shown += new System.EventHandler(this.frmCustomSheet_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenu)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMenuDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMenuDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.GridControl gcMenu;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMenu;
        private System.Windows.Forms.TextBox txtINPUT_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn MENU_ID;
        private DevExpress.XtraGrid.Columns.GridColumn MENU_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn MENU_MEMO;
        private DevExpress.XtraGrid.Columns.GridColumn INPUT_CODE;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraGrid.GridControl gcMenuDetail;
        private DevExpress.XtraEditors.SimpleButton spbtnMenuDelete;
        private DevExpress.XtraEditors.SimpleButton spbtnMenuAdd;
        private DevExpress.XtraEditors.SimpleButton spbtnDetailDelete;
        private DevExpress.XtraEditors.SimpleButton spbtnDetailAdd;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMenuDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn SELECT_FLAG;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn ITEM_TYPE;
        private DevExpress.XtraGrid.Columns.GridColumn ITEM_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn PRICE;
        private DevExpress.XtraGrid.Columns.GridColumn ITEM_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn ITEM_CLASS;
        private DevExpress.XtraGrid.Columns.GridColumn ITEM_CLASS_NAME;
        private DevExpress.XtraEditors.SimpleButton spbtnCancel;
        private DevExpress.XtraEditors.SimpleButton spbtnConfirm;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraGrid.Columns.GridColumn DEPT_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn PART;
    }
}
