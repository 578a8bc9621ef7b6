// Stand-in for mshtml, Internet Explorer's document object model. A renderer is not rebuilt: the
// page is a picture, and the document answers for it as IE answers for a page (the body's scroll and
// client sizes, its scroll position). The 38 document events are declared for Browser to register
// on; nothing here raises them, as there is no user input.
using System.Drawing;
using System.IO;

namespace mshtml {
	/// <summary>
	/// The event object handed to a document event's handler.
	/// </summary>
	public interface IHTMLEventObj {
	}

	/// <summary>
	/// An element of the page: here only the body.
	/// </summary>
	public interface IHTMLElement {
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		object getAttribute(string strAttributeName, int lFlags);
	}

	/// <summary>
	/// The page shown in a browser.
	/// </summary>
	public interface IHTMLDocument2 {
		string title { get; set; }
		IHTMLElement body { get; }
	}
	public delegate void HTMLDocumentEvents2_onactivateEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onafterupdateEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onbeforeactivateEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onbeforedeactivateEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onbeforeeditfocusEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onbeforeupdateEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_oncellchangeEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onclickEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_oncontextmenuEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_oncontrolselectEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_ondataavailableEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_ondatasetchangedEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_ondatasetcompleteEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_ondeactivateEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_ondragstartEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onerrorupdateEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onfocusinEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onfocusoutEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onhelpEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onkeydownEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onkeypressEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onkeyupEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onmousedownEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onmousemoveEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onmouseoutEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onmouseoverEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onmouseupEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onmousewheelEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onpropertychangeEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onreadystatechangeEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onrowenterEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onrowexitEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onrowsdeleteEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onrowsinsertedEventHandler(IHTMLEventObj pEvtObj);
	public delegate void HTMLDocumentEvents2_onselectionchangeEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onselectstartEventHandler(IHTMLEventObj pEvtObj);
	public delegate bool HTMLDocumentEvents2_onstopEventHandler(IHTMLEventObj pEvtObj);

	/// <summary>
	/// The document's events.
	/// </summary>
	public interface HTMLDocumentEvents2_Event {
		event HTMLDocumentEvents2_onactivateEventHandler onactivate;
		event HTMLDocumentEvents2_onafterupdateEventHandler onafterupdate;
		event HTMLDocumentEvents2_onbeforeactivateEventHandler onbeforeactivate;
		event HTMLDocumentEvents2_onbeforedeactivateEventHandler onbeforedeactivate;
		event HTMLDocumentEvents2_onbeforeeditfocusEventHandler onbeforeeditfocus;
		event HTMLDocumentEvents2_onbeforeupdateEventHandler onbeforeupdate;
		event HTMLDocumentEvents2_oncellchangeEventHandler oncellchange;
		event HTMLDocumentEvents2_onclickEventHandler onclick;
		event HTMLDocumentEvents2_oncontextmenuEventHandler oncontextmenu;
		event HTMLDocumentEvents2_oncontrolselectEventHandler oncontrolselect;
		event HTMLDocumentEvents2_ondataavailableEventHandler ondataavailable;
		event HTMLDocumentEvents2_ondatasetchangedEventHandler ondatasetchanged;
		event HTMLDocumentEvents2_ondatasetcompleteEventHandler ondatasetcomplete;
		event HTMLDocumentEvents2_ondblclickEventHandler ondblclick;
		event HTMLDocumentEvents2_ondeactivateEventHandler ondeactivate;
		event HTMLDocumentEvents2_ondragstartEventHandler ondragstart;
		event HTMLDocumentEvents2_onerrorupdateEventHandler onerrorupdate;
		event HTMLDocumentEvents2_onfocusinEventHandler onfocusin;
		event HTMLDocumentEvents2_onfocusoutEventHandler onfocusout;
		event HTMLDocumentEvents2_onhelpEventHandler onhelp;
		event HTMLDocumentEvents2_onkeydownEventHandler onkeydown;
		event HTMLDocumentEvents2_onkeypressEventHandler onkeypress;
		event HTMLDocumentEvents2_onkeyupEventHandler onkeyup;
		event HTMLDocumentEvents2_onmousedownEventHandler onmousedown;
		event HTMLDocumentEvents2_onmousemoveEventHandler onmousemove;
		event HTMLDocumentEvents2_onmouseoutEventHandler onmouseout;
		event HTMLDocumentEvents2_onmouseoverEventHandler onmouseover;
		event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
		event HTMLDocumentEvents2_onmousewheelEventHandler onmousewheel;
		event HTMLDocumentEvents2_onpropertychangeEventHandler onpropertychange;
		event HTMLDocumentEvents2_onreadystatechangeEventHandler onreadystatechange;
		event HTMLDocumentEvents2_onrowenterEventHandler onrowenter;
		event HTMLDocumentEvents2_onrowexitEventHandler onrowexit;
		event HTMLDocumentEvents2_onrowsdeleteEventHandler onrowsdelete;
		event HTMLDocumentEvents2_onrowsinsertedEventHandler onrowsinserted;
		event HTMLDocumentEvents2_onselectionchangeEventHandler onselectionchange;
		event HTMLDocumentEvents2_onselectstartEventHandler onselectstart;
		event HTMLDocumentEvents2_onstopEventHandler onstop;
	}

