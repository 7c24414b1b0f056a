using System;
using System.Threading;

namespace Ixledor.Library.Threading
{
	/// <summary>
	/// Holds the monitor of lockObject from its making to Dispose. The name only labels the lock.
	/// </summary>
	internal sealed class SmartLock : IDisposable
	{
		private readonly string name;
		private readonly object lockObject;
		public SmartLock(string name, object lockObject)
		{
			this.name = name;
			this.lockObject = lockObject;
			Monitor.Enter(lockObject);
		}
		public void Dispose()
		{
			Monitor.Exit(this.lockObject);
		}
	}
}
