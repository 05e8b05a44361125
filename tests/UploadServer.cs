using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraroLio.Tests
{
	/// <summary>
	/// Runs stubs/upload_server.py on a folder of the tests' own, for the account User / Password,
	/// and gives each test files of its own to send.
	/// </summary>
	public sealed class UploadServer : IDisposable
	{
		public const string User = "tester";
		public const string Password = "right-password";

		private readonly Process _process;

		public UploadServer()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while(!File.Exists(Path.Combine(root, "stubs", "upload_server.py")))
			{
				root = Path.GetDirectoryName(root);
			}
			this.Folder = NewFolder();
			this.Files = NewFolder();
			_process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
				string.Join(" ", Path.Combine(root, "stubs", "upload_server.py"), this.Folder, User, Password)) { UseShellExecute = false });
			WaitForPort(2121);
			WaitForPort(8021);
		}

		/// <summary>Where the server stores what it receives.</summary>
		public string Folder { get; private set; }

		/// <summary>Where the tests' local files are.</summary>
		public string Files { get; private set; }

		/// <summary>
		/// Writes a file of that many random bytes under a new name and returns its path.
		/// </summary>
		public string NewFile(int length)
		{
			byte[] data = new byte[length];
			new Random().NextBytes(data);
			string path = Path.Combine(this.Files, Guid.NewGuid().ToString("N") + ".bin");
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>
		/// A manifest of these paths, one a line, with blank lines between them.
		/// </summary>
		public string NewManifest(params string[] paths)
		{
			string path = Path.Combine(this.Files, Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(path, string.Join("\n\n", paths) + "\n");
			return path;
		}

		public string Received(string localPath)
		{
			return Path.Combine(this.Folder, Path.GetFileName(localPath));
		}

		public static void WaitUntil(Func<bool> done, Action pump = null)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while(!done())
			{
				Assert.True(DateTime.Now < end, "timed out");
				if(pump != null)
				{
					pump();
				}
				Thread.Sleep(10);
			}
		}

		private static string NewFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), "BraroLio.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		private void WaitForPort(int port)
		{
			WaitUntil(() => {
				Assert.False(_process.HasExited, "the stand-in server did not start");
				try
				{
					using(TcpClient client = new TcpClient("127.0.0.1", port))
					{
						return true;
					}
				}
				catch(SocketException)
				{
					return false;
				}
			});
		}

		public void Dispose()
		{
			_process.Kill();
			_process.WaitForExit();
		}
	}

	[CollectionDefinition("server")]
	public class ServerCollection : ICollectionFixture<UploadServer>
	{
	}
}
