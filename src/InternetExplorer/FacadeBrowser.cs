using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using CaptureIe.File;
using mshtml;

namespace CaptureIe.InternetExplorer {
	/// 
	/// IE制御の窓
	/// 
	public class FacadeBrowser {
		private Browser m_browser = new Browser();
		private string m_outputPath = null;
		private string m_imageFileExtension = null;
		private bool m_clipboardFlag = false;
		private bool m_exitFlag = false;

		/// 
		/// クリップボードに出力するかのフラグ値
		/// 
		public bool ClipbordFlag {
			get { return m_clipboardFlag; }
			set { m_clipboardFlag = value; }
		}


		public void CaptureAndSave(string outputPath, string imageFileExtension,ref mshtml.IHTMLDocument2 doc, int hwnd) {
			// Set before Capture, whose child window search starts from this handle.
			m_browser.m_hwnd = hwnd;

			// 現在表示中のページを画像にする
			Bitmap bmp = m_browser.Capture(ref doc);

			// In clipboard mode, outputPath and imageFileExtension are not used. SetDataObject
			// with true keeps the image on the clipboard after this process exits.
			if(m_clipboardFlag) {
				// クリップボードに出力
				System.Windows.Forms.Clipboard.SetDataObject(bmp, true);
			} else {
				// ファイルに出力
				SaveImage(bmp, outputPath, imageFileExtension, doc.title);
				bmp.Dispose();
			}
		}

		public void CaptureAndSave(string outputPath, string imageFileExtension) {
			m_browser.Attach();
			// 現在表示中のページを画像にする
			Bitmap bmp = m_browser.Capture();

			if(m_clipboardFlag) {
				// クリップボードに出力
				System.Windows.Forms.Clipboard.SetDataObject(bmp, true);
			} else {
				// ファイルに出力
				SaveImage(bmp, outputPath, imageFileExtension);
				bmp.Dispose();
			}

		}

		public void CaptureAndSaveAuto(string outputPath, string imageFileExtension, string captureTiming) {
			// 自動で撮り続けるのでイベントを登録する
			// 文字列は何かが入っていれば動的にバインドする

			if(captureTiming.IndexOf("DocumentComplete") >= 0) {
				// This is a substring match, so a value containing both names registers both
				// handlers.
				m_browser.DocumentComplete += new Browser.DocumentCompleteEventHandler(browser_DocumentComplete);
			}
			if(captureTiming.IndexOf("BeforeNavigate2") >= 0) {
				m_browser.BeforeNavigate2 += new Browser.BeforeNavigate2EventHandler(browser_BeforeNavigate2);
			}
			// IE終了時は必ずキャプチャーを終了するイベントをセット
			m_browser.OnQuit += new Browser.OnQuitEventHandler(browser_OnQuit);
			m_browser.Attach();

			m_outputPath = outputPath;
			m_imageFileExtension = imageFileExtension;

			// 完了までループ
			while(!m_exitFlag) {
				// DoEvents keeps the message queue served while this call blocks. The call returns
				// only after OnQuit sets m_exitFlag.
				System.Windows.Forms.Application.DoEvents();
				// CPU負荷小減のため0.1秒スリープする
				System.Threading.Thread.Sleep(100);
			}
		}

		/// 
		/// ドキュメントが読み込まれた時点でページ全体をキャプチャー
		/// 
		private void browser_DocumentComplete(object sender, ref object URL) {
			// 現在表示中のページを画像にする
			Bitmap bmp = m_browser.Capture();
			// ファイルに出力
			SaveImage(bmp, m_outputPath, m_imageFileExtension);
			bmp.Dispose();
		}

		/// 
		/// Exit IE
		/// 
		private void browser_OnQuit(object sender) {
			// The wait loop sees this within about 100 ms and returns.
			m_exitFlag = true;
		}

		/// 
		/// 画像を保存する
		/// 
		/// 
		/// 
		/// 
		private void SaveImage(Bitmap bmp, string outputPath, string imageFileExtension, string title) {

			// 現在時刻
			DateTime now = DateTime.Now;
			// 現在時刻を文字列に書き込む
			string fileName = now.ToString("yyyyMMddHHmmss");

			// 最後のスラッシュを除去
			outputPath = FileUtil.EraseLastSlash(outputPath);

			// イメージ形式指定
			ImageFormat formatFlg = ImageFormat.Bmp;

			// Any other extension keeps ImageFormat.Bmp, but the file still gets the extension it
			// was given.
			switch(imageFileExtension) {
				case "bmp":
					formatFlg = ImageFormat.Bmp;
					break;
				case "png":
					formatFlg = ImageFormat.Png;
					break;
				case "jpg":
					formatFlg = ImageFormat.Jpeg;
					break;
				case "gif":
					formatFlg = ImageFormat.Gif;
					break;
			}
			// Characters not allowed in Windows file names become spaces, so "A/B: C" gives "A B
			// C". The file name is the 14-digit timestamp, an underscore, then the title.
			title = System.Text.RegularExpressions.Regex.Replace(title, @"[\\/:*?""<>|]", " ");
			// ビットマップ出力
			bmp.Save(outputPath + System.IO.Path.DirectorySeparatorChar + fileName + "_" + title + "." + imageFileExtension, formatFlg);
		}

		/// 
		/// 画像を保存する
		/// 
		/// 
		/// 
		/// 
		private void SaveImage(Bitmap bmp, string outputPath, string imageFileExtension) {

			// キャプチャ出力フォルダのファイル名最大値取得
			int maxNumber = FileUtil.GetMaxNumberFileName(outputPath);

			// 最大値に1増やしてファイル名を書き換え、5桁のゼロ詰め10進数にする
			string fileName = String.Format("{0:00000}", maxNumber + 1);

			// イメージ形式指定
			ImageFormat formatFlg = ImageFormat.Bmp;

			// The name is one above the largest all-digit name present, so with 00012.png present
			// the file becomes 00013.png. Past 99999 the name grows beyond five digits.
			switch(imageFileExtension) {
				case "bmp":
					formatFlg = ImageFormat.Bmp;
					break;
				case "png":
					formatFlg = ImageFormat.Png;
					break;
				case "jpg":
					formatFlg = ImageFormat.Jpeg;
					break;
				case "gif":
					formatFlg = ImageFormat.Gif;
					break;
			}

			// ビットマップ出力
			bmp.Save(outputPath + System.IO.Path.DirectorySeparatorChar + fileName + "." + imageFileExtension, formatFlg);
		}


		/// 
		/// まだ読み込みを行っていないときに値の変更を行うイベントをセットする
		/// ドキュメントが読み込まれた時点でキャプチャしていては
		/// 新規ページ表示の時にキャプチャタイミングを失ってしまうため
		/// 
		private void browser_BeforeNavigate2(object sender, ref object URL,
			ref object Flags, ref object TargetFrameName,
			ref object PostData, ref object Headers, ref bool Cancel) {

			// 現在表示中のページを画像にする
			Bitmap bmp = m_browser.Capture();
			// ファイルに出力
			SaveImage(bmp, m_outputPath, m_imageFileExtension);
			bmp.Dispose();
		}
	}
}
