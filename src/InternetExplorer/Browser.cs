using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using mshtml;

/// 
/// IEの制御
/// 
namespace CaptureIe.InternetExplorer {

	// CaptureIEフォームの処理とWEBブラウザに対する処理を完全に分けるために
	// ブラウザを操る部分とCaptureIEフォームを中継するクラスを作製する。

	public partial class Browser {
		#region メンバ変数
		/// <summary>
		/// Commands for GetWindow: GW_CHILD returns the first child window and GW_HWNDNEXT returns
		/// the next sibling.
		/// </summary>
		private const int GW_CHILD = 5;
		private const int GW_HWNDNEXT = 2;
		/// <summary>
		/// Top-level window whose children Capture(ref) searches for the page view. It must be set
		/// before that call, as FacadeBrowser does.
		/// </summary>
		public int m_hwnd = 0;
		//ドキュメント完了のイベントハンドラ
		public delegate void DocumentCompleteEventHandler(object sender, ref object URL);
		public event DocumentCompleteEventHandler DocumentComplete;
		//移動前のイベントハンドラ
		public delegate void BeforeNavigate2EventHandler(object sender,
			ref object URL, ref object Flags, ref object TargetFrameName,
			ref object PostData, ref object Headers, ref bool Cancel);
		public event BeforeNavigate2EventHandler BeforeNavigate2;
		//iexploreの終了イベントハンドラー
		public delegate void OnQuitEventHandler(object sender);
		public event OnQuitEventHandler OnQuit;
		// ブラウザ
		// Windows 2000,XPは「Interop.SHDocVw.dll」 Windows Vistaでは「Interop.SHDocVW.dll」
		private SHDocVw.WebBrowser m_browser = null;
		#endregion

		#region WindowsAPI
		/// 
		/// ウィンドウを取得
		/// 
		/// 親ハンドル
		/// 次ハンドル
		/// クラス名
		/// タイトル名
		/// ウィンドウID
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr next, string sClassName, IntPtr sWindowTitle);

