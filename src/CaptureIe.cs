using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BandObjectLib;
using System.Resources;
using CaptureIe.InternetExplorer;
using CaptureIe.File;
using System.Runtime.InteropServices;

namespace CaptureIe
{
	/// 
	/// Summary description for CaptureIe.
	/// 
	[Guid("b9df75a3-4f5f-484c-aa85-2c87b4544088"), 
	BandObject("キャプチャ君", BandObjectStyle.Horizontal | BandObjectStyle.ExplorerToolbar | BandObjectStyle.TaskbarToolBar,
		HelpText = "キャプチャ君")]
	public class CaptureIe : BandObjectLib.BandObject
	{   
		private System.Windows.Forms.Button buttonClipboard;
		private System.Windows.Forms.Button buttonFile;
   
		/// 
		/// Required designer variable.
		/// 
		private System.ComponentModel.Container components = null;

		public CaptureIe()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}
   
		/// 
		/// Clean up any resources being used.
		/// 
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}   

		#region Component Designer generated code
		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CaptureIe));
			this.buttonClipboard = new System.Windows.Forms.Button();
			this.buttonFile = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonClipboard
			// 
			this.buttonClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.buttonClipboard.BackColor = System.Drawing.SystemColors.Control;
			this.buttonClipboard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonClipboard.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonClipboard.Image = ((System.Drawing.Image)(resources.GetObject("buttonClipboard.Image")));
			this.buttonClipboard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonClipboard.Location = new System.Drawing.Point(0, 0);
			this.buttonClipboard.Name = "buttonClipboard";
			this.buttonClipboard.Size = new System.Drawing.Size(88, 24);
			this.buttonClipboard.TabIndex = 1;
			this.buttonClipboard.Text = "クリップボード";
			this.buttonClipboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonClipboard.Click += new System.EventHandler(this.buttonClipboard_Click);
			// 
			// buttonFile
			// 
			this.buttonFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.buttonFile.BackColor = System.Drawing.SystemColors.Control;
			this.buttonFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonFile.Image")));
			this.buttonFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonFile.Location = new System.Drawing.Point(88, 0);
			this.buttonFile.Name = "buttonFile";
			this.buttonFile.Size = new System.Drawing.Size(64, 24);
			this.buttonFile.TabIndex = 2;
			this.buttonFile.Text = "ファイル";
			this.buttonFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
			// 
			// CaptureIe
			// 
			this.Controls.Add(this.buttonFile);
			this.Controls.Add(this.buttonClipboard);
			this.MinSize = new System.Drawing.Size(152, 24);
			this.Name = "CaptureIe";
			this.Size = new System.Drawing.Size(152, 24);
			this.Title = "キャプチャ君";
			this.ResumeLayout(false);

		}
		#endregion

		/// 
		/// 現在開いているブラウザ情報を取得してクリップボードにキャプチャ
		/// 
		/// 
		/// 
		private void buttonClipboard_Click(object sender, System.EventArgs e) {
			// The document shown in Explorer and its HWND are passed on for capture. The as cast
			// yields null when the document is not an IHTMLDocument2.
			mshtml.IHTMLDocument2 doc = Explorer.Document as mshtml.IHTMLDocument2;

			// A new FacadeBrowser is made on each click, so no flag or path carries over between
			// clicks.
			FacadeBrowser browser = new FacadeBrowser();
			// The desktop path and "png" are passed but are only used when saving to a file.
			browser.ClipbordFlag = true;
			browser.CaptureAndSave(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
														"png", ref doc, Explorer.HWND);
		}

		/// 
		/// 現在開いているブラウザ情報を取得してファイルにキャプチャ
		/// 
		private void buttonFile_Click(object sender, System.EventArgs e) {
			mshtml.IHTMLDocument2 doc = Explorer.Document as mshtml.IHTMLDocument2;

			FacadeBrowser browser = new FacadeBrowser();
			browser.ClipbordFlag = false;
			// The capture is saved on the desktop as a PNG named with the timestamp, an underscore
			// and the page title.
			browser.CaptureAndSave(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
														"png", ref doc, Explorer.HWND);
		}

	}
}
