using System.IO;
using System.Text.RegularExpressions;

/// 
/// ファイルのユーティリティ
/// 
namespace CaptureIe.File {
	public class FileUtil {

		/// 
		/// パスの最後のスラッシュを削除
		/// 
		/// パス文字列
		/// パスの最後のスラッシュを削除した文字列
		public static string EraseLastSlash(string path) {
			// path must be non-empty, because path[path.Length - 1] throws on an empty string.
			// Only one trailing backslash is removed, so "C:\out\\" becomes "C:\out\".
			if(path[path.Length - 1] == '\\') {
				return path.Substring(0, path.Length - 1);
			}
			return path;
		}

		/// 
		/// 指定パス内のファイル名と拡張子を除いた文字列の数値のうち最大値を取得
		/// ただし「文字列と拡張子を除いて数値以外の文字列が混ざっているファイル」については数に入れない
		/// 
		/// パス文字列
		/// 最大値
		public static int GetMaxNumberFileName(string path) {

			// 数値以外の文字を含む判定用正規表現パターン
			Regex pattern = new Regex(@"[^0-9]");

			// 最大値
			int maxFileName = 0;

			// Only base names made wholly of digits count: "00012.png" gives 12, while "cap1.png",
			// ".png" and a number too large for an int are skipped. When nothing qualifies the
			// result is 0, so the next file becomes 00001.
			DirectoryInfo dir = new DirectoryInfo(path);
			// ディレクトリ内のファイル情報を列挙
			FileInfo[] files = dir.GetFiles();
			// ファイルの数だけループ
			foreach (FileInfo fi in files) {

				// ファイル名と拡張子を除いた文字列を取得する
				string fileName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);

				// ファイル名と拡張子を除いた文字列に数値以外の文字が混ざっているかどうか調べる
				int fileNumber;
				if(!pattern.Match(fileName).Success && int.TryParse(fileName, out fileNumber)) {
					// これまでで最大だったら更新
					if(maxFileName < fileNumber) {
						maxFileName = fileNumber;
					}
				}
			}
			return maxFileName;
		}
	}
}
