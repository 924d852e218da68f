namespace UnityDashboard
{
    partial class ChartingTemplateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartingTemplateForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Containerpanel = new System.Windows.Forms.Panel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.lbldefaultdataSource = new System.Windows.Forms.Label();
            this.DefaultDataSource = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbllayout = new System.Windows.Forms.Label();
            this.txtbx_Name = new System.Windows.Forms.TextBox();
            this.cmb_template = new UnityDashboard.CustomCombobox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultDataSource.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Containerpanel);
            this.panel1.Controls.Add(this.TopPanel);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1095, 661);
            this.panel1.TabIndex = 3;
            // 
            // Containerpanel
            // 
            this.Containerpanel.BackColor = System.Drawing.Color.Gainsboro;
            this.Containerpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Containerpanel.Location = new System.Drawing.Point(0, 53);
            this.Containerpanel.Name = "Containerpanel";
            this.Containerpanel.Size = new System.Drawing.Size(1095, 568);
            this.Containerpanel.TabIndex = 1;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.lbldefaultdataSource);
            this.TopPanel.Controls.Add(this.DefaultDataSource);
            this.TopPanel.Controls.Add(this.lbl_name);
            this.TopPanel.Controls.Add(this.lbllayout);
            this.TopPanel.Controls.Add(this.txtbx_Name);
            this.TopPanel.Controls.Add(this.cmb_template);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1095, 53);
            this.TopPanel.TabIndex = 8;
            // 
            // lbldefaultdataSource
            // 
            this.lbldefaultdataSource.AutoSize = true;
            this.lbldefaultdataSource.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldefaultdataSource.Location = new System.Drawing.Point(690, 16);
            this.lbldefaultdataSource.Name = "lbldefaultdataSource";
            this.lbldefaultdataSource.Size = new System.Drawing.Size(153, 19);
            this.lbldefaultdataSource.TabIndex = 5;
            this.lbldefaultdataSource.Text = "Use default data source";
            // 
            // DefaultDataSource
            // 
            this.DefaultDataSource.Location = new System.Drawing.Point(861, 13);
            this.DefaultDataSource.Name = "DefaultDataSource";
            this.DefaultDataSource.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DefaultDataSource.Properties.Appearance.Options.UseFont = true;
            this.DefaultDataSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.DefaultDataSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DefaultDataSource.Properties.SelectAllItemCaption = "Select All";
            this.DefaultDataSource.Size = new System.Drawing.Size(225, 24);
            this.DefaultDataSource.TabIndex = 3;
            this.DefaultDataSource.BeforePopup += new System.EventHandler(this.DefaultDataSource_BeforePopup);
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lbl_name.Location = new System.Drawing.Point(12, 15);
            this.lbl_name.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbl_name.Size = new System.Drawing.Size(50, 19);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "Name";
            // 
            // lbllayout
            // 
            this.lbllayout.AutoSize = true;
            this.lbllayout.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllayout.Location = new System.Drawing.Point(372, 16);
            this.lbllayout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbllayout.Name = "lbllayout";
            this.lbllayout.Size = new System.Drawing.Size(64, 19);
            this.lbllayout.TabIndex = 2;
            this.lbllayout.Text = "Template";
            // 
            // txtbx_Name
            // 
            this.txtbx_Name.Location = new System.Drawing.Point(85, 12);
            this.txtbx_Name.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.txtbx_Name.MaxLength = 50;
            this.txtbx_Name.Name = "txtbx_Name";
            this.txtbx_Name.Size = new System.Drawing.Size(267, 20);
            this.txtbx_Name.TabIndex = 1;
            // 
            // cmb_template
            // 
            this.cmb_template.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_template.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_template.FormattingEnabled = true;
            this.cmb_template.Location = new System.Drawing.Point(442, 12);
            this.cmb_template.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cmb_template.Name = "cmb_template";
            this.cmb_template.Size = new System.Drawing.Size(230, 25);
            this.cmb_template.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btn_ok);
            this.flowLayoutPanel1.Controls.Add(this.btn_cancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 621);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1095, 40);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btn_ok.Location = new System.Drawing.Point(1011, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 28);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_cancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btn_cancel.Location = new System.Drawing.Point(930, 5);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // ChartingTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1095, 661);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1111, 700);
            this.Name = "ChartingTemplateForm";
            this.Text = "ChartingTemplateForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartingTemplateForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultDataSource.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
