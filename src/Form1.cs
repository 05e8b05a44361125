/*
 * Runs one upload through a HeroUpload instance and shows its progress. The constructor stores the
 * credentials and manifest path and applies the saved settings. On load the upload starts unless
 * "Start Paused" is saved. StartOrResumeUpload hands the stored values and three callbacks to the
 * manager and calls Run. The callbacks move the two progress bars, append to the per-outcome logs,
 * bump the counters that feed the summary, and swap the overlapping Start and Pause buttons to
 * match UploadingState. Each settings check box saves its value as soon as it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HeroFTP;

namespace BraroLio
{
	public partial class Form1
	{

		public Form1(string manifest, string username, string password, bool isStandAlone)
		{
			// ReadNewConfig runs after InitializeComponent because it writes to the check boxes.
			// Setting Checked there raises their CheckedChanged handlers, which save the same
			// values back.
			this.InitializeComponent();
            //
            // Read the global settings.
            //

            ReadNewConfig();

			// These values reach UploadManager only inside StartOrResumeUpload, and only while no
			// process is running, so changing them after the upload starts does not affect it.
			this.ManifestPath = manifest;
			this.Username = username;
			this.Password = password;
			this.IsStandAlone = isStandAlone;
			this.Pmid.Text = "Username: " + username;
			this.ManifestFilePath.Text = manifest;
			// Passing false shows the "press Start" welcome text, unless the manager already
			// reports an error.
			this.UpdateSummaryTextBox(false);
		
            
        }
		private string _username;
		public string Username {
			get { return _username; }
			set { _username = value; }
		}

		private string _password;
		public string Password {
			get { return _password; }
			set { _password = value; }
		}
		
		private string _manifestPath;
		public string ManifestPath {
			get { return _manifestPath; }
			set { _manifestPath = value; }
		}
		
		private bool _isStandAlone;
		public bool IsStandAlone {
			get { return _isStandAlone; }
			set { _isStandAlone = value; }
		}
		
		/// <summary>
		/// Reads the record count from the manager's manifest on every call.
		/// </summary>
		public int TotalFiles {
			get {return this.UploadManager.UploadManifest.Records.Count;}
		}
		
		/// <summary>
		/// Each manifest report increments exactly one of the three counters, so this equals the
		/// number of reports so far; for example 3 failed, 5 succeeded and 2 confirmed gives 10.
		/// </summary>
		public int ProcessedFiles {
			get {return this.FailedFiles + this.SucceedFiles + this.ConfirmedFiles;}
		}
		
		private int _failedFiles;
		public int FailedFiles {
			get { return _failedFiles; }
			set { _failedFiles = value; }
		}
		
		private int _succeedFiles;
		public int SucceedFiles {
			get { return _succeedFiles; }
			set { _succeedFiles = value; }
		}
		
		private int _confirmedFiles;
		public int ConfirmedFiles {
			get { return _confirmedFiles; }
			set { _confirmedFiles = value; }
		}
		
		/// <summary>
		/// Created on first use, these builders keep the full log for each tab, and ScrollToBottom
		/// copies a whole builder into its box.
		/// </summary>
		private System.Text.StringBuilder _SuccessedStringBuilder;
		public System.Text.StringBuilder SuccessedStringBuilder {
			get {
				if(this._SuccessedStringBuilder == null) {
					this._SuccessedStringBuilder = new System.Text.StringBuilder();
				}
				return this._SuccessedStringBuilder;
			}
		}
		
		private System.Text.StringBuilder _ConfirmStringBuilder;
		public System.Text.StringBuilder ConfirmStringBuilder {
			get {
				if(this._ConfirmStringBuilder == null) {
					this._ConfirmStringBuilder = new System.Text.StringBuilder();
				}
				return this._ConfirmStringBuilder;
			}
		}
		
		private System.Text.StringBuilder _ErrorStringBuilder;
		public System.Text.StringBuilder ErrorStringBuilder {
			get {
				if(this._ErrorStringBuilder == null) {
					this._ErrorStringBuilder = new System.Text.StringBuilder();
				}
				return this._ErrorStringBuilder;
			}
		}
		/// <summary>
		/// Created with the form, so the summary and button logic can read its Status and
		/// UploadingState before any upload has started.
		/// </summary>
		public HeroUpload UploadManager = new HeroUpload();
		
		/// <summary>
		/// Start and PauseResume sit at nearly the same spot, so exactly one is shown. Completed
		/// shows Start labelled "Close", Idle shows Start labelled "Start", and any other state
		/// shows Pause/Resume.
		/// </summary>
		private void UpdateButtonState()
		{
			if(UploadManager.UploadingState == ThreadTest.Common.ParallelProcessState.Completed)
			{
				this.StartButton.Text = "Close";
				this.EnableButton(this.PauseResume, false);
                this.EnableButton(this.StartButton, true);
			}
			else
			{
				if(UploadManager.UploadingState == ThreadTest.Common.ParallelProcessState.Idle)
				{
				 this.StartButton.Text = "Start";
				 this.EnableButton(this.PauseResume, false);
                 this.EnableButton(this.StartButton, true);
				}
				else
				{
					this.EnableButton(this.PauseResume, true);
                    this.EnableButton(this.StartButton, false);
				}
			}
		}
		
		/// <summary>
		/// Visible follows Enabled, so a disabled button is also hidden.
		/// </summary>
		private void EnableButton(Button button, bool isEnable)
		{
			button.Enabled = isEnable;
			button.Visible = isEnable;
		}
		
		/// <summary>
		/// Returns early once the process has terminated. Because Run is called only while no
		/// process is running, pressing Start again does not launch a second run.
		/// </summary>
		private void StartOrResumeUpload()
		{
			if(UploadManager.Status.ProcessTerminated)
			{
				return;
			}
				
				if(!UploadManager.Status.ProcessRunning)
				{
					UploadManager.Username = this.Username;
					UploadManager.Password = this.Password;
					UploadManager.ManifestPath = this.ManifestPath;
					UploadManager.StandAlone = this.IsStandAlone;
					UploadManager.StatusCallback.SetCallback(this.UploadStatusChanged);
					UploadManager.ManifestProgressCallback.SetCallback(this.UploadManifestStatusChanged);
					UploadManager.FileProgressCallback.SetCallback(this.UploadFileProgressChanged);
					UploadManager.ReportProgress = true;
					UploadManager.Run();

				}


		}

		

		/// <summary>
		/// The summary is rebuilt before the buttons so both reflect the same reported state.
		/// </summary>
		private void UploadStatusChanged(ThreadTest.Common.ParallelProcessStatus status)
		{
			this.UpdateSummaryTextBox(true);
			if(status.State == ThreadTest.Common.ParallelProcessState.Completed) {
				// On completion the manifest bar is forced to its maximum, because the last
				// percentage report can stop short of it.
				ManifestProgressBar.Value = ManifestProgressBar.Maximum;
			}
			this.UpdateButtonState();
			// "Close this window when finished uploading" closes it once an upload ends without
			// an error; the last results were handled before this report.
			if(status.State == ThreadTest.Common.ParallelProcessState.Completed && !status.HasError && BraroLio.Properties.Settings.Default.Closed) {
				this.Close();
			}
		}
		
		private void UploadManifestStatusChanged(ManifestUploadProgress status)
		{
			// Replaces the design-time "(0/0)" with text such as "2048 of 8192".
			this.ManifestByteCounter.Text = status.BytesProcessed + " of " + status.BytesToProcess;
			this.ManifestPercentageLabel.Text = status.PercentCompleted + "%";
			
			// PercentCompleted is assigned directly, and the bar keeps its default 0 to 100 range,
			// so a value outside it makes the setter throw ArgumentOutOfRangeException.
			this.ManifestProgressBar.Value = status.PercentCompleted;
			// Confirmed and Succeeded each go to their own tab. Any other message type counts as a
			// failure and gets a three-line entry ending in a blank separator line.
			switch(status.MessageType) {
				case LogMessageType.Confirmed:
					this.ConfirmStringBuilder.AppendLine(status.LogMessage + " " + status.LogFilePath);
					this.ScrollToBottom(ConfirmTextBox, this.ConfirmStringBuilder);
					this.ConfirmedFiles += 1;
					break;
				case LogMessageType.Succeeded:
					this.SuccessedStringBuilder.AppendLine(status.LogMessage + " " + status.LogFilePath);
					this.ScrollToBottom(SuccessedTextBox, this.SuccessedStringBuilder);
					this.SucceedFiles += 1;
					break;
				default:
					this.ErrorStringBuilder.AppendLine("Upload failed. " + status.LogFilePath);
					this.ErrorStringBuilder.AppendLine(status.LogMessage);
					this.ErrorStringBuilder.AppendLine();
					this.ScrollToBottom(FailedTextBox, this.ErrorStringBuilder);
					this.FailedFiles += 1;
					break;
			}
			
			this.UpdateSummaryTextBox(true);
		}
		
		/// <summary>
		/// Replaces the whole text and then moves the caret to the end so the newest entry is
		/// visible, so each update costs time in proportion to the log's length.
		/// </summary>
		private void ScrollToBottom(TextBox textbox, System.Text.StringBuilder textStringBuilder)
		{
			textbox.Text = textStringBuilder.ToString();
			textbox.SelectionStart = textbox.Text.Length;
            
			textbox.ScrollToCaret();
		}
		
		/// <summary>
		/// Refreshing the buttons here lets the Start-to-Pause swap happen on the first file report
		/// instead of waiting for a status change.
		/// </summary>
		private void UploadFileProgressChanged(FileUploadProgress status)
		{
			this.FileProgressBar.Value = status.PercentCompleted;
			this.CurrentFileName.Text = status.Description;
			this.FilePercentageLabel.Text = status.PercentCompleted + "%";
			this.UpdateButtonState();
		}
		
		private void StartButton_Click(System.Object sender, System.EventArgs e)
		{
			this.StartOrClose();
		}
		
		/// <summary>
		/// The summary refreshes first. A terminated process closes the form, and any other state
		/// tries to start the upload.
		/// </summary>
		private void StartOrClose()
		{
			this.UpdateSummaryTextBox(true);
			if(this.UploadManager.Status.ProcessTerminated)
			{
				this.Close();
			}
			else
			{
				this.StartOrResumeUpload();
			}
		}
		
		
		/// <summary>
		/// A count of 0 gives "No Files Processed", 1 gives "One File  Processed" with two spaces
		/// because the prefix carries a trailing space, and 5 gives "5 Files Processed". Each line
		/// ends with two newlines.
		/// </summary>
		private string FileMessage(string suffix, int count)
		{
			string prefix;
			if(count == 0)
			{
				prefix = "No Files";
			}
			else if(count == 1)
			{
				prefix = "One File ";
			}
			else
			{
				prefix = count + " Files";
			}
			return prefix + " " + suffix + System.Environment.NewLine + System.Environment.NewLine;
		}
		
		/// <summary>
		/// An error message takes priority over everything else. If there is no error,
		/// running=false gives the welcome text and an Idle state asks the user to wait. Any other
		/// state appends its name to "Uploading to Server..." and lists the four counts.
		/// </summary>
		private void UpdateSummaryTextBox(bool running)
		{
			string newText;
			if(this.UploadManager.Status.HasError)
			{
				newText = System.Environment.NewLine + this.UploadManager.Status.ErrorMessage;
			} else {
				if(!running)
				{
					newText = System.Environment.NewLine + "Welcome to the Miravel Central Upload Manager." + System.Environment.NewLine + System.Environment.NewLine + "Please press the 'Start' button to begin the upload process.";
				} else {
					if(this.UploadManager.Status.State == ThreadTest.Common.ParallelProcessState.Idle)
					{
						newText = System.Environment.NewLine + "Welcome to the Miravel Central Upload Manager." + System.Environment.NewLine + System.Environment.NewLine + "Please wait while the manifest is processed.";
					} else {
						newText = System.Environment.NewLine + "Uploading to Server..." + this.UploadManager.Status.State.ToString() + System.Environment.NewLine + System.Environment.NewLine;
						newText += this.FileMessage("Processed", this.ProcessedFiles);
						newText += this.FileMessage("Uploaded", this.SucceedFiles);
						newText += this.FileMessage("Confirmed", this.ConfirmedFiles);
						newText += this.FileMessage("Failed", this.FailedFiles);
					}
				}
			}
			
			this.SummaryTextBox.Text = newText;
		}
		
		/// <summary>
		/// Invoke runs DisableButtonClick on the form's thread. After that, clicking Start ends the
		/// process with Environment.Exit(0) instead of calling StartOrClose.
		/// </summary>
		private void CloseApplication()
		{
			this.Invoke(new System.Windows.Forms.MethodInvoker(this.DisableButtonClick));
		}
		
		private void DisableButtonClick()
		{
			this.StartButton.Click -= this.StartButton_Click;
			this.StartButton.Click += this.CloseApp_Click;
			
		}
		
		private void CloseApp_Click(System.Object sender, System.EventArgs e)
		{
			System.Environment.Exit(0);
		}
		public void ReadNewConfig()
		{
            

            // Settings are read here, so the CheckedChanged handlers fire and save the same values
            // back.
            minimizedcheck.Checked = Properties.Settings.Default.Minimized;
			pausecheck.Checked = Properties.Settings.Default.Paused;
			closecheck.Checked = Properties.Settings.Default.Closed;
		
            // A saved Minimized setting minimizes the window; otherwise it gets a fixed size of
            // 700 by 510.
            if(Properties.Settings.Default.Minimized){
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
               
            }else{
                this.Width = 700;
                this.Height = 510;
            }
		}
		
		/// <summary>
		/// Each handler writes one setting and saves it at once, so the choice carries over to the
		/// next launch.
		/// </summary>
		private void pausecheck_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			BraroLio.Properties.Settings.Default.Paused = pausecheck.Checked;
		
			BraroLio.Properties.Settings.Default.Save();
		}
		
		private void minimizedcheck_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			BraroLio.Properties.Settings.Default.Minimized = minimizedcheck.Checked;
			BraroLio.Properties.Settings.Default.Save();
		
		}
		
		private void closecheck_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			BraroLio.Properties.Settings.Default.Closed = closecheck.Checked;
			BraroLio.Properties.Settings.Default.Save();
		
		}
		
		/// <summary>
		/// This repeats the sizing done in ReadNewConfig.
		/// </summary>
		private void Form1_Load(System.Object sender, System.EventArgs e)
		{
            //
            // If minimized is not set, size the window.
            //
			if(!BraroLio.Properties.Settings.Default.Minimized){
				this.Width = 700;
				this.Height = 510;
			}
            //
            // Start the upload process if pause is not set.
            //
			if(!BraroLio.Properties.Settings.Default.Paused){
				// When "Start Paused" is not saved, the upload starts without a click.
				StartOrClose();
			}
		}
        //
        // Pauses or resumes the upload process and updates the button text.
        //
		private void PauseResume_Click(System.Object sender, System.EventArgs e)
		{
			
			// Only the Paused and Running states act, and the button text switches to the opposite
			// action. Any other state is ignored.
			if(UploadManager.UploadingState == ThreadTest.Common.ParallelProcessState.Paused){
				UploadManager.Resume();
				PauseResume.Text = "Pause";
			}else if(UploadManager.UploadingState == ThreadTest.Common.ParallelProcessState.Running){
				UploadManager.Pause();
				PauseResume.Text = "Resume";
			}
			
		}
	}
}
