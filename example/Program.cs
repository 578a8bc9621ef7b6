using System;
using System.Windows.Forms;

namespace Example {
	/// <summary>
	/// Does IE's part for the band, which IE loads and which cannot run here: opens a stand-in IE
	/// window on the PNG named on the command line and shows the band as its toolbar.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main(string[] args) {
			SHDocVw.WebBrowserClass ie = new SHDocVw.WebBrowserClass();
			ie.Navigate(args[0]);

			CaptureIe.CaptureIe band = new CaptureIe.CaptureIe();
			band.SetSite(ie);
			band.Dock = DockStyle.Top;

			Form toolbar = new Form();
			toolbar.Text = ((mshtml.IHTMLDocument2)ie.Document).title;
			toolbar.ClientSize = band.Size;
			toolbar.Controls.Add(band);
			Application.Run(toolbar);
		}
	}
}
