namespace BraroLio
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.FileProgressBar = new System.Windows.Forms.ProgressBar();
			this.StartButton = new System.Windows.Forms.Button();
			this.CurrentFileName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ManifestProgressBar = new System.Windows.Forms.ProgressBar();
			this.tabStatusMenu = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.SummaryTextBox = new System.Windows.Forms.TextBox();
			this.ErrorTab = new System.Windows.Forms.TabPage();
			this.FailedTextBox = new System.Windows.Forms.TextBox();
			this.SuccessedTab = new System.Windows.Forms.TabPage();
			this.SuccessedTextBox = new System.Windows.Forms.TextBox();
			this.ConfirmTab = new System.Windows.Forms.TabPage();
			this.ConfirmTextBox = new System.Windows.Forms.TextBox();
			this.FilePercentageLabel = new System.Windows.Forms.Label();
			this.ManifestPercentageLabel = new System.Windows.Forms.Label();
			this.pausecheck = new System.Windows.Forms.CheckBox();
			this.closecheck = new System.Windows.Forms.CheckBox();
			this.minimizedcheck = new System.Windows.Forms.CheckBox();
			this.ManifestByteCounter = new System.Windows.Forms.Label();
			this.Pmid = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ManifestFilePath = new System.Windows.Forms.Label();
			this.PauseResume = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.tabStatusMenu.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.ErrorTab.SuspendLayout();
			this.SuccessedTab.SuspendLayout();
			this.ConfirmTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// FileProgressBar
			// 
			this.FileProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.FileProgressBar.Location = new System.Drawing.Point(12, 68);
			this.FileProgressBar.Name = "FileProgressBar";
			this.FileProgressBar.Size = new System.Drawing.Size(656, 23);
			this.FileProgressBar.TabIndex = 0;
			// 
			// StartButton
			// 
			this.StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StartButton.Location = new System.Drawing.Point(577, 428);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(91, 32);
			this.StartButton.TabIndex = 1;
			this.StartButton.Text = "Start";
			this.StartButton.UseVisualStyleBackColor = true;
			this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// CurrentFileName
			// 
			this.CurrentFileName.AutoSize = true;
			this.CurrentFileName.Location = new System.Drawing.Point(12, 49);
			this.CurrentFileName.Name = "CurrentFileName";
			this.CurrentFileName.Size = new System.Drawing.Size(0, 13);
			this.CurrentFileName.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Bytes Processed";
			// 
			// ManifestProgressBar
			// 
			this.ManifestProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ManifestProgressBar.Location = new System.Drawing.Point(12, 122);
			this.ManifestProgressBar.Name = "ManifestProgressBar";
			this.ManifestProgressBar.Size = new System.Drawing.Size(656, 23);
			this.ManifestProgressBar.TabIndex = 4;
			// 
			// tabStatusMenu
			// 
			this.tabStatusMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabStatusMenu.Controls.Add(this.tabPage1);
			this.tabStatusMenu.Controls.Add(this.ErrorTab);
			this.tabStatusMenu.Controls.Add(this.SuccessedTab);
			this.tabStatusMenu.Controls.Add(this.ConfirmTab);
			this.tabStatusMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabStatusMenu.Location = new System.Drawing.Point(12, 155);
			this.tabStatusMenu.Name = "tabStatusMenu";
			this.tabStatusMenu.SelectedIndex = 0;
			this.tabStatusMenu.Size = new System.Drawing.Size(660, 263);
			this.tabStatusMenu.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.SummaryTextBox);
			this.tabPage1.Location = new System.Drawing.Point(4, 24);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(652, 235);
			this.tabPage1.TabIndex = 3;
			this.tabPage1.Text = "Summary";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// SummaryTextBox
			// 
			this.SummaryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SummaryTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.SummaryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.SummaryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SummaryTextBox.Location = new System.Drawing.Point(0, -2);
			this.SummaryTextBox.Multiline = true;
			this.SummaryTextBox.Name = "SummaryTextBox";
			this.SummaryTextBox.ReadOnly = true;
			this.SummaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.SummaryTextBox.Size = new System.Drawing.Size(652, 238);
			this.SummaryTextBox.TabIndex = 1;
			this.SummaryTextBox.Text = "Welcome to Miravel Central. ";
			// 
			// ErrorTab
			// 
			this.ErrorTab.Controls.Add(this.FailedTextBox);
			this.ErrorTab.Location = new System.Drawing.Point(4, 24);
			this.ErrorTab.Name = "ErrorTab";
			this.ErrorTab.Padding = new System.Windows.Forms.Padding(3);
			this.ErrorTab.Size = new System.Drawing.Size(652, 235);
			this.ErrorTab.TabIndex = 1;
			this.ErrorTab.Text = "Failed Transfers";
			this.ErrorTab.UseVisualStyleBackColor = true;
			// 
			// FailedTextBox
			// 
			this.FailedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.FailedTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.FailedTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FailedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FailedTextBox.Location = new System.Drawing.Point(0, 0);
			this.FailedTextBox.Multiline = true;
			this.FailedTextBox.Name = "FailedTextBox";
			this.FailedTextBox.ReadOnly = true;
			this.FailedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.FailedTextBox.Size = new System.Drawing.Size(652, 238);
			this.FailedTextBox.TabIndex = 0;
			// 
			// SuccessedTab
			// 
			this.SuccessedTab.Controls.Add(this.SuccessedTextBox);
			this.SuccessedTab.Location = new System.Drawing.Point(4, 24);
			this.SuccessedTab.Name = "SuccessedTab";
			this.SuccessedTab.Padding = new System.Windows.Forms.Padding(3);
			this.SuccessedTab.Size = new System.Drawing.Size(652, 235);
			this.SuccessedTab.TabIndex = 0;
			this.SuccessedTab.Text = "Successful Transfers";
			this.SuccessedTab.UseVisualStyleBackColor = true;
			// 
			// SuccessedTextBox
			// 
			this.SuccessedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.SuccessedTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.SuccessedTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.SuccessedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SuccessedTextBox.Location = new System.Drawing.Point(0, 0);
			this.SuccessedTextBox.Multiline = true;
			this.SuccessedTextBox.Name = "SuccessedTextBox";
			this.SuccessedTextBox.ReadOnly = true;
			this.SuccessedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.SuccessedTextBox.Size = new System.Drawing.Size(652, 238);
			this.SuccessedTextBox.TabIndex = 0;
			// 
			// ConfirmTab
			// 
			this.ConfirmTab.Controls.Add(this.ConfirmTextBox);
			this.ConfirmTab.Location = new System.Drawing.Point(4, 24);
			this.ConfirmTab.Name = "ConfirmTab";
			this.ConfirmTab.Size = new System.Drawing.Size(652, 235);
			this.ConfirmTab.TabIndex = 2;
			this.ConfirmTab.Text = "Confirmed Transfers";
			this.ConfirmTab.UseVisualStyleBackColor = true;
			// 
			// ConfirmTextBox
			// 
			this.ConfirmTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ConfirmTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ConfirmTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ConfirmTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConfirmTextBox.Location = new System.Drawing.Point(0, 0);
			this.ConfirmTextBox.Multiline = true;
			this.ConfirmTextBox.Name = "ConfirmTextBox";
			this.ConfirmTextBox.ReadOnly = true;
			this.ConfirmTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ConfirmTextBox.Size = new System.Drawing.Size(652, 238);
			this.ConfirmTextBox.TabIndex = 1;
			// 
			// FilePercentageLabel
			// 
			this.FilePercentageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.FilePercentageLabel.AutoSize = true;
			this.FilePercentageLabel.Location = new System.Drawing.Point(640, 49);
			this.FilePercentageLabel.Name = "FilePercentageLabel";
			this.FilePercentageLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.FilePercentageLabel.Size = new System.Drawing.Size(21, 13);
			this.FilePercentageLabel.TabIndex = 6;
			this.FilePercentageLabel.Text = "0%";
			this.FilePercentageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ManifestPercentageLabel
			// 
			this.ManifestPercentageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ManifestPercentageLabel.AutoSize = true;
			this.ManifestPercentageLabel.Location = new System.Drawing.Point(640, 104);
			this.ManifestPercentageLabel.Name = "ManifestPercentageLabel";
			this.ManifestPercentageLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ManifestPercentageLabel.Size = new System.Drawing.Size(21, 13);
			this.ManifestPercentageLabel.TabIndex = 7;
			this.ManifestPercentageLabel.Text = "0%";
			this.ManifestPercentageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pausecheck
			// 
			this.pausecheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pausecheck.AutoSize = true;
			this.pausecheck.Location = new System.Drawing.Point(12, 426);
			this.pausecheck.Name = "pausecheck";
			this.pausecheck.Size = new System.Drawing.Size(87, 17);
			this.pausecheck.TabIndex = 8;
			this.pausecheck.Text = "Start Paused";
			this.pausecheck.UseVisualStyleBackColor = true;
			this.pausecheck.CheckedChanged += new System.EventHandler(this.pausecheck_CheckedChanged);
			// 
			// closecheck
			// 
			this.closecheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.closecheck.AutoSize = true;
			this.closecheck.Location = new System.Drawing.Point(12, 451);
			this.closecheck.Name = "closecheck";
			this.closecheck.Size = new System.Drawing.Size(227, 17);
			this.closecheck.TabIndex = 9;
			this.closecheck.Text = "Close this window when finished uploading";
			this.closecheck.UseVisualStyleBackColor = true;
			this.closecheck.CheckedChanged += new System.EventHandler(this.closecheck_CheckedChanged);
			// 
			// minimizedcheck
			// 
			this.minimizedcheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.minimizedcheck.AutoSize = true;
			this.minimizedcheck.Location = new System.Drawing.Point(105, 427);
			this.minimizedcheck.Name = "minimizedcheck";
			this.minimizedcheck.Size = new System.Drawing.Size(97, 17);
			this.minimizedcheck.TabIndex = 10;
			this.minimizedcheck.Text = "Start Minimized";
			this.minimizedcheck.UseVisualStyleBackColor = true;
			this.minimizedcheck.CheckedChanged += new System.EventHandler(this.minimizedcheck_CheckedChanged);
			// 
			// ManifestByteCounter
			// 
			this.ManifestByteCounter.AutoSize = true;
			this.ManifestByteCounter.Location = new System.Drawing.Point(104, 104);
			this.ManifestByteCounter.Name = "ManifestByteCounter";
			this.ManifestByteCounter.Size = new System.Drawing.Size(30, 13);
			this.ManifestByteCounter.TabIndex = 11;
			this.ManifestByteCounter.Text = "(0/0)";
			// 
			// Pmid
			// 
			this.Pmid.AutoSize = true;
			this.Pmid.Location = new System.Drawing.Point(12, 9);
			this.Pmid.Name = "Pmid";
			this.Pmid.Size = new System.Drawing.Size(58, 13);
			this.Pmid.TabIndex = 12;
			this.Pmid.Text = "Username:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Manifest :";
			// 
			// ManifestFilePath
			// 
			this.ManifestFilePath.AutoSize = true;
			this.ManifestFilePath.Location = new System.Drawing.Point(64, 28);
			this.ManifestFilePath.Name = "ManifestFilePath";
			this.ManifestFilePath.Size = new System.Drawing.Size(85, 13);
			this.ManifestFilePath.TabIndex = 16;
			this.ManifestFilePath.Text = "ManifestFilePath";
			// 
			// PauseResume
			// 
			this.PauseResume.Enabled = false;
			this.PauseResume.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PauseResume.Location = new System.Drawing.Point(578, 428);
			this.PauseResume.Name = "PauseResume";
			this.PauseResume.Size = new System.Drawing.Size(94, 32);
			this.PauseResume.TabIndex = 17;
			this.PauseResume.Text = "Pause";
			this.PauseResume.UseVisualStyleBackColor = true;
			this.PauseResume.Visible = false;
			this.PauseResume.Click += new System.EventHandler(this.PauseResume_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(335, 438);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(233, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "The pause and close buttons are overlayed ==>";
			this.label3.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 472);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ManifestFilePath);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Pmid);
			this.Controls.Add(this.ManifestByteCounter);
			this.Controls.Add(this.minimizedcheck);
			this.Controls.Add(this.closecheck);
			this.Controls.Add(this.pausecheck);
			this.Controls.Add(this.ManifestPercentageLabel);
			this.Controls.Add(this.FilePercentageLabel);
			this.Controls.Add(this.tabStatusMenu);
			this.Controls.Add(this.ManifestProgressBar);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.CurrentFileName);
			this.Controls.Add(this.FileProgressBar);
			this.Controls.Add(this.StartButton);
			this.Controls.Add(this.PauseResume);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Miravel Central 2011.1 Build 6";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.tabStatusMenu.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.ErrorTab.ResumeLayout(false);
			this.ErrorTab.PerformLayout();
			this.SuccessedTab.ResumeLayout(false);
			this.SuccessedTab.PerformLayout();
			this.ConfirmTab.ResumeLayout(false);
			this.ConfirmTab.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ProgressBar FileProgressBar;
		private System.Windows.Forms.Button StartButton;
		private System.Windows.Forms.Label CurrentFileName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar ManifestProgressBar;
		private System.Windows.Forms.TabControl tabStatusMenu;
		private System.Windows.Forms.TabPage SuccessedTab;
		private System.Windows.Forms.TabPage ErrorTab;
		private System.Windows.Forms.Label FilePercentageLabel;
		private System.Windows.Forms.Label ManifestPercentageLabel;
		private System.Windows.Forms.TextBox SuccessedTextBox;
		private System.Windows.Forms.CheckBox pausecheck;
		private System.Windows.Forms.CheckBox closecheck;
		private System.Windows.Forms.CheckBox minimizedcheck;
		private System.Windows.Forms.TabPage ConfirmTab;
		private System.Windows.Forms.TextBox ConfirmTextBox;
		private System.Windows.Forms.Label ManifestByteCounter;
		private System.Windows.Forms.Label Pmid;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label ManifestFilePath;
		private System.Windows.Forms.TextBox FailedTextBox;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox SummaryTextBox;
		private System.Windows.Forms.Button PauseResume;
		private System.Windows.Forms.Label label3;
	}
}
