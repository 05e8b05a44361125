/*
 * Entry point: with fewer than three arguments it prints the usage line and returns 1; otherwise
 * it shows the upload form for the manifest, user and password, and returns 0 once it closes.
 */
using System;
using System.Windows.Forms;

namespace BraroLio
{
	public static class Program
	{
		/// <summary>
		/// Started as BraroLio.exe MANIFEST USERNAME PASSWORD.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			if(args.Length < 3)
			{
				Console.Error.WriteLine("Usage: BraroLio.exe MANIFEST USERNAME PASSWORD");
				return 1;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1(args[0], args[1], args[2], true));
			return 0;
		}
	}
}
