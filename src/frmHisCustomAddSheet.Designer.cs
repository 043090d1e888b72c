namespace ELBEREX.EMRHisCustom
{
    partial class frmHisCustomAddSheet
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.txtMenuMemo = new System.Windows.Forms.TextBox();
            this.txtInputCode = new System.Windows.Forms.TextBox();
            this.rbDept = new System.Windows.Forms.RadioButton();
            this.rbHospital = new System.Windows.Forms.RadioButton();
            this.spbtnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.spbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Text = "模版名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 49);
            this.label2.Name = "label2";
            this.label2.Text = "备注";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 79);
            this.label3.Name = "label3";
            this.label3.Text = "拼音码";
            // 
            // txtMenuName
            // 
            this.txtMenuName.Location = new System.Drawing.Point(80, 15);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(220, 21);
            this.txtMenuName.TabIndex = 0;
            // 
            // txtMenuMemo
            // 
            this.txtMenuMemo.Location = new System.Drawing.Point(80, 45);
            this.txtMenuMemo.Name = "txtMenuMemo";
            this.txtMenuMemo.Size = new System.Drawing.Size(220, 21);
            this.txtMenuMemo.TabIndex = 1;
            // 
            // txtInputCode
            // 
            this.txtInputCode.Location = new System.Drawing.Point(80, 75);
            this.txtInputCode.Name = "txtInputCode";
            this.txtInputCode.Size = new System.Drawing.Size(220, 21);
            this.txtInputCode.TabIndex = 2;
            // 
            // rbDept
            // 
            this.rbDept.AutoSize = true;
            this.rbDept.Checked = true;
            this.rbDept.Location = new System.Drawing.Point(80, 105);
            this.rbDept.Name = "rbDept";
            this.rbDept.TabIndex = 3;
            this.rbDept.Text = "本科室";
            // 
            // rbHospital
            // 
            this.rbHospital.AutoSize = true;
            this.rbHospital.Location = new System.Drawing.Point(190, 105);
            this.rbHospital.Name = "rbHospital";
            this.rbHospital.TabIndex = 4;
            this.rbHospital.Text = "全院";
            // 
            // spbtnConfirm
            // 
            this.spbtnConfirm.Location = new System.Drawing.Point(120, 140);
            this.spbtnConfirm.Name = "spbtnConfirm";
            this.spbtnConfirm.Size = new System.Drawing.Size(85, 27);
            this.spbtnConfirm.TabIndex = 5;
            this.spbtnConfirm.Text = "确定(&C)";
            this.spbtnConfirm.Click += new System.EventHandler(this.spbtnConfirm_Click);
            // 
            // spbtnCancel
            // 
            this.spbtnCancel.Location = new System.Drawing.Point(215, 140);
            this.spbtnCancel.Name = "spbtnCancel";
            this.spbtnCancel.Size = new System.Drawing.Size(85, 27);
            this.spbtnCancel.TabIndex = 6;
            this.spbtnCancel.Text = "取消(&X)";
            this.spbtnCancel.Click += new System.EventHandler(this.spbtnCancel_Click);
            // 
            // frmHisCustomAddSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 182);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.txtMenuMemo);
            this.Controls.Add(this.txtInputCode);
            this.Controls.Add(this.rbDept);
            this.Controls.Add(this.rbHospital);
            this.Controls.Add(this.spbtnConfirm);
            this.Controls.Add(this.spbtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建模版";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.TextBox txtMenuMemo;
        private System.Windows.Forms.TextBox txtInputCode;
        private System.Windows.Forms.RadioButton rbDept;
        private System.Windows.Forms.RadioButton rbHospital;
        private DevExpress.XtraEditors.SimpleButton spbtnConfirm;
        private DevExpress.XtraEditors.SimpleButton spbtnCancel;
    }
}
