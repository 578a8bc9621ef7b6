using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CaptureIe.Tests {
	/// <summary>
	/// The band's buttons, clicked in a stand-in IE window as IE hosts the band.
	/// </summary>
	public class BandTests : IDisposable {
		/// <summary>
		/// xUnit builds this class once per test, so each test has its own window and toolbar, and
		/// Dispose closes them.
		/// </summary>
		private SHDocVw.WebBrowserClass m_ie = new SHDocVw.WebBrowserClass();
		private Form m_toolbar = new Form();

		public BandTests() {
			m_ie.Navigate(Page.Make(1000, 1500));
			((mshtml.IHTMLDocument2)m_ie.Document).title = "a\\b/c:d*e?f\"g<h>i|j";
		}

		public void Dispose() {
			m_toolbar.Dispose();
			// Quit also removes the window from ShellWindows, so windows from earlier tests do not
			// stay listed.
			m_ie.Quit();
		}

		private void Click(string button) {
			global::CaptureIe.CaptureIe band = new global::CaptureIe.CaptureIe();
			band.SetSite(m_ie);
			m_toolbar.Controls.Add(band);
			m_toolbar.Show();
			((Button)band.Controls[button]).PerformClick();
		}

		[Fact]
		public void FileButtonSavesThePageOnTheDesktop() {
			string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			Directory.CreateDirectory(desktop);
			// Each of the nine characters in the title that are not allowed in file names becomes
			// a space. The saved name is a 14-digit stamp followed by this.
			const string name = "_a b c d e f g h i j.png";
			// Files from earlier runs are deleted first, whatever their stamp, so Assert.Single
			// sees only this run's file.
			foreach (string old in Directory.GetFiles(desktop, "*" + name)) {
				System.IO.File.Delete(old);
			}
			Click("buttonFile");
			string saved = Assert.Single(Directory.GetFiles(desktop, "*" + name));
			Assert.Matches(@"^\d{14}" + name + "$", Path.GetFileName(saved));
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(saved)) {
				Page.AssertCaptured(image, 997, 1497, 1500);
			}
			System.IO.File.Delete(saved);
		}

		[Fact]
		public void ClipboardButtonPutsThePageOnTheClipboard() {
			Click("buttonClipboard");
			// Mono's X11 clipboard keeps the image it offers in a field of its own.
			Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			object clipboard = x11.GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			object image = clipboard.GetType().GetField("image_source", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(clipboard);
			Page.AssertCaptured((System.Drawing.Image)image, 997, 1497, 1500);
		}

		[Fact]
		public void CaptureOfAShortPageIsPaddedToTheView() {
			SHDocVw.WebBrowserClass ie = new SHDocVw.WebBrowserClass();
			ie.Navigate(Page.Make(1000, 300));
			mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)ie.Document;
			global::CaptureIe.InternetExplorer.Browser browser = new global::CaptureIe.InternetExplorer.Browser();
			browser.m_hwnd = ie.HWND;
			System.Drawing.Bitmap capture = browser.Capture(ref doc);
			ie.Quit();
			Page.AssertCaptured(capture, 997, 597, 300);
		}

		[Fact]
		public void CapturesReleaseTheDcAndTheBitmapOfEachTile() {
			// The stand-in window system keeps each DC that GetDC gives until ReleaseDC.
			System.Collections.IDictionary dcs = (System.Collections.IDictionary)typeof(SHDocVw.WebBrowserClass).Assembly.GetType("Win32.WindowSystem").GetField("s_dcs", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			int open = dcs.Count;
			mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)m_ie.Document;
			global::CaptureIe.InternetExplorer.Browser browser = new global::CaptureIe.InternetExplorer.Browser();
			browser.m_hwnd = m_ie.HWND;
			// The DC count is checked on this single capture. The working set is measured only
			// after it, so what the first capture allocates falls outside the rise.
			browser.Capture(ref doc).Dispose();
			Assert.Equal(open, dcs.Count);
			// Each of the page's six tiles makes an 800 x 600 bitmap handle of almost 2 MB.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			long before = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
			for(int i = 0;i < 10;i++) {
				browser.Capture(ref doc).Dispose();
			}
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// Ten leaked captures would hold about 115 MB (10 × 6 tiles × almost 2 MB). The 40 MB
			// bound therefore still fails on a leak.
			Assert.InRange(System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 - before, long.MinValue, 40L << 20);
		}
	}
}
