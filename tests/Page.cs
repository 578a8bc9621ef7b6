using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

// The stand-in IE windows are shared by all tests, and Attach takes the last one opened.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaptureIe.Tests {
	/// <summary>
	/// Page pictures whose every pixel tells where it stands, and the check of a capture against them.
	/// </summary>
	static class Page {
		public static int Colour(int x, int y) {
			return unchecked((int)0xFF000000) | (x & 0xFF) << 16 | (y & 0xFF) << 8 | (x >> 8) << 4 | (y >> 8);
		}

		/// <summary>
		/// Writes a width x height page picture to a new PNG file and gives its path.
		/// </summary>
		public static string Make(int width, int height) {
			int[] pixels = new int[width * height];
			for(int i = 0;i < pixels.Length;i++) {
				pixels[i] = Colour(i % width, i / width);
			}
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
			using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb)) {
				BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bmp.PixelFormat);
				Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
				bmp.UnlockBits(data);
				bmp.Save(path, ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// Asserts that the capture's pixel (x, y) is the page's (x + 3, y + 3), and white below
		/// the page's height.
		/// </summary>
		public static void AssertCaptured(Image image, int width, int height, int pageHeight) {
			Assert.Equal(new Size(width, height), image.Size);
			using (Bitmap bmp = new Bitmap(image)) {
				BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				int[] pixels = new int[width * height];
				Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
				bmp.UnlockBits(data);
				for(int i = 0;i < pixels.Length;i++) {
					int x = i % width, y = i / width;
					int expected = y + 3 < pageHeight ? Colour(x + 3, y + 3) : Color.White.ToArgb();
					if(pixels[i] != expected) {
						Assert.Fail(string.Format("pixel ({0}, {1}) is {2:X8}, not {3:X8}", x, y, pixels[i], expected));
					}
				}
			}
		}
	}
}
