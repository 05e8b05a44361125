using System.Collections.Generic;
using System.IO;

namespace HeroFTP
{
	/// <summary>
	/// The files to send: a manifest is a text file with one local file path a line.
	/// </summary>
	public class UploadManifest
	{
		private readonly List<string> _records = new List<string>();
		public List<string> Records {
			get { return _records; }
		}

		public static UploadManifest Load(string path)
		{
			UploadManifest manifest = new UploadManifest();
			foreach(string line in File.ReadAllLines(path))
			{
				if(line.Trim().Length > 0)
				{
					manifest.Records.Add(line.Trim());
				}
			}
			return manifest;
		}
	}
}
