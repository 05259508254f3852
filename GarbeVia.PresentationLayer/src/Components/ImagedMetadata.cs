namespace GarbeVia.PresentationLayer.Components {
	using System.Windows.Media.Imaging;
	using GarbeVia.BusinessLayer.Model;

	/// <summary>
	/// Document metadata together with its file icon and a description.
	/// </summary>
	internal class ImagedMetadata {

		private DocumentMetadata fileInfo;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImagedMetadata"/> class.
		/// </summary>
		/// <param name="fileInfo">The file info.</param>
		public ImagedMetadata(DocumentMetadata fileInfo) {
			// Both constructors go through the FileInfo setter, so Icon is always set at
			// construction.
			this.FileInfo = fileInfo;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImagedMetadata"/> class.
		/// </summary>
		/// <param name="fileInfo">The file info.</param>
		/// <param name="description">The description.</param>
		public ImagedMetadata(DocumentMetadata fileInfo, string description) {
			this.FileInfo = fileInfo;
			this.Description = description;
		}

		/// <summary>
		/// Gets or sets the file info.
		/// </summary>
		/// <value>The file info.</value>
		public DocumentMetadata FileInfo {
			get {
				return this.fileInfo;
			}

			set {
				// The icon is recomputed from the file name on every set, so it follows the
				// current FileInfo. The value must not be null, because its Name is read first. If
				// GetFileIcon throws, both Icon and fileInfo keep their old values.
				this.Icon = FileIconProvider.GetFileIcon(value.Name);
				this.fileInfo = value;
			}
		}

		/// <summary>
		/// Gets or sets the Icon.
		/// </summary>
		/// <value>The Icon.</value>
		public BitmapImage Icon { get; set; }

		/// <summary>
		/// Gets or sets the Description.
		/// </summary>
		/// <value>The Description.</value>
		public string Description { get; set; }
	}
}
