namespace HeroFTP
{
	/// <summary>
	/// How much of the file being sent has gone; Description is the file's name.
	/// </summary>
	public class FileUploadProgress
	{
		public int PercentCompleted { get; set; }
		public string Description { get; set; }
	}
}
