namespace ELBEREX.EMRHisCustom
{
    partial class frmHisCustomAddMenuDetail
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
            this.rbLab = new System.Windows.Forms.RadioButton();
            this.rbExam = new System.Windows.Forms.RadioButton();
            this.lvItem = new System.Windows.Forms.ListView();
            this.colClass = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPart = new System.Windows.Forms.ComboBox();
            this.spbtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // rbLab
            // 
            this.rbLab.AutoSize = true;
            this.rbLab.Checked = true;
            this.rbLab.Location = new System.Drawing.Point(12, 12);
            this.rbLab.Name = "rbLab";
            this.rbLab.TabIndex = 0;
            this.rbLab.Text = "检验";
            this.rbLab.CheckedChanged += new System.EventHandler(this.rbLab_CheckedChanged);
            // 
            // rbExam
            // 
            this.rbExam.AutoSize = true;
            this.rbExam.Location = new System.Drawing.Point(130, 12);
            this.rbExam.Name = "rbExam";
            this.rbExam.TabIndex = 1;
            this.rbExam.Text = "检查";
            // 
            // lvItem
            // 
            this.lvItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colClass,
            this.colName});
            this.lvItem.FullRowSelect = true;
            this.lvItem.HideSelection = false;
            this.lvItem.Location = new System.Drawing.Point(12, 40);
            this.lvItem.MultiSelect = false;
            this.lvItem.Name = "lvItem";
            this.lvItem.Size = new System.Drawing.Size(396, 260);
            this.lvItem.TabIndex = 2;
            this.lvItem.View = System.Windows.Forms.View.Details;
            // 
            // colClass
            // 
            this.colClass.Text = "项目类别";
            this.colClass.Width = 150;
            // 
            // colName
            // 
            this.colName.Text = "项目名称";
            this.colName.Width = 220;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 314);
            this.label1.Name = "label1";
            this.label1.Text = "部位";
            // 
            // cmbPart
            // 
            this.cmbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPart.Location = new System.Drawing.Point(50, 310);
            this.cmbPart.Name = "cmbPart";
            this.cmbPart.Size = new System.Drawing.Size(150, 20);
            this.cmbPart.TabIndex = 3;
            // 
            // spbtnAdd
            // 
            this.spbtnAdd.Location = new System.Drawing.Point(228, 306);
            this.spbtnAdd.Name = "spbtnAdd";
            this.spbtnAdd.Size = new System.Drawing.Size(85, 27);
            this.spbtnAdd.TabIndex = 4;
            this.spbtnAdd.Text = "添加(&A)";
            this.spbtnAdd.Click += new System.EventHandler(this.spbtnAdd_Click);
            // 
            // spbtnConfirm
            // 
            this.spbtnConfirm.Location = new System.Drawing.Point(323, 306);
            this.spbtnConfirm.Name = "spbtnConfirm";
            this.spbtnConfirm.Size = new System.Drawing.Size(85, 27);
            this.spbtnConfirm.TabIndex = 5;
            this.spbtnConfirm.Text = "确定(&C)";
            this.spbtnConfirm.Click += new System.EventHandler(this.spbtnConfirm_Click);
            // 
            // frmHisCustomAddMenuDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 345);
            this.Controls.Add(this.rbLab);
            this.Controls.Add(this.rbExam);
            this.Controls.Add(this.lvItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPart);
            this.Controls.Add(this.spbtnAdd);
            this.Controls.Add(this.spbtnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加模版项目";
            this.Load += new System.EventHandler(this.frmHisCustomAddMenuDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbLab;
        private System.Windows.Forms.RadioButton rbExam;
        private System.Windows.Forms.ListView lvItem;
        private System.Windows.Forms.ColumnHeader colClass;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPart;
        private DevExpress.XtraEditors.SimpleButton spbtnAdd;
        private DevExpress.XtraEditors.SimpleButton spbtnConfirm;
    }
}
