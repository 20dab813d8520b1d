using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelneNor.Win.UI.Forms {
	/// <summary>
	/// Shows one splash window of type T on the thread that starts it (the UI thread) while the
	/// main window initialises. Status updates may come from any thread; with no splash showing
	/// they do nothing.
	/// </summary>
	public static class SplashUtility<T> where T : Form, new() {

		private static readonly object _Lock = new object();

		private static T _Splash;

		internal static void Show(string name, string version, Image image) {
			lock (_Lock) {
				if (_Splash != null) return;
				_Splash = new T();
			}
			ISplashScreen s = _Splash as ISplashScreen;
			if (s != null) s.SetApplication(name, version, image);
			_Splash.Show();
			_Splash.Update();
		}

		public static void SetStatusText(string text) {
			T splash;
			lock (_Lock) {
				splash = _Splash;
			}
			ISplashScreen s = splash as ISplashScreen;
			if (s == null) return;
			try {
				if (splash.IsDisposed || !splash.IsHandleCreated) return;
				if (splash.InvokeRequired) {
					splash.BeginInvoke(new Action(() => SetStatusText(text)));
					return;
				}
				s.SetStatusText(text);
				splash.Update();
			} catch (ObjectDisposedException) {
			} catch (InvalidOperationException) {
			}
		}

		internal static void Close() {
			T splash;
			lock (_Lock) {
				splash = _Splash;
				_Splash = null;
			}
			if (splash == null || splash.IsDisposed) return;
			if (splash.InvokeRequired) {
				splash.BeginInvoke(new Action(() => { splash.Close(); splash.Dispose(); }));
			} else {
				splash.Close();
				splash.Dispose();
			}
		}
	}
}