		/// 
		/// 指定されたウィンドウの前後にあるウィンドウハンドルを取得
		/// 
		/// ハンドル
		/// ウィンドウハンドルを返却するか
		/// ウィンドウハンドル
		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
		private static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);

		/// Spyxx
		/// ウィンドウのクラス名を取得する
		/// 
		/// ハンドル
		/// クラス名
		/// クラス名の長さ
		[DllImport("user32.Dll")]
		private static extern void GetClassName(int h, StringBuilder s, int nMaxCount);

		/// 
		/// 指定されたウィンドウまたはウィンドウに関連付けられたデバイスへ、
		/// ウィンドウの表示エリア全体を描画する。
		/// 
		/// ハンドル
		/// 
		/// ビットマップフラグ
		/// 
		[DllImport("user32.dll")]
		private static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

		/// 
		/// BITマップデータを別の場所（それがメモリである場合アドレスは局限される）
		/// デバイスコンテキストから指定のデバイスコンテキストにコピーする
		/// 
		/// デスティネーション DeviceContextへのハンドル
		/// destinationrの矩形の左上隅のx-座標
		/// destinationrの矩形の左上隅のy-座標
		/// ターゲットデバイスコンテキストの幅
		/// ターゲットデバイスコンテキストの高さ
		/// ソースデバイスコンテキストへのハンドル
		/// ソースrectangleの矩形の左上隅のx-座標
		/// ソースrectangleの矩形の左上隅のy-座標
		/// ラスタ操作コード
		/// 
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(
			IntPtr hdcDest,
			int xDest,
			int yDest,
			int wDest,
			int hDest,
			IntPtr hdcSource,
			int xSrc,
			int ySrc,
			int RasterOp
		);

		/// 
		/// ウィンドウに割り当てられているデバイスコンテキストのハンドルを返す
		/// 
		/// ウィンドウのハンドル
		/// デバイスコンテキストのハンドル
		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr ptr);

		/// 
		/// GetDCで取得したデバイスコンテキストを解放する
		/// 
		/// ウィンドウのハンドル
		/// デバイスコンテキストのハンドル
		/// 解放できたら1
		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		/// 
		/// GDIオブジェクト（GetHbitmapで作成したビットマップ）を削除する
		/// 
		/// オブジェクトのハンドル
		/// 削除できたか
		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);
		#endregion

		#region メソッド

		/// 
		/// コンストラクタ
		/// 
		public Browser() {
		}

		/// 
		/// 現在アクティブになっているインターネットエクスプローラーにアタッチする
		/// 
		public void Attach() {
			// すべてのブラウザ（WindowsExplorer含む）を取得
			SHDocVw.ShellWindows shellWindows = new SHDocVw.ShellWindowsClass();
			// ShellWindows also lists Windows Explorer windows, so only those whose executable is
			// iexplore are kept. When several match, the last one enumerated wins.
			foreach (SHDocVw.WebBrowser browser in shellWindows) {
				// ブラウザのファイル名を取得
				string browserExe = System.IO.Path.GetFileNameWithoutExtension(browser.FullName).ToLower();
				// 「iexplore」をチェックする。
				if(browserExe.Equals("iexplore")) {
					m_browser = browser;
				}
			}
			// Throws when no IE window matched. Events are registered only after a successful
			// match.
			if(m_browser == null) {
				throw new Exception("Internet Explorerが起動されていません。");
			}
			// アタッチ出来たらイベントを登録する
			this.SetAllEvents();
		}

		/// 
		/// 現在のIEのメソッドをキャプチャして画像を返す
		/// 
		/// ビットマップデータ
		public Bitmap Capture() {
			// アタッチしたブラウザで表示中のドキュメントとウィンドウハンドルでキャプチャする
			mshtml.IHTMLDocument2 doc = m_browser.Document as mshtml.IHTMLDocument2;
			m_hwnd = m_browser.HWND;
			return Capture(ref doc);
		}

		/// 
		/// 現在のIEのメソッドをキャプチャして画像を返す
		/// 
		/// ビットマップデータ
		public Bitmap Capture(ref mshtml.IHTMLDocument2 myDoc) {
			// スクロールバーが存在するときに取得する余分なサイズ
			int heightDelta = 0;
			int widthDelta = 0;

			// スクロールバーが存在しない時に取得する余分なサイズ
			int heightDeltaScroll = 0;
			int widthDeltaScroll = 0;

			// 計算
			heightDelta -= heightDeltaScroll;
			widthDelta -= widthDeltaScroll;

			// すべてのスクロールバーが表示される
			myDoc.body.setAttribute("scroll", "yes", 0);
			// ページイメージの幅と高さ
			int scrollHeight = (int)myDoc.body.getAttribute("scrollHeight", 0);
			// Values come back through getAttribute and are cast straight to int. scrollHeight and
			// scrollWidth cover the whole page, while clientHeight and clientWidth cover the
			// visible area.
			int scrollWidth = (int)myDoc.body.getAttribute("scrollWidth", 0);
			// ページを表示する画面の大きさ
			int clientHeight = (int)myDoc.body.getAttribute("clientHeight", 0);
			int clientWidth = (int)myDoc.body.getAttribute("clientWidth", 0);

			// clientWidthなので縦スクロールバー分減らされないようにするには
			// 場合によって縦スクロールバー分を補填する必要あり
			if(scrollHeight < clientHeight) { // 改ページ無し
				// A page shorter than the view is padded to the view height, so the canvas can
				// hold one full viewport tile.
				scrollHeight = clientHeight;    // 横スクロールバー分も出力するならここにwidthDelta足す
			}

			// キャプチャに使うビットマップ
			Bitmap view = new Bitmap(clientWidth, clientHeight, PixelFormat.Format32bppPArgb);

			// その他に使うビットマップ
			Bitmap work = new Bitmap(
				scrollWidth + widthDelta,
				scrollHeight + heightDelta - heightDeltaScroll,
				PixelFormat.Format32bppPArgb
			);

			// 画像キャプチャしてビットマップに書き込むためのエンジンを作る
			Graphics gWork = Graphics.FromImage(work);

			Graphics gScreen = null;
			IntPtr sDC;
			//ウィンドウハンドル取得
			Image image = null;

			int pageCount = 0;
			int offsetLeft = 0;
			int offsetTop = 0;
			int height = 0;

			// SpyXXで探発見した子のウィンドウ
			IntPtr hwndChild = GetWindow(new IntPtr(m_hwnd), GW_CHILD);

			// 文字列入れるための文字列制作
			StringBuilder sb = new StringBuilder(256);

			// 終端になるまで検索を行う
			while(hwndChild.ToInt32() != 0) {
				// 子ウィンドウのハンドル
				GetClassName(hwndChild.ToInt32(), sb, 256);

				// Shell DocObject Viewのクラス名があるか
				if(sb.ToString().IndexOf("Shell DocObject View", 0) > -1) {
					// 該当したハンドルでクラスが「Internet Explorer_Server」を検索する
					hwndChild = FindWindowEx(hwndChild, IntPtr.Zero, "Internet Explorer_Server", IntPtr.Zero);
					// hwndChild now holds the Internet Explorer_Server window inside Shell
					// DocObject View, and its DC is the source of every tile. If no such child is
					// found, the walk ends with a zero handle.
					break;
				} else {
					// そうでなければ次のハンドルを取得する
					hwndChild = GetWindow(hwndChild, GW_HWNDNEXT);
				}
			}
			// This pass scrolls down the page once to count the tiles. Steps are clientHeight - 5,
			// so neighbouring tiles overlap by 5 px, and tile n ends at (clientHeight - 5) * n +
			// clientHeight: another is taken while the last one ends above the page's end.
			// Example: clientHeight 600 and scrollHeight 1500 give scrollTop 0, 595 and 1190,
			// leaving pageCount at 3; scrollHeight 1200 gives the same three.
			while((clientHeight - 5) * pageCount + 5 < scrollHeight) {
				myDoc.body.setAttribute("scrollTop", (clientHeight - 5) * pageCount, 0);
				pageCount += 1;
			}
			// pageCount becomes the index of the last tile, which is 2 in that example.
			pageCount -= 1;
			// Columns overlap and are counted in the same way, with steps of clientWidth - 5.
			for(int w = 0;(clientWidth - 5) * w + 5 < scrollWidth;w++) {
				myDoc.body.setAttribute("scrollLeft", (clientWidth - 5) * w, 0);
				// The position is read back rather than computed, because the browser clamps
				// scrolling at the page end. Example: scrollWidth 1000 and clientWidth 800 ask for
				// 795 but get 200, and the tile is placed at 200.
				offsetLeft = (int)myDoc.body.getAttribute("scrollLeft", 0);
				// Tiles are taken from bottom to top, so each overlap is painted last by the upper
				// tile. Each column ends scrolled to the top.
				for(int h = pageCount;h >= 0;--h) {
					gScreen = Graphics.FromImage(view);

					IntPtr dc = gScreen.GetHdc();

					myDoc.body.setAttribute("scrollTop", (clientHeight - 5) * h, 0);

					// Actual scrollTop after clamping, so the last tile can land above
					// (clientHeight - 5) * h.
					offsetTop = (int)myDoc.body.getAttribute("scrollTop", 0);

					sDC = GetDC(hwndChild);

					// Copies the visible client area of the page window into view at its origin.
					BitBlt(dc, 0, 0, clientWidth, clientHeight, sDC, 0, 0, (int)CopyPixelOperation.SourceCopy);
					ReleaseDC(hwndChild, sDC);
					gScreen.ReleaseHdc(dc);
					gScreen.Flush();
					// FromHbitmap makes a separate bitmap from the handle, so the next BitBlt into
					// view leaves this image unchanged, and the handle can be deleted at once.
					IntPtr hBitmap = view.GetHbitmap();
					image = System.Drawing.Image.FromHbitmap(hBitmap);
					DeleteObject(hBitmap);
					// Drawing at -3,-3 onto a canvas 3 px smaller drops the top 3 rows and the
					// left 3 columns. An 800 x 600 view gives a 797 x 597 tile. The 5 px step
					// overlap still covers those lost edges: tile 0 spans rows 0 to 596 and tile 1
					// starts at 595.
					Bitmap bmp = new Bitmap(
										clientWidth - 3,
										clientHeight - 3,
										PixelFormat.Format32bppPArgb);
					Graphics gBMP = Graphics.FromImage(bmp);
					gBMP.DrawImage(image, -3, -3);
					// Each tile is placed at the real scroll offset, so page position (offsetLeft
					// + 3, offsetTop + 3) lands at (offsetLeft, offsetTop). The whole image
					// therefore sits 3 px up and to the left of the page.
					gWork.DrawImage(bmp, offsetLeft, offsetTop);
					gBMP.Dispose();
					bmp.Dispose();
					image.Dispose();
					gScreen.Dispose();
				}
			}

			// The target is 3 px smaller in each direction, so drawing work at full size clips its
			// last 3 rows and columns. A 1000 x 1500 page gives a 997 x 1497 image.
			int width = scrollWidth + widthDelta;
			height = scrollHeight + heightDelta;

			// 最終的な画像ファイルを作る
			Bitmap target = new Bitmap(
								width - 3,
								height - 3,
								PixelFormat.Format32bppPArgb);

			Graphics gTarget = Graphics.FromImage(target);

			gTarget.DrawImage(
				work,
				0,
				0,
				width,
				height );

			//装置の解放
			gScreen.Dispose();
			gWork.Dispose();
			gTarget.Dispose();
			view.Dispose();
			work.Dispose();
			// target is returned undisposed, and the caller owns it.
			return target;
		}

		#endregion

		#region イベントハンドラ

		private void browser_DocumentComplete(object sender, ref object URL) {
			OnDocumentComplete(ref URL);
		}

		protected virtual void OnBeforeNavigate2(ref object URL,
			ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers,
			ref bool Cancel) {
			// The same refs are passed on, so a handler that sets Cancel or changes URL changes
			// the values the caller sees.
			BeforeNavigate2(this, ref URL, ref Flags, ref TargetFrameName, ref PostData,
				ref Headers, ref Cancel);
		}

		private void browser_OnQuit() {
			OnOnQuit();
		}

		protected virtual void OnOnQuit() {
			// Raised with this instance as sender. FacadeBrowser uses it to end its wait loop.
			OnQuit(this);
		}

		/// 
		/// When the user activates an ActiveX control in the document.
		/// ドキュメント内のActiveXコントロールをユーザーが起動したときに発生します。
		/// 
		/// Event query interface
		private void Document_onactivate(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// After a data-bound object updates its associated data source object.
		/// デ ータ・バインド・オブジェクトが関連するデータ・ソース・オブジェクトを更新した後に発生します。
		/// 
		/// Event query interface
		private void Document_onafterupdate(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Before the user activates an ActiveX control in the document.
		/// ドキュメント内のActiveXコントロールをユーザーが起動する前に発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onbeforeactivate(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Fires immediately before the activeElement is changed from the current object to another object in the parent document.
		/// 現在のオブジェクトから親文書内の別のオブジェクトにactiveElementが変更される直前に発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onbeforedeactivate(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Before an element is made the active element.
		/// 要素がアクティブな要素になる前に発生します。
		/// 
		/// Event query interface
		private void Document_onbeforeeditfocus(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Before updating data in the data source object.
		/// データ・ソース・オブジェクト内のデータを更新する前に発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onbeforeupdate(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Fires when data changes in the data source object.
		/// データ・ソース・オブジェクト内でデータが変更されたときに発生します。
		/// 
		/// Event query interface
		private void Document_oncellchange(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user clicks the left mouse button.
		/// ユーザーがマウスの左ボタンをクリックしたときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onclick(mshtml.IHTMLEventObj pEvtObj) {
			// Only writes to the console; returning true lets the click go on as usual.
			System.Console.WriteLine("Document_onclick");
			return true;
		}

		/// 
		/// The user clicks the right mouse button in the client area, opening the context menu.
		/// ユーザーが、クライアント領域で右マウスボタンをクリックし、コンテキスト・メニューを開いたときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_oncontextmenu(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Before the user selects a control range.
		/// ユーザーがコントロール範囲を選択する前に発生します。 
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_oncontrolselect(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Fires periodically as data arrives from data source objects that asynchronously transmit their data.
		/// データを非同期的に送信するデータ・ソース・オブジェクトからデータが到着した時点で定期的に発生します。
		/// 
		/// Event query interface
		private void Document_ondataavailable(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires to indicate that the data set has changed in the data source and all associated data-bound objects should re-render any dependent data.
		/// データ・ソースでデータ・セットが変更されたこと、および関連するデータ・バインド・オブジェクトがデータに依存する表示エリアを再描画すべきであることを示すために発生します。
		/// 
		/// Event query interface
		private void Document_ondatasetchanged(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires to indicate that all data is available from the data source object.
		/// データ・ソース・オブジェクトからすべてのデータが使用可能であることを示すために発生します。
		/// 
		/// Event query interface
		private void Document_ondatasetcomplete(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user double-clicks the left mouse button.
		/// ユーザーがマウスの左ボタンをダブルクリックしたときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_ondblclick(mshtml.IHTMLEventObj pEvtObj) {
			System.Console.WriteLine("Document_ondblclick");
			return true;
		}

		/// 
		/// Fires when the activeElement is changed from the current object to another object in the parent document.
		/// activeElementが現在のオブジェクトから親文書内の別のオブジェクトに変更されたときに発生します。
		/// 
		/// Event query interface
		private void Document_ondeactivate(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// A selection is beginning that will result in a block selection, such as clicking and dragging over the selection.
		/// 選択範囲をクリックしてドラッグするなどの方法で、ブロック選択が生じる選択動作を開始したときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_ondragstart(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Before updating data from the data source object.
		/// データ・ソース・オブジェクトからデータを更新する前に発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onerrorupdate(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Fires when the window receives focus from the top-level window.
		/// ウィンドウがトップレベル・ウィンドウからフォーカスを受け取ったときに発生します。
		/// 
		/// Event query interface
		private void Document_onfocusin(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires when the window loses focus.
		/// ウィンドウがフォーカスを失ったときに発生します。
		/// 
		/// Event query interface
		private void Document_onfocusout(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user presses the F1 key while the browser is the active window.
		/// ブラウザがアクティブ・ウィンドウである場合に、ユーザーがF1キーを押したときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onhelp(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// The user presses a key.
		/// ユーザーがキーを押したときに発生します。
		/// 
		/// Event query interface
		private void Document_onkeydown(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user presses and releases an alphanumeric key.
		/// ユーザーが英数字キーを押し、続いて離したときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onkeypress(mshtml.IHTMLEventObj pEvtObj) {
			System.Console.WriteLine("Document_onkeypress");
			return true;
		}

		/// 
		/// The user releases a key.
		/// ユーザーがキーを離したときに発生します。
		/// 
		/// Event query interface
		private void Document_onkeyup(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user depresses the left mouse button while the pointer is over the document.
		/// ポインタが文書上にある状態で、ユーザーがマウスの左ボタンを押したときに発生します。
		/// 
		/// Event query interface
		private void Document_onmousedown(mshtml.IHTMLEventObj pEvtObj) {
			System.Console.WriteLine("Document_onmousedown");
		}

		/// 
		/// The user moves the pointer.
		/// ユーザーがポインタを移動したときに発生します。
		/// 
		/// Event query interface
		private void Document_onmousemove(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user moves the pointer away from an object.
		/// ユーザーがオブジェクトからポインタを移動したときに発生します。
		/// 
		/// Event query interface
		private void Document_onmouseout(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user moves the mouse pointer away from an object.
		/// ユーザーがマウスポインタを移動し、別のオブジェクトのテキストやイメージ上にマウスポインタを置くときに発生します。
		/// 
		/// Event query interface
		private void Document_onmouseover(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The user releases the left mouse button while the pointer is over the document.
		/// ポインタが文書上にある状態で、ユーザーがマウスの左ボタンを解放したときに発生します。
		/// 
		/// Event query interface
		private void Document_onmouseup(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The wheel button is rotated.
		/// ホイール・ボタンを回転したときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onmousewheel(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// A property has changed.
		/// プロパティが変更された時に発生します。
		/// 
		/// Event query interface
		private void Document_onpropertychange(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// The object has changed its ReadyState property.
		/// ReadyStateプロパティが変更されたときに発生します。
		/// 
		/// Event query interface
		private void Document_onreadystatechange(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires for the current row as the user moves through a data set.
		/// ユーザーがデータ・セット内を移動するとき、カレント行に対して発生します。
		/// 
		/// Event query interface
		private void Document_onrowenter(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Before the current row changes.
		/// カレント行が変更される前に発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onrowexit(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Fires when a row is deleted from a recordset.
		/// レコードセットから行が削除されたときに発生します。
		/// 
		/// Event query interface
		private void Document_onrowsdelete(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires when a row is inserted into a recordset.
		/// レコードセットに行が挿入されたときに発生します。
		/// 
		/// Event query interface
		private void Document_onrowsinserted(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// When the selection state of the document changes.
		/// ドキュメントの選択状態が変更されたときに発生します。
		/// 
		/// Event query interface
		private void Document_onselectionchange(mshtml.IHTMLEventObj pEvtObj) {
		}

		/// 
		/// Fires when the current selection changes from none or empty to a block selection.
		/// カレント選択が、未選択または空選択からブロック選択に変更されたときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onselectstart(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		/// 
		/// Cancels the current navigation and selects the stop button in the browser's Standard Buttons toolbar.
		/// 現在のナビゲーションを中止し、ブラウザの「標準ボタン」ツールバーの「中止」ボタンを選択したときに発生します。
		/// 
		/// Event query interface
		/// Return true to continue with normal processing.
		/// Return false to cancel bubbling, return value, and default actions for this event
		private bool Document_onstop(mshtml.IHTMLEventObj pEvtObj) {
			return true;
		}

		#endregion
	}
}
