namespace Motor_Sizing
{
    partial class formReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formReport));
            this.webBrowserHelp = new System.Windows.Forms.WebBrowser();
            this.toolAppSetup = new System.Windows.Forms.ToolStripButton();
            this.toolMotionProfile = new System.Windows.Forms.ToolStripButton();
            this.toolMotorSelection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.labelReportLevel = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxReportLevel = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolHelp = new System.Windows.Forms.ToolStripButton();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserHelp
            // 
            this.webBrowserHelp.Location = new System.Drawing.Point(0, 0);
            this.webBrowserHelp.Name = "webBrowserHelp";
            this.webBrowserHelp.Size = new System.Drawing.Size(250, 250);
            this.webBrowserHelp.TabIndex = 0;
            // 
            // toolAppSetup
            // 
            this.toolAppSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolAppSetup.Image")));
            this.toolAppSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAppSetup.Name = "toolAppSetup";
            this.toolAppSetup.Size = new System.Drawing.Size(122, 22);
            this.toolAppSetup.Text = "Application Setup";
            this.toolAppSetup.ToolTipText = "Configuration of Mechanical Components";
            this.toolAppSetup.Click += new System.EventHandler(this.toolApplicationSetup_ButtonClick);
            // 
            // toolMotionProfile
            // 
            this.toolMotionProfile.Image = ((System.Drawing.Image)(resources.GetObject("toolMotionProfile.Image")));
            this.toolMotionProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMotionProfile.Name = "toolMotionProfile";
            this.toolMotionProfile.Size = new System.Drawing.Size(103, 22);
            this.toolMotionProfile.Text = "Motion Profile";
            this.toolMotionProfile.ToolTipText = "Define a Duty Cycle";
            this.toolMotionProfile.Click += new System.EventHandler(this.toolMotionProfile_ButtonClick);
            // 
            // toolMotorSelection
            // 
            this.toolMotorSelection.Image = ((System.Drawing.Image)(resources.GetObject("toolMotorSelection.Image")));
            this.toolMotorSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMotorSelection.Name = "toolMotorSelection";
            this.toolMotorSelection.Size = new System.Drawing.Size(113, 22);
            this.toolMotorSelection.Text = "Motor Selection";
            this.toolMotorSelection.ToolTipText = "Access Database to Select a Motor";
            this.toolMotorSelection.Click += new System.EventHandler(this.standardDatabaseAccessToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // labelReportLevel
            // 
            this.labelReportLevel.Name = "labelReportLevel";
            this.labelReportLevel.Size = new System.Drawing.Size(82, 22);
            this.labelReportLevel.Text = "Report Level: ";
            // 
            // comboBoxReportLevel
            // 
            this.comboBoxReportLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportLevel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comboBoxReportLevel.Items.AddRange(new object[] {
            "Basic",
            "Advanced"});
            this.comboBoxReportLevel.Name = "comboBoxReportLevel";
            this.comboBoxReportLevel.Size = new System.Drawing.Size(121, 25);
            this.comboBoxReportLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportLevel_SelectedIndexChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAppSetup,
            this.toolMotionProfile,
            this.toolMotorSelection,
            this.toolStripSeparator2,
            this.labelReportLevel,
            this.comboBoxReportLevel,
            this.toolHelp});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(905, 25);
            this.toolStrip.TabIndex = 4;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolHelp
            // 
            this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.Size = new System.Drawing.Size(53, 22);
            this.toolHelp.Text = "Help";
            this.toolHelp.ToolTipText = "Help on Report Window";
            this.toolHelp.Click += new System.EventHandler(this.toolHelp_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 25);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(905, 643);
            this.webBrowser.TabIndex = 5;
            // 
            // formReport
            // 
            this.AccessibleName = "formReport";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 668);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.toolStrip);
            this.Name = "formReport";
            this.Text = "Application";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formReport_FormClosing);
            this.Load += new System.EventHandler(this.formReport_Load);
            this.Shown += new System.EventHandler(this.formReport_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserHelp;
        private System.Windows.Forms.ToolStripButton toolAppSetup;
        private System.Windows.Forms.ToolStripButton toolMotionProfile;
        private System.Windows.Forms.ToolStripButton toolMotorSelection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel labelReportLevel;
        private System.Windows.Forms.ToolStripComboBox comboBoxReportLevel;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripButton toolHelp;
    }
}
