using System.Windows.Forms;
namespace UnityDashboard
{
    partial class DisplayTemplateForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel BottomPanelflowLayoutPanel;
        private Button btn_ok;
        private Button btn_cancel;
        private UCDTMain ucdtMain1;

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
            this.BottomPanelflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.ucdtMain1 = new UnityDashboard.UCDTMain(displayTemplate1);
            this.BottomPanelflowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomPanelflowLayoutPanel
            // 
            this.BottomPanelflowLayoutPanel.Controls.Add(this.btn_ok);
            this.BottomPanelflowLayoutPanel.Controls.Add(this.btn_cancel);
            this.BottomPanelflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanelflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.BottomPanelflowLayoutPanel.Location = new System.Drawing.Point(0, 631);
            this.BottomPanelflowLayoutPanel.Name = "BottomPanelflowLayoutPanel";
            this.BottomPanelflowLayoutPanel.Size = new System.Drawing.Size(847, 42);
            this.BottomPanelflowLayoutPanel.TabIndex = 7;
            // 
            // btn_ok
            // 
            this.btn_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ok.Location = new System.Drawing.Point(769, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 8;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cancel.Location = new System.Drawing.Point(688, 3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // ucdtMain1
            // 
            this.ucdtMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucdtMain1.Location = new System.Drawing.Point(0, 0);
            this.ucdtMain1.Name = "ucdtMain1";
            this.ucdtMain1.Size = new System.Drawing.Size(847, 631);
            this.ucdtMain1.TabIndex = 8;
            // 
            // DisplayTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 673);
            this.Controls.Add(this.ucdtMain1);
            this.Controls.Add(this.BottomPanelflowLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(800, 700);
            this.Name = "DisplayTemplateForm";
            this.Text = "Display Template";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DisplayTemplateForm_FormClosing);
            this.BottomPanelflowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
