using System;
using System.Threading;

namespace ThreadTest.Common
{
	/// <summary>
	/// Hands what a worker thread reports to one handler. The handler runs on the thread that set
	/// it when that thread has a SynchronizationContext (a form's thread), else on the worker.
	/// </summary>
	public class ParallelCallback<T>
	{
		private Action<T> _handler;
		private SynchronizationContext _context;

		public void SetCallback(Action<T> handler)
		{
			this._context = SynchronizationContext.Current;
			this._handler = handler;
		}

		public void Raise(T value)
		{
			Action<T> handler = this._handler;
			SynchronizationContext context = this._context;
			if(handler == null)
			{
				return;
			}
			if(context == null)
			{
				handler(value);
			}
			else
			{
				context.Post(state => handler((T)state), value);
			}
		}
	}
}
