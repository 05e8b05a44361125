using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using BraroLio;
using BraroLio.Properties;
using ThreadTest.Common;

namespace HeroFTP
{
	/// <summary>
	/// Sends every file of a manifest to the upload server on one background worker: it logs in
	/// over HTTP for a connection token, then stores each file over FTP with that token as its
	/// password.
	/// </summary>
	public class HeroUpload
	{
		private const int ChunkSize = 1024 * 1024;

		private readonly object _stateLock = new object();
		private ParallelProcessStatus _status = new ParallelProcessStatus(ParallelProcessState.Idle, null);
		private Thread _worker;
		private string _token;

		public HeroUpload()
		{
			this.UploadManifest = new UploadManifest();
			this.StatusCallback = new ParallelCallback<ParallelProcessStatus>();
			this.ManifestProgressCallback = new ParallelCallback<ManifestUploadProgress>();
			this.FileProgressCallback = new ParallelCallback<FileUploadProgress>();
		}

		public string Username { get; set; }
		public string Password { get; set; }
		public string ManifestPath { get; set; }
		public bool StandAlone { get; set; }
		public bool ReportProgress { get; set; }
		public UploadManifest UploadManifest { get; private set; }

		public ParallelCallback<ParallelProcessStatus> StatusCallback { get; private set; }
		public ParallelCallback<ManifestUploadProgress> ManifestProgressCallback { get; private set; }
		public ParallelCallback<FileUploadProgress> FileProgressCallback { get; private set; }

		public ParallelProcessStatus Status {
			get { lock(_stateLock) { return _status; } }
		}

		public ParallelProcessState UploadingState {
			get { return this.Status.State; }
		}

		/// <summary>
		/// Starts the worker and returns. An upload runs once: a second call does nothing.
		/// </summary>
		public void Run()
		{
			if(_worker != null)
			{
				return;
			}
			_worker = new Thread(this.Work);
			_worker.IsBackground = true;
			_worker.Start();
		}

		public void Pause()
		{
			this.ChangeState(ParallelProcessState.Running, ParallelProcessState.Paused, null);
		}

		public void Resume()
		{
			this.ChangeState(ParallelProcessState.Paused, ParallelProcessState.Running, null);
		}

		/// <summary>
		/// Moves from one state to the next and reports it; nothing happens when the process is
		/// not in the state "from" (null stands for any state).
		/// </summary>
		private void ChangeState(ParallelProcessState? from, ParallelProcessState to, string errorMessage)
		{
			lock(_stateLock)
			{
				if(from != null && _status.State != from)
				{
					return;
				}
				_status = new ParallelProcessStatus(to, errorMessage);
				Monitor.PulseAll(_stateLock);
				// Reported inside the lock so that the handlers hear the changes in their order.
				this.StatusCallback.Raise(_status);
			}
		}

		private void WaitWhilePaused()
		{
			lock(_stateLock)
			{
				while(_status.State == ParallelProcessState.Paused)
				{
					Monitor.Wait(_stateLock);
				}
			}
		}

		private void Work()
		{
			string error = this.ReadManifest() ?? this.Login();
			if(error == null)
			{
				this.ChangeState(ParallelProcessState.Idle, ParallelProcessState.Running, null);
				this.UploadRecords();
				this.WaitWhilePaused();
			}
			this.ChangeState(null, ParallelProcessState.Completed, error);
		}

		private string ReadManifest()
		{
			try
			{
				this.UploadManifest = UploadManifest.Load(this.ManifestPath);
				return null;
			}
			catch(Exception ex)
			{
				return "Cannot read the manifest " + this.ManifestPath + ". " + ex.Message;
			}
		}

