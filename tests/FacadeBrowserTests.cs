using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaptureIe.InternetExplorer;
using Xunit;

namespace CaptureIe.Tests {
	/// <summary>
	/// Attach-and-capture and automatic capture, as a caller uses FacadeBrowser with IE running.
	/// </summary>
	public class FacadeBrowserTests : IDisposable {
		/// <summary>
		/// xUnit makes a new instance per test, so each test writes into its own empty folder,
		/// which Dispose removes with its files.
		/// </summary>
		private string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public FacadeBrowserTests() {
			Directory.CreateDirectory(m_dir);
		}

		public void Dispose() {
			Directory.Delete(m_dir, true);
		}

		private static SHDocVw.WebBrowserClass OpenIe(int width, int height) {
			SHDocVw.WebBrowserClass ie = new SHDocVw.WebBrowserClass();
			ie.Navigate(Page.Make(width, height));
			return ie;
		}

		private static byte[] Head(string path) {
			byte[] head = new byte[2];
			using (FileStream file = System.IO.File.OpenRead(path)) {
				file.Read(head, 0, 2);
			}
			return head;
		}

		[Fact]
		public void CaptureAndSaveWritesTheNextNumberedFile() {
			// 00012 is the largest all-digit name and cap99 is not all digits, so the capture must
			// land in 00013.png.
			System.IO.File.WriteAllText(Path.Combine(m_dir, "00012.png"), "");
			System.IO.File.WriteAllText(Path.Combine(m_dir, "cap99.png"), "");
			SHDocVw.WebBrowserClass ie = OpenIe(1000, 1500);
			new FacadeBrowser().CaptureAndSave(m_dir, "png");
			ie.Quit();
			using (Image image = Image.FromFile(Path.Combine(m_dir, "00013.png"))) {
				// The capture is the page shifted by 3 pixels and 3 smaller on each axis.
				Page.AssertCaptured(image, 997, 1497, 1500);
			}
		}

		[Fact]
		public void CaptureAndSaveTakesTheFormatFromTheExtension() {
			SHDocVw.WebBrowserClass ie = OpenIe(900, 700);
			FacadeBrowser browser = new FacadeBrowser();
			browser.CaptureAndSave(m_dir, "jpg");
			// An unknown extension still names the file but is saved as a bitmap, hence the BM
			// header.
			browser.CaptureAndSave(m_dir, "xyz");
			ie.Quit();
			Assert.Equal(new byte[] { 0xFF, 0xD8 }, Head(Path.Combine(m_dir, "00001.jpg")));
			Assert.Equal(new byte[] { (byte)'B', (byte)'M' }, Head(Path.Combine(m_dir, "00002.xyz")));
		}

		[Fact]
		public void AttachNeedsAnIeWindow() {
			Exception e = Assert.ThrowsAny<Exception>(() => new FacadeBrowser().CaptureAndSave(m_dir, "png"));
			Assert.Equal("Internet Explorerが起動されていません。", e.Message);
			// An Explorer window does not count as IE.
			SHDocVw.WebBrowserClass explorer = new SHDocVw.WebBrowserClass("explorer.exe");
			e = Assert.ThrowsAny<Exception>(() => new FacadeBrowser().CaptureAndSave(m_dir, "png"));
			Assert.Equal("Internet Explorerが起動されていません。", e.Message);
			explorer.Quit();
		}

		[Fact]
		public void CaptureAndSaveAutoCapturesEachNavigationUntilIeQuits() {
			SHDocVw.WebBrowserClass ie = OpenIe(1000, 1500);
			string[] pages = { Page.Make(820, 900), Page.Make(1200, 640) };
			int step = 0;
			// A Forms timer ticks on this thread's message loop, so these navigations only happen
			// while CaptureAndSaveAuto pumps messages.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				if(step < pages.Length) {
					ie.Navigate(pages[step++]);
				} else {
					timer.Stop();
					ie.Quit();
				}
			};
			timer.Start();
			new FacadeBrowser().CaptureAndSaveAuto(m_dir, "png", "DocumentComplete BeforeNavigate2");

			// The old page before each navigation, the new page after it.
			Size[] expected = { new Size(997, 1497), new Size(817, 897), new Size(817, 897), new Size(1197, 637) };
			Assert.Equal(expected.Length, Directory.GetFiles(m_dir).Length);
			for(int i = 0;i < expected.Length;i++) {
				using (Image image = Image.FromFile(Path.Combine(m_dir, string.Format("{0:00000}.png", i + 1)))) {
					Assert.Equal(expected[i], image.Size);
				}
			}
		}
	}
}
