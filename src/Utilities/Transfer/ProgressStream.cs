/*
 * Wraps a transfer stream to count bytes, report progress, wait while paused and stop on
 * cancellation. Only Read and Write are instrumented; every other member passes straight to the
 * inner stream, which this wrapper owns and disposes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Wraps a stream that is read or written by a transfer: counts the bytes, reports progress at
	/// most every 200 ms, waits while the run is paused and stops with OperationCanceledException
	/// once the token is cancelled.
	/// </summary>
	internal class ProgressStream : Stream {
		private readonly Stream _Inner;
		private readonly Action<long> _Progress;
		private readonly Action _BeforeIo;
		private readonly CancellationToken _Token;
		private readonly Stopwatch _Clock = Stopwatch.StartNew();
		private long _Done;
		private long _LastReport = -1;

		public ProgressStream(Stream inner, Action<long> progress, Action beforeIo, CancellationToken token) {
			_Inner = inner;
			_Progress = progress;
			_BeforeIo = beforeIo;
			_Token = token;
		}

		public long BytesDone { get { return _Done; } }

		/// <summary>
		/// The token is checked both before and after beforeIo, because that callback can block
		/// while the run is paused and cancellation may arrive during the wait.
		/// </summary>
		private void Before() {
			_Token.ThrowIfCancellationRequested();
			_BeforeIo?.Invoke();
			_Token.ThrowIfCancellationRequested();
		}

		private void After(int count) {
			_Done += count;
			// The first call reports at once, and later ones only once 200 ms have passed. E.g.
			// calls at 0, 50 and 210 ms report at 0 and 210. The final count may go unreported, so
			// callers raise their own completion.
			if (_Progress != null && (_LastReport < 0 || _Clock.ElapsedMilliseconds - _LastReport >= 200)) {
				_LastReport = _Clock.ElapsedMilliseconds;
				_Progress(_Done);
			}
		}

		public override int Read(byte[] buffer, int offset, int count) {
			Before();
			int read = _Inner.Read(buffer, offset, count);
			After(read);
			return read;
		}

		public override void Write(byte[] buffer, int offset, int count) {
			Before();
			_Inner.Write(buffer, offset, count);
			After(count);
		}

		public override bool CanRead { get { return _Inner.CanRead; } }
		public override bool CanSeek { get { return _Inner.CanSeek; } }
		public override bool CanWrite { get { return _Inner.CanWrite; } }
		public override long Length { get { return _Inner.Length; } }
		public override long Position { get { return _Inner.Position; } set { _Inner.Position = value; } }
		public override void Flush() { _Inner.Flush(); }
		public override long Seek(long offset, SeekOrigin origin) { return _Inner.Seek(offset, origin); }
		public override void SetLength(long value) { _Inner.SetLength(value); }

		protected override void Dispose(bool disposing) {
			if (disposing) { _Inner.Dispose(); }
			base.Dispose(disposing);
		}
	}
}
