/*
 * Drives the upload form against the UploadServer fixture. The first test checks the start-up text
 * and that a ticked Start Paused keeps the upload Idle. The second checks that the three option
 * boxes persist through Settings from one form to the next. The third sends a manifest with a
 * missing file in the middle. Options are written and saved before a form is built, and the upload
 * test pumps the message loop while it waits so that work posted to this thread can run.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BraroLio.Properties;
using Xunit;

namespace BraroLio.Tests
{
	/// <summary>
	/// Shares the one UploadServer with HeroUploadTests, and the assembly turns off parallel runs,
	/// so the Settings changes here do not overlap other tests.
	/// </summary>
	[Collection("server")]
	public class Form1Tests
	{
		private readonly UploadServer _server;

		public Form1Tests(UploadServer server)
		{
			_server = server;
		}

		/// <summary>
		/// Searches nested controls too; indexing [0] throws when no control has that name, which
		/// fails the test.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Saved before a form is built, since the tests expect the form to show these values when
		/// it starts.
		/// </summary>
		private static void SetOptions(bool paused, bool minimized, bool closed)
		{
			Settings.Default.Paused = paused;
			Settings.Default.Minimized = minimized;
			Settings.Default.Closed = closed;
			Settings.Default.Save();
		}

		[Fact]
		public void StartsWithTheGivenManifestAndUser()
		{
			// Two arguments fall short of three, so Main returns 1 before any form is shown.
			Assert.NotEqual(0, Program.Main(new[] { "manifest.txt", UploadServer.User }));

			SetOptions(true, false, false);
			string manifest = _server.NewManifest(_server.NewFile(10));
			using(Form1 form = new Form1(manifest, UploadServer.User, UploadServer.Password, true))
			{
				form.Show();
				Application.DoEvents();

				Assert.Equal("Miravel Central 2011.1 Build 6", form.Text);
				Assert.Equal("Username: " + UploadServer.User, Find<Label>(form, "Pmid").Text);
				Assert.Equal(manifest, Find<Label>(form, "ManifestFilePath").Text);
				Assert.Contains("Welcome to the Miravel Central Upload Manager.", Find<TextBox>(form, "SummaryTextBox").Text);
				// "Start Paused" is ticked, so nothing starts by itself.
				Assert.Equal("Start", Find<Button>(form, "StartButton").Text);
				Assert.Equal(ThreadTest.Common.ParallelProcessState.Idle, form.UploadManager.UploadingState);
			}
		}

		[Fact]
		public void TheOptionsAreSavedAndShownAtTheNextStart()
		{
			SetOptions(false, false, false);
			// Both values are run, so a box that only ever shows true, or only false, cannot pass.
			foreach(bool ticked in new[] { true, false })
			{
				using(Form1 form = new Form1("manifest.txt", UploadServer.User, UploadServer.Password, true))
				{
					Find<CheckBox>(form, "pausecheck").Checked = ticked;
					Find<CheckBox>(form, "minimizedcheck").Checked = ticked;
					Find<CheckBox>(form, "closecheck").Checked = ticked;
				}
				// Reload drops values that were not saved, so the second form sees only what the
				// first one persisted.
				Settings.Default.Reload();
				using(Form1 form = new Form1("manifest.txt", UploadServer.User, UploadServer.Password, true))
				{
					Assert.Equal(ticked, Find<CheckBox>(form, "pausecheck").Checked);
					Assert.Equal(ticked, Find<CheckBox>(form, "minimizedcheck").Checked);
					Assert.Equal(ticked, Find<CheckBox>(form, "closecheck").Checked);
					// The minimized option is expected to set the window state at start.
					Assert.Equal(ticked, form.WindowState == FormWindowState.Minimized);
				}
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void UploadsTheManifestAndClosesWhenFinishedIfTicked(bool closeWhenFinished)
		{
			// 1500 KiB is more than one 1 MiB chunk, so the first file goes out in two writes, and
			// the missing path fails between two successes.
			string first = _server.NewFile(1500 * 1024);
			string second = _server.NewFile(2000);
			string manifest = _server.NewManifest(first, Path.Combine(_server.Files, "missing.bin"), second);
			SetOptions(false, false, closeWhenFinished);
			SynchronizationContext context = SynchronizationContext.Current;
			// Installed before the form is built, so that callbacks set on this thread capture it
			// and post here; DoEvents in the wait below runs them.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				Form1 form = new Form1(manifest, UploadServer.User, UploadServer.Password, true);
				form.Show();
				// Waits for either ending: the form disposing itself when closing is ticked, or
				// its button turning to Close.
				UploadServer.WaitUntil(() => form.IsDisposed || Find<Button>(form, "StartButton").Text == "Close", Application.DoEvents);

				Assert.Equal(closeWhenFinished, form.IsDisposed);
				Assert.Equal(2, form.SucceedFiles);
				// The missing file counts as one failure, and the files on either side of it still
				// count as sent.
				Assert.Equal(1, form.FailedFiles);
				Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes(_server.Received(first)));
				Assert.Equal(File.ReadAllBytes(second), File.ReadAllBytes(_server.Received(second)));
				if(!closeWhenFinished)
				{
					Assert.Contains("2 Files Uploaded", Find<TextBox>(form, "SummaryTextBox").Text);
					Assert.Contains("missing.bin", Find<TextBox>(form, "FailedTextBox").Text);
					Assert.Equal(100, Find<ProgressBar>(form, "ManifestProgressBar").Value);
					// Disposed only here, because with closing ticked the form has already
					// disposed itself.
					form.Dispose();
				}
			}
			finally
			{
				// Restores the caller's context, so later tests on this thread do not post to the
				// one built here.
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}
	}
}
