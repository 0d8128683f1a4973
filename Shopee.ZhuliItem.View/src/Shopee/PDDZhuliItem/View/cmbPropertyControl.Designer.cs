namespace Shopee.PDDZhuliItem.View
{
    partial class cmbPropertyControl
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
            this.lblProperty = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbProperty = new System.Windows.Forms.ComboBox();
            this.panelSearchBrand = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblStar = new System.Windows.Forms.Label();
            this.cmbUnitList = new System.Windows.Forms.ComboBox();
            this.txbProperty = new System.Windows.Forms.TextBox();
            this.panelSearchBrand.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProperty
            // 
            this.lblProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProperty.Location = new System.Drawing.Point(16, 5);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(170, 18);
            this.lblProperty.TabIndex = 0;
            this.lblProperty.Text = "label1";
            this.lblProperty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(363, 5);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(11, 12);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = " ";
            // 
            // cmbProperty
            // 
            this.cmbProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProperty.FormattingEnabled = true;
            this.cmbProperty.Location = new System.Drawing.Point(188, 2);
            this.cmbProperty.Name = "cmbProperty";
            this.cmbProperty.Size = new System.Drawing.Size(200, 20);
            this.cmbProperty.TabIndex = 3;
            this.cmbProperty.SelectedIndexChanged += new System.EventHandler(this.cmbProperty_SelectedIndexChanged);
            this.cmbProperty.Click += new System.EventHandler(this.cmbProperty_Click);
            // 
            // panelSearchBrand
            // 
            this.panelSearchBrand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSearchBrand.Controls.Add(this.label1);
            this.panelSearchBrand.Controls.Add(this.btnSearch);
            this.panelSearchBrand.Location = new System.Drawing.Point(537, 2);
            this.panelSearchBrand.Name = "panelSearchBrand";
            this.panelSearchBrand.Size = new System.Drawing.Size(236, 21);
            this.panelSearchBrand.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(20, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "没有找到自己的品牌？点击";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Location = new System.Drawing.Point(179, -3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(53, 21);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblStar
            // 
            this.lblStar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStar.ForeColor = System.Drawing.Color.Red;
            this.lblStar.Location = new System.Drawing.Point(390, 7);
            this.lblStar.Name = "lblStar";
            this.lblStar.Size = new System.Drawing.Size(10, 10);
            this.lblStar.TabIndex = 5;
            this.lblStar.Text = "*";
            this.lblStar.Visible = false;
            // 
            // cmbUnitList
            // 
            this.cmbUnitList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbUnitList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUnitList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUnitList.FormattingEnabled = true;
            this.cmbUnitList.Location = new System.Drawing.Point(405, 3);
            this.cmbUnitList.Name = "cmbUnitList";
            this.cmbUnitList.Size = new System.Drawing.Size(100, 20);
            this.cmbUnitList.TabIndex = 3;
            this.cmbUnitList.Visible = false;
            this.cmbUnitList.SelectedIndexChanged += new System.EventHandler(this.cmbProperty_SelectedIndexChanged);
            this.cmbUnitList.Click += new System.EventHandler(this.cmbProperty_Click);
            // 
            // txbProperty
            // 
            this.txbProperty.Location = new System.Drawing.Point(188, 21);
            this.txbProperty.Name = "txbProperty";
            this.txbProperty.Size = new System.Drawing.Size(200, 21);
            this.txbProperty.TabIndex = 6;
            this.txbProperty.Visible = false;
            // 
            // cmbPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txbProperty);
            this.Controls.Add(this.lblStar);
            this.Controls.Add(this.panelSearchBrand);
            this.Controls.Add(this.cmbUnitList);
            this.Controls.Add(this.cmbProperty);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblProperty);
            this.Name = "cmbPropertyControl";
            this.Size = new System.Drawing.Size(626, 26);
            this.panelSearchBrand.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbProperty;
        private System.Windows.Forms.Panel panelSearchBrand;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblStar;
        private System.Windows.Forms.ComboBox cmbUnitList;
        private System.Windows.Forms.TextBox txbProperty;
    }
}
