namespace Shopee.ZhuliItem.View
{
    partial class BatchEditPriceView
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
        /// 设计器支持所需的方法 - 不要
        ///修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtOpeRandSold = new DevExpress.XtraEditors.TextEdit();
            this.cmbSold = new System.Windows.Forms.ComboBox();
            this.rdoExpressionSold = new System.Windows.Forms.RadioButton();
            this.txtNewPriceSold = new DevExpress.XtraEditors.TextEdit();
            this.rdoNewPriceSold = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOpeRandSingle = new DevExpress.XtraEditors.TextEdit();
            this.cmbSingle = new System.Windows.Forms.ComboBox();
            this.rdoExpressionSingle = new System.Windows.Forms.RadioButton();
            this.txtNewPriceSingle = new DevExpress.XtraEditors.TextEdit();
            this.rdoNewPriceSingle = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtOpeRandTeam = new DevExpress.XtraEditors.TextEdit();
            this.cmbTeam = new System.Windows.Forms.ComboBox();
            this.rdoExpressionTeam = new System.Windows.Forms.RadioButton();
            this.txtNewPriceTeam = new DevExpress.XtraEditors.TextEdit();
            this.rdoNewPriceTeam = new System.Windows.Forms.RadioButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandSold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceSold.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandSingle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceSingle.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandTeam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceTeam.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(249, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "规格售价(站点币种)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtOpeRandSold);
            this.panel1.Controls.Add(this.cmbSold);
            this.panel1.Controls.Add(this.rdoExpressionSold);
            this.panel1.Controls.Add(this.txtNewPriceSold);
            this.panel1.Controls.Add(this.rdoNewPriceSold);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 109);
            this.panel1.TabIndex = 1;
            // 
            // txtOpeRandSold
            // 
            this.txtOpeRandSold.Enabled = false;
            this.txtOpeRandSold.Location = new System.Drawing.Point(131, 64);
            this.txtOpeRandSold.Name = "txtOpeRandSold";
            this.txtOpeRandSold.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRandSold.TabIndex = 15;
            // 
            // cmbSold
            // 
            this.cmbSold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSold.Enabled = false;
            this.cmbSold.FormattingEnabled = true;
            this.cmbSold.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cmbSold.Location = new System.Drawing.Point(86, 64);
            this.cmbSold.Name = "cmbSold";
            this.cmbSold.Size = new System.Drawing.Size(39, 20);
            this.cmbSold.TabIndex = 14;
            // 
            // rdoExpressionSold
            // 
            this.rdoExpressionSold.AutoSize = true;
            this.rdoExpressionSold.Location = new System.Drawing.Point(9, 65);
            this.rdoExpressionSold.Name = "rdoExpressionSold";
            this.rdoExpressionSold.Size = new System.Drawing.Size(71, 16);
            this.rdoExpressionSold.TabIndex = 13;
            this.rdoExpressionSold.Text = "使用公式";
            this.rdoExpressionSold.UseVisualStyleBackColor = true;
            this.rdoExpressionSold.CheckedChanged += new System.EventHandler(this.rdoExpressionSold_CheckedChanged);
            // 
            // txtNewPriceSold
            // 
            this.txtNewPriceSold.Location = new System.Drawing.Point(86, 24);
            this.txtNewPriceSold.Name = "txtNewPriceSold";
            this.txtNewPriceSold.Size = new System.Drawing.Size(100, 21);
            this.txtNewPriceSold.TabIndex = 12;
            // 
            // rdoNewPriceSold
            // 
            this.rdoNewPriceSold.AutoSize = true;
            this.rdoNewPriceSold.Checked = true;
            this.rdoNewPriceSold.Location = new System.Drawing.Point(9, 25);
            this.rdoNewPriceSold.Name = "rdoNewPriceSold";
            this.rdoNewPriceSold.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPriceSold.TabIndex = 11;
            this.rdoNewPriceSold.TabStop = true;
            this.rdoNewPriceSold.Text = "新的价格";
            this.rdoNewPriceSold.UseVisualStyleBackColor = true;
            this.rdoNewPriceSold.CheckedChanged += new System.EventHandler(this.rdoNewPriceSold_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Location = new System.Drawing.Point(23, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 129);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "规格原价(人民币种)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtOpeRandSingle);
            this.panel2.Controls.Add(this.cmbSingle);
            this.panel2.Controls.Add(this.rdoExpressionSingle);
            this.panel2.Controls.Add(this.txtNewPriceSingle);
            this.panel2.Controls.Add(this.rdoNewPriceSingle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 109);
            this.panel2.TabIndex = 1;
            // 
            // txtOpeRandSingle
            // 
            this.txtOpeRandSingle.Enabled = false;
            this.txtOpeRandSingle.Location = new System.Drawing.Point(131, 64);
            this.txtOpeRandSingle.Name = "txtOpeRandSingle";
            this.txtOpeRandSingle.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRandSingle.TabIndex = 15;
            // 
            // cmbSingle
            // 
            this.cmbSingle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingle.Enabled = false;
            this.cmbSingle.FormattingEnabled = true;
            this.cmbSingle.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cmbSingle.Location = new System.Drawing.Point(86, 64);
            this.cmbSingle.Name = "cmbSingle";
            this.cmbSingle.Size = new System.Drawing.Size(39, 20);
            this.cmbSingle.TabIndex = 14;
            // 
            // rdoExpressionSingle
            // 
            this.rdoExpressionSingle.AutoSize = true;
            this.rdoExpressionSingle.Location = new System.Drawing.Point(9, 65);
            this.rdoExpressionSingle.Name = "rdoExpressionSingle";
            this.rdoExpressionSingle.Size = new System.Drawing.Size(71, 16);
            this.rdoExpressionSingle.TabIndex = 13;
            this.rdoExpressionSingle.Text = "使用公式";
            this.rdoExpressionSingle.UseVisualStyleBackColor = true;
            this.rdoExpressionSingle.CheckedChanged += new System.EventHandler(this.rdoExpressionSingle_CheckedChanged);
            // 
            // txtNewPriceSingle
            // 
            this.txtNewPriceSingle.Location = new System.Drawing.Point(86, 24);
            this.txtNewPriceSingle.Name = "txtNewPriceSingle";
            this.txtNewPriceSingle.Size = new System.Drawing.Size(100, 21);
            this.txtNewPriceSingle.TabIndex = 12;
            // 
            // rdoNewPriceSingle
            // 
            this.rdoNewPriceSingle.AutoSize = true;
            this.rdoNewPriceSingle.Checked = true;
            this.rdoNewPriceSingle.Location = new System.Drawing.Point(9, 25);
            this.rdoNewPriceSingle.Name = "rdoNewPriceSingle";
            this.rdoNewPriceSingle.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPriceSingle.TabIndex = 11;
            this.rdoNewPriceSingle.TabStop = true;
            this.rdoNewPriceSingle.Text = "新的价格";
            this.rdoNewPriceSingle.UseVisualStyleBackColor = true;
            this.rdoNewPriceSingle.CheckedChanged += new System.EventHandler(this.rdoNewPriceSingle_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Location = new System.Drawing.Point(25, 187);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 129);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "商品原价(人民币种)";
            this.groupBox3.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtOpeRandTeam);
            this.panel3.Controls.Add(this.cmbTeam);
            this.panel3.Controls.Add(this.rdoExpressionTeam);
            this.panel3.Controls.Add(this.txtNewPriceTeam);
            this.panel3.Controls.Add(this.rdoNewPriceTeam);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(194, 109);
            this.panel3.TabIndex = 1;
            // 
            // txtOpeRandTeam
            // 
            this.txtOpeRandTeam.Enabled = false;
            this.txtOpeRandTeam.Location = new System.Drawing.Point(131, 64);
            this.txtOpeRandTeam.Name = "txtOpeRandTeam";
            this.txtOpeRandTeam.Size = new System.Drawing.Size(55, 21);
            this.txtOpeRandTeam.TabIndex = 15;
            // 
            // cmbTeam
            // 
            this.cmbTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTeam.Enabled = false;
            this.cmbTeam.FormattingEnabled = true;
            this.cmbTeam.Items.AddRange(new object[] {
            "+",
            "-",
            "*",
            "/"});
            this.cmbTeam.Location = new System.Drawing.Point(86, 64);
            this.cmbTeam.Name = "cmbTeam";
            this.cmbTeam.Size = new System.Drawing.Size(39, 20);
            this.cmbTeam.TabIndex = 14;
            // 
            // rdoExpressionTeam
            // 
            this.rdoExpressionTeam.AutoSize = true;
            this.rdoExpressionTeam.Location = new System.Drawing.Point(9, 65);
            this.rdoExpressionTeam.Name = "rdoExpressionTeam";
            this.rdoExpressionTeam.Size = new System.Drawing.Size(71, 16);
            this.rdoExpressionTeam.TabIndex = 13;
            this.rdoExpressionTeam.Text = "使用公式";
            this.rdoExpressionTeam.UseVisualStyleBackColor = true;
            this.rdoExpressionTeam.CheckedChanged += new System.EventHandler(this.rdoExpressionTeam_CheckedChanged);
            // 
            // txtNewPriceTeam
            // 
            this.txtNewPriceTeam.Location = new System.Drawing.Point(86, 24);
            this.txtNewPriceTeam.Name = "txtNewPriceTeam";
            this.txtNewPriceTeam.Size = new System.Drawing.Size(100, 21);
            this.txtNewPriceTeam.TabIndex = 12;
            // 
            // rdoNewPriceTeam
            // 
            this.rdoNewPriceTeam.AutoSize = true;
            this.rdoNewPriceTeam.Checked = true;
            this.rdoNewPriceTeam.Location = new System.Drawing.Point(9, 25);
            this.rdoNewPriceTeam.Name = "rdoNewPriceTeam";
            this.rdoNewPriceTeam.Size = new System.Drawing.Size(71, 16);
            this.rdoNewPriceTeam.TabIndex = 11;
            this.rdoNewPriceTeam.TabStop = true;
            this.rdoNewPriceTeam.Text = "新的价格";
            this.rdoNewPriceTeam.UseVisualStyleBackColor = true;
            this.rdoNewPriceTeam.CheckedChanged += new System.EventHandler(this.rdoNewPriceTeam_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(260, 203);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 23);
            this.btnOk.TabIndex = 41;
            this.btnOk.Text = "确定-关闭窗口";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblPageMessage
            // 
            this.lblPageMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPageMessage.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblPageMessage.Appearance.Options.UseForeColor = true;
            this.lblPageMessage.Location = new System.Drawing.Point(25, 167);
            this.lblPageMessage.Name = "lblPageMessage";
            this.lblPageMessage.Size = new System.Drawing.Size(164, 14);
            this.lblPageMessage.TabIndex = 73;
            this.lblPageMessage.Text = "修改原价后, 售价也会跟着变动";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Location = new System.Drawing.Point(144, 203);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(110, 23);
            this.btnSubmit.TabIndex = 41;
            this.btnSubmit.Text = "更新-继续操作";
            this.btnSubmit.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(252, 167);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(180, 14);
            this.labelControl1.TabIndex = 73;
            this.labelControl1.Text = "售价只针对非全球店铺的商品有效";
            // 
            // BatchEditPriceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(466, 241);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblPageMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchEditPriceView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改商品价格";
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandSold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceSold.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandSingle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceSingle.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeRandTeam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPriceTeam.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtOpeRandSold;
        private System.Windows.Forms.ComboBox cmbSold;
        private System.Windows.Forms.RadioButton rdoExpressionSold;
        private DevExpress.XtraEditors.TextEdit txtNewPriceSold;
        private System.Windows.Forms.RadioButton rdoNewPriceSold;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.TextEdit txtOpeRandSingle;
        private System.Windows.Forms.ComboBox cmbSingle;
        private System.Windows.Forms.RadioButton rdoExpressionSingle;
        private DevExpress.XtraEditors.TextEdit txtNewPriceSingle;
        private System.Windows.Forms.RadioButton rdoNewPriceSingle;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.TextEdit txtOpeRandTeam;
        private System.Windows.Forms.ComboBox cmbTeam;
        private System.Windows.Forms.RadioButton rdoExpressionTeam;
        private DevExpress.XtraEditors.TextEdit txtNewPriceTeam;
        private System.Windows.Forms.RadioButton rdoNewPriceTeam;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl lblPageMessage;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