		/// <summary>
		/// Asks the server for a connection token; returns the reason when there is none.
		/// </summary>
		private string Login()
		{
			NameValueCollection values = new NameValueCollection();
			values.Add("pmid", this.Username);
			values.Add("pswd", this.Password);
			ConnectionTokenResolver resolver = new ConnectionTokenResolver();
			resolver.Username = this.Username;
			resolver.Password = this.Password;
			resolver.ConnectTo = Settings.Default.TokenUrl;
			try
			{
				using(WebClient client = new WebClient())
				{
					byte[] answer = client.UploadValues(resolver.ConnectTo, "POST", values);
					if(resolver.Resolve(new MemoryStream(answer)))
					{
						return resolver.GetErrorMessage();
					}
				}
			}
			catch(WebException ex)
			{
				return "Cannot reach the upload server. " + ex.Message;
			}
			if(resolver.TokenPassFailCode != 0)
			{
				return resolver.Result;
			}
			_token = resolver.TokenString;
			return null;
		}

		private void UploadRecords()
		{
			long bytesToProcess = 0;
			foreach(string path in this.UploadManifest.Records)
			{
				try
				{
					bytesToProcess += FileLength(path);
				}
				catch(Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					// A file that can't be read fails in its turn and adds nothing here.
				}
			}
			long bytesProcessed = 0;
			int recordsProcessed = 0;
			foreach(string path in this.UploadManifest.Records)
			{
				this.WaitWhilePaused();
				ManifestUploadProgress progress = new ManifestUploadProgress();
				progress.LogFilePath = path;
				try
				{
					long length = FileLength(path);
					bytesProcessed += length;
					Uri target = new Uri(new Uri(Settings.Default.FtpUrl), Uri.EscapeDataString(Path.GetFileName(path)));
					if(this.RemoteSize(target) == length)
					{
						progress.MessageType = LogMessageType.Confirmed;
						progress.LogMessage = "Already on the server:";
					}
					else
					{
						this.Store(path, target, length);
						progress.MessageType = LogMessageType.Succeeded;
						progress.LogMessage = "Uploaded:";
					}
				}
				catch(Exception ex) when (ex is IOException || ex is WebException || ex is UnauthorizedAccessException)
				{
					progress.MessageType = LogMessageType.Failed;
					progress.LogMessage = ex.Message;
				}
				recordsProcessed += 1;
				progress.BytesProcessed = bytesProcessed;
				progress.BytesToProcess = bytesToProcess;
				// A manifest of empty or missing files counts its records instead of bytes.
				progress.PercentCompleted = (int)(bytesToProcess == 0
					? 100L * recordsProcessed / this.UploadManifest.Records.Count
					: 100L * bytesProcessed / bytesToProcess);
				this.ManifestProgressCallback.Raise(progress);
			}
		}

		/// <summary>
		/// The length of what reading the file gives. Mono's FileInfo gives a symbolic link's own
		/// length instead of its target's.
		/// </summary>
		private static long FileLength(string path)
		{
			using(FileStream file = File.OpenRead(path))
			{
				return file.Length;
			}
		}

		private FtpWebRequest CreateRequest(Uri target, string method)
		{
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(target);
			request.Method = method;
			request.Credentials = new NetworkCredential(this.Username, _token);
			return request;
		}

		/// <summary>
		/// The length of the file of that name on the server, or -1 when it holds none.
		/// </summary>
		private long RemoteSize(Uri target)
		{
			try
			{
				using(WebResponse response = this.CreateRequest(target, WebRequestMethods.Ftp.GetFileSize).GetResponse())
				{
					return response.ContentLength;
				}
			}
			catch(WebException)
			{
				return -1;
			}
		}

		private void Store(string path, Uri target, long length)
		{
			FtpWebRequest request = this.CreateRequest(target, WebRequestMethods.Ftp.UploadFile);
			using(FileStream file = File.OpenRead(path))
			using(Stream upload = request.GetRequestStream())
			{
				byte[] buffer = new byte[ChunkSize];
				long sent = 0;
				int read;
				while((read = file.Read(buffer, 0, buffer.Length)) > 0)
				{
					this.WaitWhilePaused();
					upload.Write(buffer, 0, read);
					sent += read;
					if(this.ReportProgress)
					{
						FileUploadProgress progress = new FileUploadProgress();
						progress.PercentCompleted = (int)(100 * sent / length);
						progress.Description = Path.GetFileName(path);
						this.FileProgressCallback.Raise(progress);
					}
				}
			}
			request.GetResponse().Close();
		}
	}
}
