namespace CaptureIe.InternetExplorer {

	// Browserのイベント登録とイベント発生の部分

	public partial class Browser {
		#region イベント登録

		/// <summary>
		/// アタッチしたブラウザと表示中のドキュメントにすべてのイベントを登録する
		/// </summary>
		private void SetAllEvents() {
			// The browser events are added before the document's, so they stay attached even if
			// the document cast below fails.
			m_browser.DocumentComplete += new SHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(browser_DocumentComplete);
			m_browser.BeforeNavigate2 += new SHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(browser_BeforeNavigate2);
			m_browser.OnQuit += new SHDocVw.DWebBrowserEvents2_OnQuitEventHandler(browser_OnQuit);

			// 表示中のドキュメントのイベント
			mshtml.HTMLDocumentEvents2_Event doc = m_browser.Document as mshtml.HTMLDocumentEvents2_Event;
			// Call only once a document is shown: with none, doc is null and this line throws
			// NullReferenceException. Handlers are added, never replaced, so a second call on the
			// same document registers each of them twice. They are bound to this document object
			// only, and a document loaded later gets none unless they are registered on it again.
			doc.onactivate += new mshtml.HTMLDocumentEvents2_onactivateEventHandler(Document_onactivate);
			doc.onafterupdate += new mshtml.HTMLDocumentEvents2_onafterupdateEventHandler(Document_onafterupdate);
			doc.onbeforeactivate += new mshtml.HTMLDocumentEvents2_onbeforeactivateEventHandler(Document_onbeforeactivate);
			doc.onbeforedeactivate += new mshtml.HTMLDocumentEvents2_onbeforedeactivateEventHandler(Document_onbeforedeactivate);
			doc.onbeforeeditfocus += new mshtml.HTMLDocumentEvents2_onbeforeeditfocusEventHandler(Document_onbeforeeditfocus);
			doc.onbeforeupdate += new mshtml.HTMLDocumentEvents2_onbeforeupdateEventHandler(Document_onbeforeupdate);
			doc.oncellchange += new mshtml.HTMLDocumentEvents2_oncellchangeEventHandler(Document_oncellchange);
			doc.onclick += new mshtml.HTMLDocumentEvents2_onclickEventHandler(Document_onclick);
			doc.oncontextmenu += new mshtml.HTMLDocumentEvents2_oncontextmenuEventHandler(Document_oncontextmenu);
			doc.oncontrolselect += new mshtml.HTMLDocumentEvents2_oncontrolselectEventHandler(Document_oncontrolselect);
			doc.ondataavailable += new mshtml.HTMLDocumentEvents2_ondataavailableEventHandler(Document_ondataavailable);
			doc.ondatasetchanged += new mshtml.HTMLDocumentEvents2_ondatasetchangedEventHandler(Document_ondatasetchanged);
			doc.ondatasetcomplete += new mshtml.HTMLDocumentEvents2_ondatasetcompleteEventHandler(Document_ondatasetcomplete);
			doc.ondblclick += new mshtml.HTMLDocumentEvents2_ondblclickEventHandler(Document_ondblclick);
			doc.ondeactivate += new mshtml.HTMLDocumentEvents2_ondeactivateEventHandler(Document_ondeactivate);
			doc.ondragstart += new mshtml.HTMLDocumentEvents2_ondragstartEventHandler(Document_ondragstart);
			doc.onerrorupdate += new mshtml.HTMLDocumentEvents2_onerrorupdateEventHandler(Document_onerrorupdate);
			doc.onfocusin += new mshtml.HTMLDocumentEvents2_onfocusinEventHandler(Document_onfocusin);
			doc.onfocusout += new mshtml.HTMLDocumentEvents2_onfocusoutEventHandler(Document_onfocusout);
			doc.onhelp += new mshtml.HTMLDocumentEvents2_onhelpEventHandler(Document_onhelp);
			doc.onkeydown += new mshtml.HTMLDocumentEvents2_onkeydownEventHandler(Document_onkeydown);
			doc.onkeypress += new mshtml.HTMLDocumentEvents2_onkeypressEventHandler(Document_onkeypress);
			doc.onkeyup += new mshtml.HTMLDocumentEvents2_onkeyupEventHandler(Document_onkeyup);
			doc.onmousedown += new mshtml.HTMLDocumentEvents2_onmousedownEventHandler(Document_onmousedown);
			doc.onmousemove += new mshtml.HTMLDocumentEvents2_onmousemoveEventHandler(Document_onmousemove);
			doc.onmouseout += new mshtml.HTMLDocumentEvents2_onmouseoutEventHandler(Document_onmouseout);
			doc.onmouseover += new mshtml.HTMLDocumentEvents2_onmouseoverEventHandler(Document_onmouseover);
			doc.onmouseup += new mshtml.HTMLDocumentEvents2_onmouseupEventHandler(Document_onmouseup);
			doc.onmousewheel += new mshtml.HTMLDocumentEvents2_onmousewheelEventHandler(Document_onmousewheel);
			doc.onpropertychange += new mshtml.HTMLDocumentEvents2_onpropertychangeEventHandler(Document_onpropertychange);
			doc.onreadystatechange += new mshtml.HTMLDocumentEvents2_onreadystatechangeEventHandler(Document_onreadystatechange);
			doc.onrowenter += new mshtml.HTMLDocumentEvents2_onrowenterEventHandler(Document_onrowenter);
			doc.onrowexit += new mshtml.HTMLDocumentEvents2_onrowexitEventHandler(Document_onrowexit);
			doc.onrowsdelete += new mshtml.HTMLDocumentEvents2_onrowsdeleteEventHandler(Document_onrowsdelete);
			doc.onrowsinserted += new mshtml.HTMLDocumentEvents2_onrowsinsertedEventHandler(Document_onrowsinserted);
			doc.onselectionchange += new mshtml.HTMLDocumentEvents2_onselectionchangeEventHandler(Document_onselectionchange);
			doc.onselectstart += new mshtml.HTMLDocumentEvents2_onselectstartEventHandler(Document_onselectstart);
			doc.onstop += new mshtml.HTMLDocumentEvents2_onstopEventHandler(Document_onstop);
		}

		#endregion

		#region イベントハンドラ

		protected virtual void OnDocumentComplete(ref object URL) {
			DocumentComplete(this, ref URL);
		}

		/// <summary>
		/// pDisp is dropped, so a frame's navigation reaches OnBeforeNavigate2 looking the same as
		/// the top page's.
		/// </summary>
		private void browser_BeforeNavigate2(object pDisp, ref object URL,
			ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers,
			ref bool Cancel) {
			// Every argument goes on by ref, so a URL or Cancel that a handler sets reaches the
			// browser. A true Cancel stops the navigation.
			OnBeforeNavigate2(ref URL, ref Flags, ref TargetFrameName, ref PostData, ref Headers, ref Cancel);
		}

		#endregion
	}
}
