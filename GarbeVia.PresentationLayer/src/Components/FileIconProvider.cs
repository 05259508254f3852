namespace GarbeVia.PresentationLayer.Components {
	using System;
	using System.Drawing;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// Gives the icon the Windows shell shows for a file name.
	/// </summary>
	internal static class FileIconProvider {

		private const uint FileAttributeNormal = 0x80;
		private const uint ShgfiIcon = 0x100;
		private const uint ShgfiUseFileAttributes = 0x10;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct ShFileInfo {
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref ShFileInfo psfi, uint cbFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// Only the name's extension counts, so the file need not exist. Null when the shell has no
		/// icon for it.
		/// </summary>
		public static BitmapImage GetFileIcon(string fileName) {
			var info = new ShFileInfo();
			SHGetFileInfo(fileName, FileAttributeNormal, ref info, (uint)Marshal.SizeOf(info), ShgfiIcon | ShgfiUseFileAttributes);
			if (info.hIcon == IntPtr.Zero)
				return null;

			try {
				using (Icon icon = Icon.FromHandle(info.hIcon))
				using (Bitmap bitmap = icon.ToBitmap())
				using (var stream = new MemoryStream()) {
					bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					stream.Position = 0;

					var image = new BitmapImage();
					image.BeginInit();
					// Loaded at once, so the stream may be closed afterwards.
					image.CacheOption = BitmapCacheOption.OnLoad;
					image.StreamSource = stream;
					image.EndInit();
					image.Freeze();
					return image;
				}
			}
			finally {
				DestroyIcon(info.hIcon);
			}
		}
	}
}