	/// <summary>
	/// The page: a picture, shown in a view of the browser's client size.
	/// </summary>
	public class HTMLDocument : IHTMLDocument2, HTMLDocumentEvents2_Event {
		private HTMLBody m_body;

		public HTMLDocument(string path, Size view) {
			Picture = new Bitmap(path);
			// IE titles a picture with its file's name.
			title = Path.GetFileName(path);
			m_body = new HTMLBody(Picture.Size, view);
		}

		internal Bitmap Picture;

		public string title { get; set; }
		public IHTMLElement body { get { return m_body; } }

#pragma warning disable 67
		public event HTMLDocumentEvents2_onactivateEventHandler onactivate;
		public event HTMLDocumentEvents2_onafterupdateEventHandler onafterupdate;
		public event HTMLDocumentEvents2_onbeforeactivateEventHandler onbeforeactivate;
		public event HTMLDocumentEvents2_onbeforedeactivateEventHandler onbeforedeactivate;
		public event HTMLDocumentEvents2_onbeforeeditfocusEventHandler onbeforeeditfocus;
		public event HTMLDocumentEvents2_onbeforeupdateEventHandler onbeforeupdate;
		public event HTMLDocumentEvents2_oncellchangeEventHandler oncellchange;
		public event HTMLDocumentEvents2_onclickEventHandler onclick;
		public event HTMLDocumentEvents2_oncontextmenuEventHandler oncontextmenu;
		public event HTMLDocumentEvents2_oncontrolselectEventHandler oncontrolselect;
		public event HTMLDocumentEvents2_ondataavailableEventHandler ondataavailable;
		public event HTMLDocumentEvents2_ondatasetchangedEventHandler ondatasetchanged;
		public event HTMLDocumentEvents2_ondatasetcompleteEventHandler ondatasetcomplete;
		public event HTMLDocumentEvents2_ondblclickEventHandler ondblclick;
		public event HTMLDocumentEvents2_ondeactivateEventHandler ondeactivate;
		public event HTMLDocumentEvents2_ondragstartEventHandler ondragstart;
		public event HTMLDocumentEvents2_onerrorupdateEventHandler onerrorupdate;
		public event HTMLDocumentEvents2_onfocusinEventHandler onfocusin;
		public event HTMLDocumentEvents2_onfocusoutEventHandler onfocusout;
		public event HTMLDocumentEvents2_onhelpEventHandler onhelp;
		public event HTMLDocumentEvents2_onkeydownEventHandler onkeydown;
		public event HTMLDocumentEvents2_onkeypressEventHandler onkeypress;
		public event HTMLDocumentEvents2_onkeyupEventHandler onkeyup;
		public event HTMLDocumentEvents2_onmousedownEventHandler onmousedown;
		public event HTMLDocumentEvents2_onmousemoveEventHandler onmousemove;
		public event HTMLDocumentEvents2_onmouseoutEventHandler onmouseout;
		public event HTMLDocumentEvents2_onmouseoverEventHandler onmouseover;
		public event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
		public event HTMLDocumentEvents2_onmousewheelEventHandler onmousewheel;
		public event HTMLDocumentEvents2_onpropertychangeEventHandler onpropertychange;
		public event HTMLDocumentEvents2_onreadystatechangeEventHandler onreadystatechange;
		public event HTMLDocumentEvents2_onrowenterEventHandler onrowenter;
		public event HTMLDocumentEvents2_onrowexitEventHandler onrowexit;
		public event HTMLDocumentEvents2_onrowsdeleteEventHandler onrowsdelete;
		public event HTMLDocumentEvents2_onrowsinsertedEventHandler onrowsinserted;
		public event HTMLDocumentEvents2_onselectionchangeEventHandler onselectionchange;
		public event HTMLDocumentEvents2_onselectstartEventHandler onselectstart;
		public event HTMLDocumentEvents2_onstopEventHandler onstop;
#pragma warning restore 67
	}

	/// <summary>
	/// The page's body: its sizes and scroll position, as boxed ints.
	/// </summary>
	internal class HTMLBody : IHTMLElement {
		private Size m_page;
		internal Size View;
		internal Point Scroll;

		public HTMLBody(Size page, Size view) {
			m_page = page;
			View = view;
		}

		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags) {
			// IE clamps the scroll position to 0 .. scroll size - client size. Other attributes,
			// such as "scroll", change nothing that a picture shows.
			if(strAttributeName == "scrollLeft") {
				Scroll.X = Clamp((int)AttributeValue, m_page.Width - View.Width);
			} else if(strAttributeName == "scrollTop") {
				Scroll.Y = Clamp((int)AttributeValue, m_page.Height - View.Height);
			}
		}

		public object getAttribute(string strAttributeName, int lFlags) {
			// lFlags is ignored and names match case-sensitively; IE's getAttribute matches
			// case-insensitively when lFlags is 0.
			switch(strAttributeName) {
				case "scrollWidth": return m_page.Width;
				case "scrollHeight": return m_page.Height;
				case "clientWidth": return View.Width;
				case "clientHeight": return View.Height;
				case "scrollLeft": return Scroll.X;
				case "scrollTop": return Scroll.Y;
			}
			return null;
		}

		private static int Clamp(int value, int max) {
			return System.Math.Max(0, System.Math.Min(value, max));
		}
	}
}
