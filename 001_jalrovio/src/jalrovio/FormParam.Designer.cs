namespace jalrovio
{
    partial class FormParam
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormParam));
            this.paramGridView = new System.Windows.Forms.DataGridView();
            this.btnPanel = new System.Windows.Forms.Panel();
            this.ReSetBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.updateBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.paramGridView)).BeginInit();
            this.btnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramGridView
            // 
            this.paramGridView.AllowUserToAddRows = false;
            this.paramGridView.AllowUserToDeleteRows = false;
            this.paramGridView.AllowUserToResizeColumns = false;
            this.paramGridView.AllowUserToResizeRows = false;
            this.paramGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paramGridView.Location = new System.Drawing.Point(12, 12);
            this.paramGridView.MultiSelect = false;
            this.paramGridView.Name = "paramGridView";
            this.paramGridView.RowHeadersWidth = 60;
            this.paramGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.paramGridView.RowTemplate.Height = 23;
            this.paramGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.paramGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.paramGridView.Size = new System.Drawing.Size(522, 390);
            this.paramGridView.TabIndex = 0;
            this.paramGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.paramGridView_Paint);
            // 
            // btnPanel
            // 
            this.btnPanel.Controls.Add(this.ReSetBtn);
            this.btnPanel.Controls.Add(this.cancelBtn);
            this.btnPanel.Controls.Add(this.updateBtn);
            this.btnPanel.Location = new System.Drawing.Point(12, 412);
            this.btnPanel.Name = "btnPanel";
            this.btnPanel.Size = new System.Drawing.Size(522, 37);
            this.btnPanel.TabIndex = 1;
            // 
            // ReSetBtn
            // 
            this.ReSetBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReSetBtn.Location = new System.Drawing.Point(3, 3);
            this.ReSetBtn.Name = "ReSetBtn";
            this.ReSetBtn.Size = new System.Drawing.Size(60, 28);
            this.ReSetBtn.TabIndex = 1;
            this.ReSetBtn.Text = "重置";
            this.ReSetBtn.UseVisualStyleBackColor = true;
            this.ReSetBtn.Click += new System.EventHandler(this.ReSetBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Location = new System.Drawing.Point(393, 3);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(60, 28);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // updateBtn
            // 
            this.updateBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateBtn.Location = new System.Drawing.Point(459, 3);
            this.updateBtn.Name = "updateBtn";
            this.updateBtn.Size = new System.Drawing.Size(60, 28);
            this.updateBtn.TabIndex = 2;
            this.updateBtn.Text = "确定";
            this.updateBtn.UseVisualStyleBackColor = true;
            this.updateBtn.Click += new System.EventHandler(this.updateBtn_Click);
            // 
            // FormParam
            // 
            this.ClientSize = new System.Drawing.Size(548, 461);
            this.Controls.Add(this.paramGridView);
            this.Controls.Add(this.btnPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormParam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "执行配置";
            this.Load += new System.EventHandler(this.FormParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.paramGridView)).EndInit();
            this.btnPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel btnPanel;
        private System.Windows.Forms.DataGridView paramGridView;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button updateBtn;
        private System.Windows.Forms.Button ReSetBtn;
    }
}
