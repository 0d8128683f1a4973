namespace Shopee.ZhuliItem.View
{
    partial class BatchEditCastTemplateView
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTemplate = new System.Windows.Forms.ComboBox();
            this.btnAddnewTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.cmbShop = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelWeight = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txbWeight = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ckbIsFolt = new System.Windows.Forms.CheckBox();
            this.ckbis_refundable = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelWeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(300, 131);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 39;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "批量修改运费模板";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(140, 58);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(184, 20);
            this.cmbTemplate.TabIndex = 42;
            // 
            // btnAddnewTemplate
            // 
            this.btnAddnewTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddnewTemplate.Location = new System.Drawing.Point(332, 58);
            this.btnAddnewTemplate.Name = "btnAddnewTemplate";
            this.btnAddnewTemplate.Size = new System.Drawing.Size(90, 23);
            this.btnAddnewTemplate.TabIndex = 43;
            this.btnAddnewTemplate.Text = "刷新运费模板";
            this.btnAddnewTemplate.Click += new System.EventHandler(this.btnAddnewTemplate_Click);
            // 
            // cmbShop
            // 
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.Location = new System.Drawing.Point(140, 24);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(184, 20);
            this.cmbShop.TabIndex = 63;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "所属店铺";
            // 
            // panelWeight
            // 
            this.panelWeight.Controls.Add(this.label15);
            this.panelWeight.Controls.Add(this.txbWeight);
            this.panelWeight.Controls.Add(this.label14);
            this.panelWeight.Location = new System.Drawing.Point(27, 89);
            this.panelWeight.Name = "panelWeight";
            this.panelWeight.Size = new System.Drawing.Size(175, 25);
            this.panelWeight.TabIndex = 64;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(150, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 41;
            this.label15.Text = "kg";
            // 
            // txbWeight
            // 
            this.txbWeight.Location = new System.Drawing.Point(113, 2);
            this.txbWeight.Name = "txbWeight";
            this.txbWeight.Size = new System.Drawing.Size(33, 21);
            this.txbWeight.TabIndex = 40;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 12);
            this.label14.TabIndex = 39;
            this.label14.Text = "物流重量(含包装)";
            // 
            // ckbIsFolt
            // 
            this.ckbIsFolt.AutoSize = true;
            this.ckbIsFolt.Location = new System.Drawing.Point(53, 133);
            this.ckbIsFolt.Name = "ckbIsFolt";
            this.ckbIsFolt.Size = new System.Drawing.Size(120, 16);
            this.ckbIsFolt.TabIndex = 92;
            this.ckbIsFolt.Text = "选择所有运费模板";
            this.ckbIsFolt.UseVisualStyleBackColor = true;
            this.ckbIsFolt.Visible = false;
            this.ckbIsFolt.CheckedChanged += new System.EventHandler(this.ckbIsFolt_CheckedChanged);
            // 
            // ckbis_refundable
            // 
            this.ckbis_refundable.AutoSize = true;
            this.ckbis_refundable.Location = new System.Drawing.Point(228, 93);
            this.ckbis_refundable.Name = "ckbis_refundable";
            this.ckbis_refundable.Size = new System.Drawing.Size(96, 16);
            this.ckbis_refundable.TabIndex = 93;
            this.ckbis_refundable.Text = "商家负担运费";
            this.ckbis_refundable.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label2.Location = new System.Drawing.Point(188, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 62;
            this.label2.Text = "(0.1-5.0之间)";
            this.label2.Visible = false;
            // 
            // BatchEditCastTemplateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(468, 171);
            this.Controls.Add(this.ckbis_refundable);
            this.Controls.Add(this.ckbIsFolt);
            this.Controls.Add(this.panelWeight);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnAddnewTemplate);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditCastTemplateView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改运费模板";
            this.panelWeight.ResumeLayout(false);
            this.panelWeight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTemplate;
        private DevExpress.XtraEditors.SimpleButton btnAddnewTemplate;
        private System.Windows.Forms.ComboBox cmbShop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelWeight;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbWeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox ckbIsFolt;
        private System.Windows.Forms.CheckBox ckbis_refundable;
        private System.Windows.Forms.Label label2;
    }
}
