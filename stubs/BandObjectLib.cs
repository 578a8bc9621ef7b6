// Stand-in for BandObjectLib, the library that lets a UserControl be loaded by Internet Explorer
// as a toolbar band. Only the members that CaptureIe uses, and SetSite, by which IE hands the band
// its browser.
using System;
using System.Windows.Forms;

namespace BandObjectLib {
	/// <summary>
	/// The kinds of band that a band object registers as.
	/// </summary>
	[Flags]
	public enum BandObjectStyle {
		Horizontal = 1,
		ExplorerToolbar = 2,
		TaskbarToolBar = 4
	}

	/// <summary>
	/// The band's name and style, read by IE when it registers the band.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class BandObjectAttribute : Attribute {
		public BandObjectAttribute(string name, BandObjectStyle style) {
			Name = name;
			Style = style;
		}

		public string Name;
		public BandObjectStyle Style;
		public string HelpText;
	}

	/// <summary>
	/// A toolbar band: a UserControl that IE hosts and hands its browser to.
	/// </summary>
	public class BandObject : UserControl {
		/// <summary>
		/// The browser window that hosts the band, as set by SetSite.
		/// </summary>
		public SHDocVw.WebBrowserClass Explorer;

		/// <summary>
		/// The band's title and its smallest size in the toolbar.
		/// </summary>
		public string Title;
		public System.Drawing.Size MinSize;

		/// <summary>
		/// IE calls this with its browser when it loads the band.
		/// </summary>
		public virtual void SetSite(object pUnkSite) {
			Explorer = (SHDocVw.WebBrowserClass)pUnkSite;
		}
	}
}
