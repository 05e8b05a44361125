namespace ThreadTest.Common
{
	/// <summary>
	/// One state of a process, with the error that ended it if there was one. A change of state
	/// makes a new status, so a handler keeps the one that it was given.
	/// </summary>
	public class ParallelProcessStatus
	{
		public ParallelProcessStatus(ParallelProcessState state, string errorMessage)
		{
			this.State = state;
			this.ErrorMessage = errorMessage;
		}

		public ParallelProcessState State { get; private set; }

		public string ErrorMessage { get; private set; }

		public bool HasError {
			get { return this.ErrorMessage != null; }
		}

		public bool ProcessRunning {
			get { return this.State == ParallelProcessState.Running || this.State == ParallelProcessState.Paused; }
		}

		public bool ProcessTerminated {
			get { return this.State == ParallelProcessState.Completed; }
		}
	}
}
