// Stand-in for WPF's BitmapImage: keeps the source it is given (Distributor, ImagePathResolver).
using System;
using System.IO;

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage()
        {
        }

        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }

        public Stream StreamSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
