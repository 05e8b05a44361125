namespace HeroFTP
{
	/// <summary>
	/// Reported once a record of the manifest is done: the bytes done over the whole manifest and
	/// what became of that record's file.
	/// </summary>
	public class ManifestUploadProgress
	{
		public long BytesProcessed { get; set; }
		public long BytesToProcess { get; set; }
		public int PercentCompleted { get; set; }
		public LogMessageType MessageType { get; set; }
		public string LogMessage { get; set; }
		public string LogFilePath { get; set; }
	}
}
