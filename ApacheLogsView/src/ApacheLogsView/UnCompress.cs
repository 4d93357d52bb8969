/*
 * Detects compressed logs by extension and expands them to a plain file with SharpZipLib.
 * IsCompressed returns 1 for .gz, 2 for .zip and 0 otherwise, ignoring case; UnZip extracts the
 * archive's first entry and UnGZip the gzip stream. Both copy in BUFFER_SIZE chunks and report any
 * failure as false instead of throwing.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;

namespace ApacheLogsView {
	internal class UnCompress {
		public static byte IsCompressed(string filename) {
			// Only the last extension counts, so access.log.gz gives 1 and access.gz.bak gives 0.
			string ext = Path.GetExtension(filename).ToLowerInvariant();
			if (ext == ".gz")
				return 1;
			if (ext == ".zip")
				return 2;
			return 0;
		}

		public static bool UnZip(string SrcFile, string DstFile) {
			try {
				using (FileStream fsread = new FileStream(SrcFile, FileMode.Open, FileAccess.Read)) {
					using (ZipInputStream unzip = new ZipInputStream(fsread)) {
						// Only the first entry is read; any further entries are ignored.
						unzip.GetNextEntry();
						FileStream fswrite = new FileStream(DstFile, FileMode.Create, FileAccess.Write);
						int count;
						byte[] buffer = new byte[BUFFER_SIZE];
						do {
							count = unzip.Read(buffer, 0, BUFFER_SIZE);
							if (count > 0) {
								fswrite.Write(buffer, 0, count);
							}
						} while (count > 0);

						unzip.Close();
						unzip.Dispose();
						fswrite.Close();
						fswrite.Dispose();
						fsread.Close();
						fsread.Dispose();
						return true;
					}
				}
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// 10 * 1024 = 10240 bytes per read; as a const it may be declared after UnZip uses it.
		/// </summary>
		private const int BUFFER_SIZE = 10 * 1024;

		public static bool UnGZip(string SrcFile, string DstFile) {
			try {
				using (FileStream dfsread = new FileStream(SrcFile, FileMode.Open, FileAccess.Read, FileShare.Read, BUFFER_SIZE)) {
					using (FileStream fswrite = new FileStream(DstFile, FileMode.Create, FileAccess.Write, FileShare.None, BUFFER_SIZE)) {
						using (GZipInputStream gZipInputStream = new GZipInputStream(dfsread)) {
							// With IsStreamOwner false, closing the gzip stream leaves dfsread
							// open for its own using block to dispose.
							gZipInputStream.IsStreamOwner = false;
							int size = 1;
							byte[] writeData = new byte[BUFFER_SIZE];
							while (size > 0) {
								size = gZipInputStream.Read(writeData, 0, BUFFER_SIZE);
								// The last Read returns 0, so the final Write copies nothing and
								// the loop ends.
								fswrite.Write(writeData, 0, size);
							}
							gZipInputStream.Close();
							gZipInputStream.Dispose();
						}
						fswrite.Flush();
						fswrite.Close();
						fswrite.Dispose();
					}
					dfsread.Close();
					dfsread.Dispose();
					return true;
				}
			} catch (Exception) {
				return false;
			}
		}
	}
}
