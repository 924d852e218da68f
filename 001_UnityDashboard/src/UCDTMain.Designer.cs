namespace UnityDashboard
{
    partial class UCDTMain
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopPanel = new System.Windows.Forms.Panel();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_displayTemplateName = new System.Windows.Forms.TextBox();
            this.tabControlStatistics = new System.Windows.Forms.TabControl();
            this.tabPageQueues = new System.Windows.Forms.TabPage();
            this.tabPageAgents = new System.Windows.Forms.TabPage();
            this.ucdtSummaryStatistics = new UnityDashboard.UCDTSummaryStatistics(ObjDisplayTemplate.DisplaySummaryStats);
            this.ucdtAgentUserStatistics = new UnityDashboard.UCDTAgentUserStatistics(ObjDisplayTemplate.DisplayUserStats);
            this.TopPanel.SuspendLayout();
            this.tabControlStatistics.SuspendLayout();
            this.tabPageQueues.SuspendLayout();
            this.tabPageAgents.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.txt_displayTemplateName);
            this.TopPanel.Controls.Add(this.lbl_name);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(847, 42);
            this.TopPanel.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(12, 15);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "Name";
            // 
            // txt_displayTemplateName
            // 
            this.txt_displayTemplateName.Location = new System.Drawing.Point(100, 12);
            this.txt_displayTemplateName.MaxLength = 100;
            this.txt_displayTemplateName.Name = "txt_displayTemplateName";
            this.txt_displayTemplateName.Size = new System.Drawing.Size(300, 20);
            this.txt_displayTemplateName.TabIndex = 1;
            // 
            // tabControlStatistics
            // 
            this.tabControlStatistics.Controls.Add(this.tabPageQueues);
            this.tabControlStatistics.Controls.Add(this.tabPageAgents);
            this.tabControlStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlStatistics.Location = new System.Drawing.Point(0, 42);
            this.tabControlStatistics.Name = "tabControlStatistics";
            this.tabControlStatistics.SelectedIndex = 0;
            this.tabControlStatistics.Size = new System.Drawing.Size(847, 589);
            this.tabControlStatistics.TabIndex = 2;
            // 
            // tabPageQueues
            // 
            this.tabPageQueues.Controls.Add(this.ucdtSummaryStatistics);
            this.tabPageQueues.Location = new System.Drawing.Point(4, 22);
            this.tabPageQueues.Name = "tabPageQueues";
            this.tabPageQueues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQueues.Size = new System.Drawing.Size(839, 563);
            this.tabPageQueues.TabIndex = 0;
            this.tabPageQueues.Text = "ACD Queue Statistics";
            this.tabPageQueues.UseVisualStyleBackColor = true;
            // 
            // tabPageAgents
            // 
            this.tabPageAgents.Controls.Add(this.ucdtAgentUserStatistics);
            this.tabPageAgents.Location = new System.Drawing.Point(4, 22);
            this.tabPageAgents.Name = "tabPageAgents";
            this.tabPageAgents.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAgents.Size = new System.Drawing.Size(839, 563);
            this.tabPageAgents.TabIndex = 1;
            this.tabPageAgents.Text = "Agent/User Statistics";
            this.tabPageAgents.UseVisualStyleBackColor = true;
            // 
            // ucdtSummaryStatistics
            // 
            this.ucdtSummaryStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucdtSummaryStatistics.Name = "ucdtSummaryStatistics";
            this.ucdtSummaryStatistics.TabIndex = 0;
            // 
            // ucdtAgentUserStatistics
            // 
            this.ucdtAgentUserStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucdtAgentUserStatistics.Name = "ucdtAgentUserStatistics";
            this.ucdtAgentUserStatistics.TabIndex = 0;
            // 
            // UCDTMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlStatistics);
            this.Controls.Add(this.TopPanel);
            this.Name = "UCDTMain";
            this.Size = new System.Drawing.Size(847, 631);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.tabControlStatistics.ResumeLayout(false);
            this.tabPageQueues.ResumeLayout(false);
            this.tabPageAgents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_displayTemplateName;
        private System.Windows.Forms.TabControl tabControlStatistics;
        private System.Windows.Forms.TabPage tabPageQueues;
        private System.Windows.Forms.TabPage tabPageAgents;
        public UCDTSummaryStatistics ucdtSummaryStatistics;
        public UCDTAgentUserStatistics ucdtAgentUserStatistics;
    }
}
