// Stand-in for SHDocVw, Internet Explorer's browser objects. IE is not rebuilt: a stand-in window
// shows a picture as its page (see mshtml.cs), navigates with the events that IE raises, and is
// listed by ShellWindows while it is open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace SHDocVw {
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);
	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object pDisp, ref object URL,
		ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);
	public delegate void DWebBrowserEvents2_OnQuitEventHandler();

	/// <summary>
	/// A browser window, as Browser uses it.
	/// </summary>
	public interface WebBrowser {
		object Document { get; }
		int HWND { get; }
		string FullName { get; }
		event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		event DWebBrowserEvents2_OnQuitEventHandler OnQuit;
	}

	/// <summary>
	/// One stand-in IE window (or, opened as "explorer.exe", a Windows Explorer window).
	/// </summary>
	public class WebBrowserClass : WebBrowser {
		// The windows open now, in the order they opened.
		internal static List<WebBrowserClass> s_open = new List<WebBrowserClass>();

		public WebBrowserClass() : this("iexplore.exe") {
		}

		public WebBrowserClass(string exeName) {
			FullName = Path.Combine(Path.DirectorySeparatorChar + "Program Files", exeName);
			HWND = Win32.WindowSystem.Open(this);
			s_open.Add(this);
		}

		public object Document { get; private set; }
		public int HWND { get; private set; }
		public string FullName { get; private set; }

		/// <summary>
		/// The size of the page view, IE's client area.
		/// </summary>
		public Size ClientSize = new Size(800, 600);

		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
		public event DWebBrowserEvents2_OnQuitEventHandler OnQuit;

		/// <summary>
		/// Shows the PNG file at URL as the page. BeforeNavigate2 comes while the old page is still
		/// shown and may cancel; DocumentComplete comes once the new page is shown.
		/// </summary>
		public void Navigate(string URL) {
			object[] args = { this, URL, null, null, null, null, false };
			Raise(BeforeNavigate2, args);
			if((bool)args[6]) {
				return;
			}
			Document = new mshtml.HTMLDocument(URL, ClientSize);
			Raise(DocumentComplete, new object[] { this, URL });
		}

		/// <summary>
		/// Closes the window.
		/// </summary>
		public void Quit() {
			s_open.Remove(this);
			Win32.WindowSystem.Close(HWND);
			Raise(OnQuit, new object[0]);
		}

		// IE ignores a failure in an event sink: each handler is called, whatever the others do.
		private static void Raise(Delegate handlers, object[] args) {
			if(handlers == null) {
				return;
			}
			foreach (Delegate handler in handlers.GetInvocationList()) {
				try {
					handler.DynamicInvoke(args);
				} catch (Exception) {
				}
			}
		}
	}

	/// <summary>
	/// The shell's windows (IE and Explorer) that are open now.
	/// </summary>
	public interface ShellWindows : IEnumerable {
	}

	public class ShellWindowsClass : ShellWindows {
		public IEnumerator GetEnumerator() {
			return WebBrowserClass.s_open.ToArray().GetEnumerator();
		}
	}
}
