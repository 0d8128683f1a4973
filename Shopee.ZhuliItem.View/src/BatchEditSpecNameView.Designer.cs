namespace Shopee.ZhuliItem.View
{
    partial class BatchEditSpecNameView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblSuffix = new DevExpress.XtraEditors.LabelControl();
            this.lblPrefix = new DevExpress.XtraEditors.LabelControl();
            this.txtSuffix = new DevExpress.XtraEditors.TextEdit();
            this.txtPrefix = new DevExpress.XtraEditors.TextEdit();
            this.txtReplace = new DevExpress.XtraEditors.TextEdit();
            this.txtFind = new DevExpress.XtraEditors.TextEdit();
            this.lblReplace = new DevExpress.XtraEditors.LabelControl();
            this.lblFind = new DevExpress.XtraEditors.LabelControl();
            this.rdbFromNon = new System.Windows.Forms.RadioButton();
            this.rdbFromBehind = new System.Windows.Forms.RadioButton();
            this.rdbFromFront = new System.Windows.Forms.RadioButton();
            this.txtReplace2 = new DevExpress.XtraEditors.TextEdit();
            this.txtFind2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDel = new DevExpress.XtraEditors.TextEdit();
            this.dgvSellPro = new System.Windows.Forms.DataGridView();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.ckbAddTag = new System.Windows.Forms.CheckBox();
            this.txtReplace4 = new DevExpress.XtraEditors.TextEdit();
            this.txtFind4 = new DevExpress.XtraEditors.TextEdit();
            this.txtReplace3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtFind3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(893, 619);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(812, 619);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 41;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblSuffix
            // 
            this.lblSuffix.Location = new System.Drawing.Point(406, 546);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(60, 14);
            this.lblSuffix.TabIndex = 46;
            this.lblSuffix.Text = "增加后缀：";
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(24, 546);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(60, 14);
            this.lblPrefix.TabIndex = 45;
            this.lblPrefix.Text = "增加前缀：";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(468, 543);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(300, 21);
            this.txtSuffix.TabIndex = 10;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(87, 543);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(300, 21);
            this.txtPrefix.TabIndex = 9;
            // 
            // txtReplace
            // 
            this.txtReplace.Location = new System.Drawing.Point(87, 512);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(120, 21);
            this.txtReplace.TabIndex = 2;
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(87, 484);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(120, 21);
            this.txtFind.TabIndex = 1;
            // 
            // lblReplace
            // 
            this.lblReplace.Location = new System.Drawing.Point(41, 516);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(43, 14);
            this.lblReplace.TabIndex = 50;
            this.lblReplace.Text = "替换1：";
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(41, 487);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(43, 14);
            this.lblFind.TabIndex = 49;
            this.lblFind.Text = "查找1：";
            // 
            // rdbFromNon
            // 
            this.rdbFromNon.AutoSize = true;
            this.rdbFromNon.Location = new System.Drawing.Point(781, 546);
            this.rdbFromNon.Name = "rdbFromNon";
            this.rdbFromNon.Size = new System.Drawing.Size(83, 16);
            this.rdbFromNon.TabIndex = 49;
            this.rdbFromNon.Text = "不截取字符";
            this.rdbFromNon.UseVisualStyleBackColor = true;
            // 
            // rdbFromBehind
            // 
            this.rdbFromBehind.AutoSize = true;
            this.rdbFromBehind.Location = new System.Drawing.Point(781, 516);
            this.rdbFromBehind.Name = "rdbFromBehind";
            this.rdbFromBehind.Size = new System.Drawing.Size(143, 16);
            this.rdbFromBehind.TabIndex = 49;
            this.rdbFromBehind.Text = "截取靠后规定长度字符";
            this.rdbFromBehind.UseVisualStyleBackColor = true;
            // 
            // rdbFromFront
            // 
            this.rdbFromFront.AutoSize = true;
            this.rdbFromFront.Checked = true;
            this.rdbFromFront.Location = new System.Drawing.Point(781, 487);
            this.rdbFromFront.Name = "rdbFromFront";
            this.rdbFromFront.Size = new System.Drawing.Size(143, 16);
            this.rdbFromFront.TabIndex = 48;
            this.rdbFromFront.TabStop = true;
            this.rdbFromFront.Text = "截取靠前规定长度字符";
            this.rdbFromFront.UseVisualStyleBackColor = true;
            // 
            // txtReplace2
            // 
            this.txtReplace2.Location = new System.Drawing.Point(266, 512);
            this.txtReplace2.Name = "txtReplace2";
            this.txtReplace2.Size = new System.Drawing.Size(120, 21);
            this.txtReplace2.TabIndex = 4;
            // 
            // txtFind2
            // 
            this.txtFind2.Location = new System.Drawing.Point(266, 484);
            this.txtFind2.Name = "txtFind2";
            this.txtFind2.Size = new System.Drawing.Size(120, 21);
            this.txtFind2.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(220, 515);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(43, 14);
            this.labelControl3.TabIndex = 58;
            this.labelControl3.Text = "替换2：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(221, 487);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 14);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "查找2：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 574);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 57;
            this.labelControl1.Text = "删除关键词：";
            // 
            // txtDel
            // 
            this.txtDel.Location = new System.Drawing.Point(88, 571);
            this.txtDel.Name = "txtDel";
            this.txtDel.Size = new System.Drawing.Size(681, 21);
            this.txtDel.TabIndex = 11;
            // 
            // dgvSellPro
            // 
            this.dgvSellPro.AllowUserToAddRows = false;
            this.dgvSellPro.AllowUserToDeleteRows = false;
            this.dgvSellPro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSellPro.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.dgvSellPro.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSellPro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSellPro.GridColor = System.Drawing.SystemColors.Control;
            this.dgvSellPro.Location = new System.Drawing.Point(8, 12);
            this.dgvSellPro.Name = "dgvSellPro";
            this.dgvSellPro.RowHeadersVisible = false;
            this.dgvSellPro.RowTemplate.Height = 23;
            this.dgvSellPro.Size = new System.Drawing.Size(964, 454);
            this.dgvSellPro.TabIndex = 80;
            this.dgvSellPro.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSellPro_CellValueChanged);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Location = new System.Drawing.Point(730, 619);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 41;
            this.btnPrev.Text = "预览";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // ckbAddTag
            // 
            this.ckbAddTag.AutoSize = true;
            this.ckbAddTag.Checked = true;
            this.ckbAddTag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAddTag.Enabled = false;
            this.ckbAddTag.Location = new System.Drawing.Point(781, 574);
            this.ckbAddTag.Name = "ckbAddTag";
            this.ckbAddTag.Size = new System.Drawing.Size(180, 16);
            this.ckbAddTag.TabIndex = 81;
            this.ckbAddTag.Text = "规格重复时自动追加数字区分";
            this.ckbAddTag.UseVisualStyleBackColor = true;
            // 
            // txtReplace4
            // 
            this.txtReplace4.Location = new System.Drawing.Point(647, 512);
            this.txtReplace4.Name = "txtReplace4";
            this.txtReplace4.Size = new System.Drawing.Size(120, 21);
            this.txtReplace4.TabIndex = 8;
            // 
            // txtFind4
            // 
            this.txtFind4.Location = new System.Drawing.Point(647, 484);
            this.txtFind4.Name = "txtFind4";
            this.txtFind4.Size = new System.Drawing.Size(120, 21);
            this.txtFind4.TabIndex = 7;
            // 
            // txtReplace3
            // 
            this.txtReplace3.Location = new System.Drawing.Point(468, 512);
            this.txtReplace3.Name = "txtReplace3";
            this.txtReplace3.Size = new System.Drawing.Size(120, 21);
            this.txtReplace3.TabIndex = 6;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(602, 515);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(43, 14);
            this.labelControl7.TabIndex = 88;
            this.labelControl7.Text = "替换4：";
            // 
            // txtFind3
            // 
            this.txtFind3.Location = new System.Drawing.Point(468, 484);
            this.txtFind3.Name = "txtFind3";
            this.txtFind3.Size = new System.Drawing.Size(120, 21);
            this.txtFind3.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(602, 487);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(43, 14);
            this.labelControl6.TabIndex = 86;
            this.labelControl6.Text = "查找4：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(423, 515);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 14);
            this.labelControl5.TabIndex = 89;
            this.labelControl5.Text = "替换3：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(423, 487);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 14);
            this.labelControl4.TabIndex = 87;
            this.labelControl4.Text = "查找3：";
            // 
            // BatchEditSpecNameView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.txtReplace4);
            this.Controls.Add(this.txtFind4);
            this.Controls.Add(this.txtReplace3);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtFind3);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.ckbAddTag);
            this.Controls.Add(this.dgvSellPro);
            this.Controls.Add(this.rdbFromNon);
            this.Controls.Add(this.txtReplace2);
            this.Controls.Add(this.rdbFromBehind);
            this.Controls.Add(this.txtDel);
            this.Controls.Add(this.rdbFromFront);
            this.Controls.Add(this.txtFind2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditSpecNameView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改商品规格名称";
            ((System.ComponentModel.ISupportInitialize)(this.txtSuffix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplace3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl lblSuffix;
        private DevExpress.XtraEditors.LabelControl lblPrefix;
        private DevExpress.XtraEditors.TextEdit txtSuffix;
        private DevExpress.XtraEditors.TextEdit txtPrefix;
        private DevExpress.XtraEditors.TextEdit txtReplace;
        private DevExpress.XtraEditors.TextEdit txtFind;
        private DevExpress.XtraEditors.LabelControl lblReplace;
        private DevExpress.XtraEditors.LabelControl lblFind;
        private System.Windows.Forms.RadioButton rdbFromNon;
        private System.Windows.Forms.RadioButton rdbFromBehind;
        private System.Windows.Forms.RadioButton rdbFromFront;
        private DevExpress.XtraEditors.TextEdit txtReplace2;
        private DevExpress.XtraEditors.TextEdit txtFind2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtDel;
        private System.Windows.Forms.DataGridView dgvSellPro;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private System.Windows.Forms.CheckBox ckbAddTag;
        private DevExpress.XtraEditors.TextEdit txtReplace4;
        private DevExpress.XtraEditors.TextEdit txtFind4;
        private DevExpress.XtraEditors.TextEdit txtReplace3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtFind3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
