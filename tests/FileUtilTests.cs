using System.IO;
using CaptureIe.File;
using Xunit;

namespace CaptureIe.Tests {
	public class FileUtilTests {
		[Fact]
		public void EraseLastSlashRemovesOneTrailingBackslash() {
			Assert.Equal(@"C:\out", FileUtil.EraseLastSlash(@"C:\out\"));
			// Only one trailing backslash goes, and a path without one is left alone.
			Assert.Equal(@"C:\out\", FileUtil.EraseLastSlash(@"C:\out\\"));
			Assert.Equal("/tmp/out", FileUtil.EraseLastSlash("/tmp/out"));
		}

		[Fact]
		public void GetMaxNumberFileNameTakesTheLargestAllDigitName() {
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// An empty folder, or one with no all-digit name, gives 0.
			Assert.Equal(0, FileUtil.GetMaxNumberFileName(dir));
			System.IO.File.WriteAllText(Path.Combine(dir, "cap99.png"), "");
			Assert.Equal(0, FileUtil.GetMaxNumberFileName(dir));
			System.IO.File.WriteAllText(Path.Combine(dir, "00012.png"), "");
			// Leading zeros parse away and extensions don't matter, so 00012 beats 7.
			System.IO.File.WriteAllText(Path.Combine(dir, "7.jpg"), "");
			Assert.Equal(12, FileUtil.GetMaxNumberFileName(dir));
			Directory.Delete(dir, true);
		}
	}
}
