/*
 * Idle until started, Running and Paused alternate, Completed ends it.
 */
namespace ThreadTest.Common
{
	public enum ParallelProcessState
	{
		Idle,
		Running,
		Paused,
		Completed
	}
}
