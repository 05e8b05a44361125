/*
 * Runs HeroUpload against the test server with no SynchronizationContext, so every report runs on
 * the worker and in order. RunToEnd collects the per-record reports and waits for the Completed
 * status, which Work sets only after UploadRecords has raised them all. The tests cover a manifest
 * sent twice, starts that fail before any record is tried, and a pause made from inside a file
 * progress report.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BraroLio.Properties;
using HeroFTP;
using ThreadTest.Common;
using Xunit;

namespace BraroLio.Tests
{
	[Collection("server")]
	public class HeroUploadTests
	{
		private readonly UploadServer _server;

		public HeroUploadTests(UploadServer server)
		{
			_server = server;
		}

		private static HeroUpload NewUpload(string manifest, string password)
		{
			// Without a SynchronizationContext the handlers run on the worker itself, in order.
			SynchronizationContext.SetSynchronizationContext(null);
			HeroUpload upload = new HeroUpload();
			upload.Username = UploadServer.User;
			upload.Password = password;
			upload.ManifestPath = manifest;
			upload.ReportProgress = true;
			return upload;
		}

		private static List<ManifestUploadProgress> RunToEnd(HeroUpload upload)
		{
			List<ManifestUploadProgress> reports = new List<ManifestUploadProgress>();
			// Set on the test thread with no context, so reports.Add runs on the worker; the list
			// is read only after Completed is seen.
			upload.ManifestProgressCallback.SetCallback(reports.Add);
			upload.Run();
			UploadServer.WaitUntil(() => upload.Status.ProcessTerminated);
			return reports;
		}

		[Fact]
		public void SendsTheManifestThenConfirmsWhatTheServerHolds()
		{
			// 1536 KiB is one and a half 1 MiB chunks, so Store writes twice, the second time half
			// a chunk.
			string big = _server.NewFile(1536 * 1024);
			string small = _server.NewFile(1000);
			// Listed through a symbolic link, the file is measured and sent by its target.
			string link = small + ".link";
			Process.Start("ln", "-s " + small + " " + link).WaitForExit();
			string missing = Path.Combine(_server.Files, "missing.bin");
			// The missing file sits between two others, so its failure must not stop the record
			// after it.
			string manifest = _server.NewManifest(big, missing, link);

			List<ManifestUploadProgress> reports = RunToEnd(NewUpload(manifest, UploadServer.Password));

			Assert.Equal(new[] { LogMessageType.Succeeded, LogMessageType.Failed, LogMessageType.Succeeded }, reports.Select(r => r.MessageType).ToArray());
			Assert.Equal(missing, reports[1].LogFilePath);
			Assert.Equal(File.ReadAllBytes(big), File.ReadAllBytes(_server.Received(big)));
			Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(_server.Received(link)));
			Assert.Equal(100, reports.Last().PercentCompleted);
			// 1,572,864 + 1000 = 1,573,864; the missing file adds nothing to either count, so the
			// last report is at exactly 100.
			Assert.Equal(1536 * 1024 + 1000, reports.Last().BytesProcessed);
			Assert.Equal(reports.Last().BytesToProcess, reports.Last().BytesProcessed);

			// A file of the same name but another length on the server is sent again.
			File.WriteAllBytes(_server.Received(link), new byte[10]);
			reports = RunToEnd(NewUpload(manifest, UploadServer.Password));

			// The big file now has the same length on the server, so RemoteSize matches and it is
			// confirmed without sending; the link's copy was cut to 10 bytes, so it is sent again.
			Assert.Equal(new[] { LogMessageType.Confirmed, LogMessageType.Failed, LogMessageType.Succeeded }, reports.Select(r => r.MessageType).ToArray());
			Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(_server.Received(link)));
		}

		[Theory]
		[InlineData(true, "wrong-password", null, "Wrong username or password")]
		[InlineData(false, UploadServer.Password, null, "Cannot read the manifest")]
		[InlineData(true, UploadServer.Password, "http://127.0.0.1:9/token", "Cannot reach the upload server")]
		public void AnUploadThatCannotStartEndsWithTheReason(bool manifestExists, string password, string tokenUrl, string reason)
		{
			string file = _server.NewFile(10);
			// A manifest path that was never written makes ReadManifest fail, and Login is then
			// never tried.
			string manifest = manifestExists ? _server.NewManifest(file) : file + ".none";
			string defaultUrl = Settings.Default.TokenUrl;
			// Restored in finally, so a failing case leaves later tests on the default address.
			Settings.Default["TokenUrl"] = tokenUrl ?? defaultUrl;
			try
			{
				HeroUpload upload = NewUpload(manifest, password);
				// No record report and no received file: each case fails before UploadRecords
				// runs.
				Assert.Empty(RunToEnd(upload));
				Assert.True(upload.Status.HasError);
				Assert.StartsWith(reason, upload.Status.ErrorMessage);
				Assert.False(File.Exists(_server.Received(file)));
			}
			finally
			{
				Settings.Default["TokenUrl"] = defaultUrl;
			}
		}

		[Fact]
		public void PauseHoldsTheUploadUntilResume()
		{
			// 4 MiB is four 1 MiB chunks, so file progress comes at 25, 50, 75 and 100.
			string file = _server.NewFile(4 * 1024 * 1024);
			HeroUpload upload = NewUpload(_server.NewManifest(file), UploadServer.Password);
			List<ParallelProcessState> states = new List<ParallelProcessState>();
			List<int> percents = new List<int>();
			upload.StatusCallback.SetCallback(status => states.Add(status.State));
			upload.FileProgressCallback.SetCallback(progress => {
				percents.Add(progress.PercentCompleted);
				// Pausing here, on the worker, makes Store block in WaitWhilePaused before it
				// writes the second chunk.
				upload.Pause();
			});
			upload.Run();

			UploadServer.WaitUntil(() => upload.UploadingState == ParallelProcessState.Paused);
			// Long enough for further chunks to be reported had the worker not stopped, before
			// checking that only 25 arrived.
			Thread.Sleep(500);
			Assert.Equal(new[] { 25 }, percents);
			Assert.Equal(ParallelProcessState.Paused, upload.UploadingState);

			// Swapped before Resume, so the later reports do not pause again.
			upload.FileProgressCallback.SetCallback(progress => percents.Add(progress.PercentCompleted));
			upload.Resume();
			UploadServer.WaitUntil(() => upload.Status.ProcessTerminated);

			Assert.Equal(new[] { 25, 50, 75, 100 }, percents);
			// Idle is never reported because ChangeState reports only changes: first Running after
			// login, then the pause, the resume and the end.
			Assert.Equal(new[] { ParallelProcessState.Running, ParallelProcessState.Paused, ParallelProcessState.Running, ParallelProcessState.Completed }, states.ToArray());
			Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(_server.Received(file)));
		}
	}
}
