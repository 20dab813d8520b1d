/*
 * Exercises shared library pieces: ThreadManager's per-slot results and its Completed and Aborted
 * events, Converter.GetEnum parsing, and ConnectionInfoManager lookup by name. The thread tests
 * start workers with BeginInvoke and wait on a ManualResetEvent that the event handler sets. Only
 * after that wait do they inspect the manager, so every result check runs after the event has
 * fired.
 */
using System;
using System.Threading;
using SelneNor.Common;
using SelneNor.Common.Threading;
using Xunit;

namespace SelneNor.Win.TransferAutomation.Tests {
	public class CommonTests {

		[Fact]
		public void ThreadManagerRaisesCompletedOnceAfterAllSlotsAndReportsAFailedSlot() {
			// Three slots, and the test expects Completed only after all three have called
			// UpdateThreadIndex.
			ThreadManager manager = new ThreadManager(3);
			int completedCount = 0;
			int reportedBeforeCompleted = -1;
			int reported = 0;
			ManualResetEvent done = new ManualResetEvent(false);
			// The handler records the reported count at the moment Completed fires. A value of 3
			// shows slots 0, 1 and 2 had all stored their data and reported before the event ran.
			manager.Completed += m => {
				reportedBeforeCompleted = Volatile.Read(ref reported);
				Interlocked.Increment(ref completedCount);
				done.Set();
			};
			// Each worker sleeps 50 ms times its index (0, 50 and 100 ms), so the slots finish in
			// order. Slot 1 passes false as its success flag.
			ThreadInstanceHandler worker = (m, index, args) => {
				Thread.Sleep(50 * index);
				m.SetData(index, "slot" + index);
				Interlocked.Increment(ref reported);
				m.UpdateThreadIndex(index, (bool)args[0]);
			};
			manager.BeginInvoke(manager, 0, new object[] { true }, worker);
			manager.BeginInvoke(manager, 1, new object[] { false }, worker);
			manager.BeginInvoke(manager, 2, new object[] { true }, worker);

			Assert.True(done.WaitOne(5000));
			// The extra wait gives a second, unwanted Completed time to arrive before the count is
			// checked.
			Thread.Sleep(100);
			Assert.Equal(1, completedCount);
			Assert.Equal(3, reportedBeforeCompleted);
			Assert.False(manager.IsRunning);
			// One failed slot (index 1) makes the whole run count as unsuccessful.
			Assert.False(manager.ThreadSuccess());
			Assert.True(manager.HasData(0));
			// Slot 1 called SetData before reporting failure, yet HasData is expected false. Data
			// set by a slot that reports failure is therefore not kept.
			Assert.False(manager.HasData(1));
			Assert.Null(manager.GetData(1));
			Assert.Equal("slot2", manager.GetData(2));
		}

		[Fact]
		public void ThreadManagerSucceedsWhenEverySlotSucceedsAndAWorkerThatThrowsFails() {
			ThreadManager ok = new ThreadManager(2);
			ManualResetEvent okDone = new ManualResetEvent(false);
			ok.Completed += m => okDone.Set();
			ok.BeginInvoke(manager: ok, index: 0, args: null, thread: (m, i, a) => m.UpdateThreadIndex(i, true));
			ok.BeginInvoke(manager: ok, index: 1, args: null, thread: (m, i, a) => m.UpdateThreadIndex(i, true));
			Assert.True(okDone.WaitOne(5000));
			Assert.True(ok.ThreadSuccess());

			ThreadManager failing = new ThreadManager(1);
			ManualResetEvent failDone = new ManualResetEvent(false);
			failing.Completed += m => failDone.Set();
			// This worker throws and never calls UpdateThreadIndex. Completed is still expected to
			// fire, and the run counts as failed.
			failing.BeginInvoke(failing, 0, null, (m, i, a) => { throw new InvalidOperationException("boom"); });
			Assert.True(failDone.WaitOne(5000));
			Assert.False(failing.ThreadSuccess());
		}

		[Fact]
		public void ThreadManagerAbortSuppressesCompleted() {
			ThreadManager manager = new ThreadManager(1);
			bool completed = false, aborted = false;
			manager.Completed += m => completed = true;
			manager.Aborted += m => aborted = true;
			ManualResetEvent go = new ManualResetEvent(false);
			ManualResetEvent finished = new ManualResetEvent(false);
			// The worker blocks on go until Abort has been called, so the abort lands while the
			// slot is still running.
			manager.BeginInvoke(manager, 0, null, (m, i, a) => { go.WaitOne(5000); m.UpdateThreadIndex(i, true); finished.Set(); });
			Assert.True(manager.IsRunning);
			// After Abort, the slot's later report must raise no Completed, and Aborted must have
			// fired by the time the worker signals finished.
			manager.Abort();
			go.Set();
			Assert.True(finished.WaitOne(5000));
			Assert.True(aborted);
			Assert.False(completed);
			Assert.False(manager.IsRunning);
		}

		[Fact]
		public void GetEnumHonoursIgnoreCase() {
			Assert.Equal(DayOfWeek.Monday, Converter.GetEnum<DayOfWeek>("Monday", false));
			Assert.Equal(DayOfWeek.Monday, Converter.GetEnum<DayOfWeek>("monday", true));
			// A lower-case name without ignoreCase does not parse. GetEnum then returns the type's
			// default (Sunday) instead of throwing.
			Assert.Equal(default(DayOfWeek), Converter.GetEnum<DayOfWeek>("monday", false));
			// A numeric string maps by value, so 5 gives Friday.
			Assert.Equal(DayOfWeek.Friday, Converter.GetEnum<DayOfWeek>("5", false));
			Assert.Equal(default(DayOfWeek), Converter.GetEnum<DayOfWeek>("", true));
		}

		[Fact]
		public void AddConnectionReadsTheConfiguredFolderAndFailsForAnUnknownName() {
			ConnectionInfoManager manager = new ConnectionInfoManager();
			// An unknown name throws both when it is added and when it is looked up.
			Assert.ThrowsAny<Exception>(() => manager.AddConnection("NoSuchConnection", true, true));
			Assert.ThrowsAny<Exception>(() => manager.GetConnectionInfo("NoSuchConnection"));

			// The text of the RestrictedNames value is the key, so GetConnectionInfo("SelneNor")
			// finds what AddConnection registered. Its DataFolder must be an absolute path that
			// already exists.
			manager.AddConnection(RestrictedNames.SelneNor.ToString(), true, true);
			ConnectionInfo info = manager.GetConnectionInfo("SelneNor");
			Assert.True(System.IO.Path.IsPathRooted(info.DataFolder));
			Assert.True(System.IO.Directory.Exists(info.DataFolder));
		}
	}
}
