using System;
using System.Threading;
using SelneNor.Common.Logging;

namespace SelneNor.Common.Threading {

	public delegate void ManagerInstanceHandler(ThreadManager manager);

	/// <summary>
	/// The work of one slot. It reports its end through manager.UpdateThreadIndex(index, success).
	/// </summary>
	public delegate void ThreadInstanceHandler(ThreadManager manager, int index, object[] args);

	/// <summary>
	/// Runs N workers on background threads and raises Completed once, after every slot has reported.
	/// Completed and Aborted are raised on the thread that causes them.
	/// </summary>
	public class ThreadManager {

		private readonly object _Lock = new object();
		private readonly int _Count;
		private bool[] _Reported;
		private bool[] _Success;
		private object[] _Data;
		private Thread[] _Threads;
		private int _Remaining;
		private bool _Aborted;
		private bool _CompletedRaised;

		public event ManagerInstanceHandler Completed;
		public event ManagerInstanceHandler Aborted;

		public ThreadManager(int threadCount) {
			if (threadCount < 1) throw new ArgumentOutOfRangeException("threadCount");
			_Count = threadCount;
			_Reported = new bool[threadCount];
			_Success = new bool[threadCount];
			_Data = new object[threadCount];
			_Threads = new Thread[threadCount];
			_Remaining = threadCount;
		}

		/// <summary>
		/// True while any slot has not yet reported and the run was not aborted.
		/// </summary>
		public bool IsRunning {
			get {
				lock (_Lock) {
					return !_Aborted && _Remaining > 0;
				}
			}
		}

		/// <summary>
		/// Starts the worker of slot index on a background thread. A worker that throws without
		/// reporting counts as a failed slot.
		/// </summary>
		public void BeginInvoke(ThreadManager manager, int index, object[] args, ThreadInstanceHandler thread) {
			if (manager == null) throw new ArgumentNullException("manager");
			if (thread == null) throw new ArgumentNullException("thread");
			if (index < 0 || index >= manager._Count) throw new ArgumentOutOfRangeException("index");
			Thread t = new Thread(() => {
				try {
					thread(manager, index, args);
				} catch (Exception ex) {
					Logger.WriteToLog(LogLevel.Error, "A worker thread failed.", ex);
					if (!manager.HasReported(index)) manager.UpdateThreadIndex(index, false);
				}
			});
			t.IsBackground = true;
			t.Name = "ThreadManager slot " + index;
			lock (manager._Lock) {
				if (manager._Threads != null) manager._Threads[index] = t;
			}
			t.Start();
		}

		/// <summary>
		/// A slot reports its end. The last report raises Completed, unless the run was aborted.
		/// A second report for the same slot is ignored.
		/// </summary>
		public void UpdateThreadIndex(int index, bool success) {
			bool raise = false;
			lock (_Lock) {
				if (index < 0 || index >= _Count || _Reported[index]) return;
				_Reported[index] = true;
				_Success[index] = success;
				_Remaining--;
				if (_Remaining == 0 && !_Aborted && !_CompletedRaised) {
					_CompletedRaised = true;
					raise = true;
				}
			}
			if (raise) {
				ManagerInstanceHandler handler = Completed;
				if (handler != null) handler(this);
			}
		}

		/// <summary>
		/// True when every slot reported success.
		/// </summary>
		public bool ThreadSuccess() {
			lock (_Lock) {
				if (_Aborted) return false;
				for (int i = 0; i < _Count; i++) {
					if (!_Reported[i] || !_Success[i]) return false;
				}
				return true;
			}
		}

		public void SetData(int index, object data) {
			lock (_Lock) {
				if (_Data == null || index < 0 || index >= _Count) return;
				_Data[index] = data;
			}
		}

		/// <summary>
		/// The slot's data; null for an empty or failed slot, or after Release.
		/// </summary>
		public object GetData(int index) {
			lock (_Lock) {
				if (_Data == null || index < 0 || index >= _Count) return null;
				if (_Reported[index] && !_Success[index]) return null;
				return _Data[index];
			}
		}

		/// <summary>
		/// True when the slot succeeded and holds data.
		/// </summary>
		public bool HasData(int index) {
			lock (_Lock) {
				if (_Data == null || index < 0 || index >= _Count) return false;
				return _Reported[index] && _Success[index] && _Data[index] != null;
			}
		}

		/// <summary>
		/// Cancels the run: Completed will not be raised and Aborted is raised once. Workers still
		/// running finish on their own; their results are ignored.
		/// </summary>
		public void Abort() {
			lock (_Lock) {
				if (_Aborted || _CompletedRaised) return;
				_Aborted = true;
			}
			ManagerInstanceHandler handler = Aborted;
			if (handler != null) handler(this);
		}

		/// <summary>
		/// Drops the data and thread references. Safe to call from a Completed handler.
		/// </summary>
		public void Release() {
			lock (_Lock) {
				_Data = null;
				_Threads = null;
			}
		}

		private bool HasReported(int index) {
			lock (_Lock) {
				return _Reported[index];
			}
		}
	}
}
