// Stand-in for the Windows window and drawing calls (user32.dll, gdi32.dll) that Browser makes:
// the windows of each stand-in IE window and the page view's device context, drawn from the page
// picture. win32shim.c exports the calls and forwards them here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Win32 {
	/// <summary>
	/// A window: its class, its children in order, and for a page view the browser it shows.
	/// </summary>
	internal class Window {
		public Window(string className, Window parent, SHDocVw.WebBrowserClass browser) {
			ClassName = className;
			Parent = parent;
			Browser = browser;
			if(parent != null) {
				parent.Children.Add(this);
			}
		}

		public int Handle;
		public string ClassName;
		public Window Parent;
		public List<Window> Children = new List<Window>();
		public SHDocVw.WebBrowserClass Browser;
	}

	internal static class WindowSystem {
		private const int GW_HWNDNEXT = 2;
		private const int GW_CHILD = 5;

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr GetWindowCallback(IntPtr hWnd, int uCmd);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr FindWindowExCallback(IntPtr parent, IntPtr next, string className, IntPtr windowTitle);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int GetClassNameCallback(int hWnd, IntPtr className, int maxCount);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate IntPtr GetDCCallback(IntPtr hWnd);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ReleaseDCCallback(IntPtr hWnd, IntPtr hDC);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool BitBltCallback(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest,
			IntPtr hdcSource, int xSrc, int ySrc, int rasterOp);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate bool DeleteObjectCallback(IntPtr hObject);

		[DllImport("win32shim")]
		private static extern void win32shim_register(GetWindowCallback getWindow, FindWindowExCallback findWindowEx,
			GetClassNameCallback getClassName, GetDCCallback getDC, ReleaseDCCallback releaseDC, BitBltCallback bitBlt,
			DeleteObjectCallback deleteObject);

		// Under Mono an HBITMAP from Bitmap.GetHbitmap is a libgdiplus image of its own.
		[DllImport("gdiplus.dll")]
		private static extern int GdipDisposeImage(IntPtr image);

		// Held here so that the callbacks the shim keeps are never collected.
		private static GetWindowCallback s_getWindow = GetWindow;
		private static FindWindowExCallback s_findWindowEx = FindWindowEx;
		private static GetClassNameCallback s_getClassName = GetClassName;
		private static GetDCCallback s_getDC = GetDC;
		private static ReleaseDCCallback s_releaseDC = ReleaseDC;
		private static BitBltCallback s_bitBlt = BitBlt;
		private static DeleteObjectCallback s_deleteObject = DeleteObject;

		// Windows, and device contexts from GetDC until ReleaseDC, by handle.
		private static Dictionary<int, Window> s_windows = new Dictionary<int, Window>();
		private static Dictionary<int, Window> s_dcs = new Dictionary<int, Window>();
		private static int s_lastHandle = 0;

		static WindowSystem() {
			Register();
		}

		// A method of its own: Mono binds the shim when the calling method is compiled.
		private static void Register() {
			win32shim_register(s_getWindow, s_findWindowEx, s_getClassName, s_getDC, s_releaseDC, s_bitBlt, s_deleteObject);
		}

		/// <summary>
		/// Opens the windows of one IE window: the frame, its toolbar, and the page view inside
		/// "Shell DocObject View". Returns the frame's handle.
		/// </summary>
		public static int Open(SHDocVw.WebBrowserClass browser) {
			Window frame = Add(new Window("IEFrame", null, null));
			Add(new Window("ReBarWindow32", frame, null));
			Window docObjectView = Add(new Window("Shell DocObject View", frame, null));
			Add(new Window("Internet Explorer_Server", docObjectView, browser));
			return frame.Handle;
		}

		/// <summary>
		/// Closes a window and its children.
		/// </summary>
		public static void Close(int hwnd) {
			Window window = s_windows[hwnd];
			s_windows.Remove(hwnd);
			foreach (Window child in window.Children) {
				Close(child.Handle);
			}
		}

		private static Window Add(Window window) {
			window.Handle = ++s_lastHandle;
			s_windows[window.Handle] = window;
			return window;
		}

		private static Window Find(Dictionary<int, Window> handles, IntPtr handle) {
			Window window;
			handles.TryGetValue(handle.ToInt32(), out window);
			return window;
		}

		// No exception may leave a callback into native code: each one answers 0 on failure.

		private static IntPtr GetWindow(IntPtr hWnd, int uCmd) {
			try {
				Window window = Find(s_windows, hWnd);
				if(window == null) {
					return IntPtr.Zero;
				}
				List<Window> list = uCmd == GW_CHILD ? window.Children : null;
				int index = 0;
				if(uCmd == GW_HWNDNEXT && window.Parent != null) {
					list = window.Parent.Children;
					index = list.IndexOf(window) + 1;
				}
				return list != null && index < list.Count ? new IntPtr(list[index].Handle) : IntPtr.Zero;
			} catch (Exception) {
				return IntPtr.Zero;
			}
		}

		private static IntPtr FindWindowEx(IntPtr parent, IntPtr next, string className, IntPtr windowTitle) {
			try {
				Window window = Find(s_windows, parent);
				if(window == null) {
					return IntPtr.Zero;
				}
				int start = window.Children.IndexOf(Find(s_windows, next)) + 1;
				for(int i = start;i < window.Children.Count;i++) {
					if(window.Children[i].ClassName == className) {
						return new IntPtr(window.Children[i].Handle);
					}
				}
				return IntPtr.Zero;
			} catch (Exception) {
				return IntPtr.Zero;
			}
		}

		private static int GetClassName(int hWnd, IntPtr className, int maxCount) {
			try {
				Window window = Find(s_windows, new IntPtr(hWnd));
				if(window == null || maxCount <= 0) {
					return 0;
				}
				byte[] name = Encoding.UTF8.GetBytes(window.ClassName);
				int length = Math.Min(name.Length, maxCount - 1);
				Marshal.Copy(name, 0, className, length);
				Marshal.WriteByte(className, length, 0);
				return length;
			} catch (Exception) {
				return 0;
			}
		}

		private static IntPtr GetDC(IntPtr hWnd) {
			try {
				Window window = Find(s_windows, hWnd);
				if(window == null) {
					return IntPtr.Zero;
				}
				int dc = ++s_lastHandle;
				s_dcs[dc] = window;
				return new IntPtr(dc);
			} catch (Exception) {
				return IntPtr.Zero;
			}
		}

		private static int ReleaseDC(IntPtr hWnd, IntPtr hDC) {
			try {
				return s_dcs.Remove(hDC.ToInt32()) ? 1 : 0;
			} catch (Exception) {
				return 0;
			}
		}

		private static bool DeleteObject(IntPtr hObject) {
			try {
				return GdipDisposeImage(hObject) == 0;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// Copies what the page view shows at the body's scroll position, white past the page's
		/// end, into hdcDest, a DC that Graphics.GetHdc gave.
		/// </summary>
		private static bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest,
			IntPtr hdcSource, int xSrc, int ySrc, int rasterOp) {
			try {
				Window window = Find(s_dcs, hdcSource);
				mshtml.HTMLDocument document = window == null || window.Browser == null ? null : window.Browser.Document as mshtml.HTMLDocument;
				if(document == null || rasterOp != (int)CopyPixelOperation.SourceCopy) {
					return false;
				}
				mshtml.HTMLBody body = (mshtml.HTMLBody)document.body;
				using (Graphics g = Graphics.FromHdc(hdcDest)) {
					Rectangle shown = Rectangle.Intersect(new Rectangle(xSrc, ySrc, wDest, hDest), new Rectangle(Point.Empty, body.View));
					g.FillRectangle(Brushes.White, xDest + shown.X - xSrc, yDest + shown.Y - ySrc, shown.Width, shown.Height);
					shown.Offset(body.Scroll);
					Rectangle part = Rectangle.Intersect(shown, new Rectangle(Point.Empty, document.Picture.Size));
					if(part.Width > 0 && part.Height > 0) {
						Rectangle target = new Rectangle(xDest + part.X - body.Scroll.X - xSrc, yDest + part.Y - body.Scroll.Y - ySrc, part.Width, part.Height);
						g.DrawImage(document.Picture, target, part, GraphicsUnit.Pixel);
					}
				}
				return true;
			} catch (Exception) {
				return false;
			}
		}
	}
}
