/*
 * Represents a distributor entity with contact and address strings and a logo kept as raw image
 * bytes. InsertDistributorLogo loads an image file, re-encodes it as JPEG into DistributorLogoRaw,
 * and raises a change for DistributorLogo. The DistributorLogo getter and
 * GetDistributorLogoAsStream then turn those bytes back into a WPF BitmapImage or a MemoryStream.
 * All eight string properties return an empty string instead of null. No setter raises change
 * notifications.
 */
using System;
using System.ComponentModel;
using GarbeVia.BusinessLayer.Model;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Serializable lets the object be binary serialized; the event's backing field is excluded
    /// further down.
    /// </summary>
    [Serializable]
    public class Distributor : INotifyPropertyChanged, IEntity
    {
        public Guid Id { get; set; }
        
        private string phoneNumber;
        private string faxNumber;
        private string name;

        public System.DateTime LastChange { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get
            {
                // A null backing value is replaced by an empty string and stored, so readers never
                // see null even after null was assigned.
                if (this.phoneNumber == null) this.phoneNumber = string.Empty;
                return phoneNumber;
            }
            set
            {
                phoneNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the fax number.
        /// </summary>
        /// <value>The fax number.</value>
        public string FaxNumber
        {
            get
            {
                if (this.faxNumber == null) this.faxNumber = string.Empty;
                return faxNumber;
            }
            set
            {
                faxNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // Same null-to-empty rule as the phone and fax getters, written with the
            // null-coalescing operator.
            get { return name ?? (name = string.Empty); }
            set
            {
                name = value;
            }
        }

        private string streetName;
        /// <summary>
        /// Gets or sets the name of the street.
        /// </summary>
        /// <value>The name of the street.</value>
        public string StreetName
        {
            get { return streetName ?? (streetName = string.Empty); }
            set
            {
                streetName = value;
            }
        }

        private string postalCode;
        /// <summary>
        /// Gets or sets the postal code.
        /// </summary>
        /// <value>The postal code.</value>
        public string PostalCode
        {
            get { return postalCode ?? (postalCode = string.Empty); }
            set
            {
                postalCode = value;
            }
        }

        private string city;
        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City
        {
            get { return city ?? (city = string.Empty); }
            set
            {
                city = value;
            }
        }

        private string webAddress;
        public string WebAddress
        {
            get { return webAddress ?? (webAddress = string.Empty); }
            set
            {
                webAddress = value;
            }
        }

        private string email;
        public string Email
        {
            get { return email ?? (email = string.Empty); }
            set
            {
                email = value;
            }
        }

        /// <summary>
        /// Holds the encoded image bytes; null means no logo, and both logo readers then return
        /// null.
        /// </summary>
        private byte[] distributorLogoRaw;
        public byte[] DistributorLogoRaw
        {
            get { return distributorLogoRaw; }
            set { distributorLogoRaw = value; }
        }

        /// <summary>
        /// Gets the distributor logo.
        /// </summary>
        /// <value>The distributor logo.</value>
        public BitmapImage DistributorLogo
        {
            get
            {
                // A new BitmapImage is decoded from the bytes on every read, so separate reads get
                // separate image objects.
                return GetDistributorLogo();
            }
        }

        /// <summary>
        /// Inserts the distributor logo.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void InsertDistributorLogo(string filePath)
        {
            // A path that does not exist leaves the current logo unchanged and raises no event.
            if (File.Exists(filePath))
            {
                MemoryStream ms = new MemoryStream();
                // Whatever format the file has, the image is saved as JPEG, so the bytes stored by
                // this method are JPEG data.
                using (Image img = Image.FromFile(filePath))
                {
                    img.Save(ms, ImageFormat.Jpeg);
                }
                ms.Flush();
                ms.Position = 0;
                DistributorLogoRaw = ms.GetBuffer();
                ms.Close();
                // Raising DistributorLogo rather than DistributorLogoRaw makes bound views re-read
                // the getter and decode the new bytes.
                OnPropertyChanged("DistributorLogo");
            }
        }

        /// <summary>
        /// Gets the distributor logo.
        /// </summary>
        /// <returns></returns>
        private BitmapImage GetDistributorLogo()
        {
            if (DistributorLogoRaw != null)
            {
                MemoryStream ms = new MemoryStream();
                // The bytes are copied into a fresh stream, which is rewound so the BitmapImage
                // reads from its start.
                ms.Write(DistributorLogoRaw, 0, DistributorLogoRaw.Length);
                ms.Position = 0;

                BitmapImage bmImg = new BitmapImage();
                bmImg.BeginInit();
                // BitmapImage takes its source between BeginInit and EndInit; setting StreamSource
                // outside that pair is not allowed.
                bmImg.StreamSource = ms;
                bmImg.EndInit();
                return bmImg;
            }
            else
                return null;
        }

        /// <summary>
        /// Gets the distributor logo as stream.
        /// </summary>
        /// <returns></returns>
        public System.IO.MemoryStream GetDistributorLogoAsStream()
        {
            if (DistributorLogoRaw != null)
            {
                // This constructor wraps the existing array without copying, so the stream is
                // fixed-size and shares its bytes with DistributorLogoRaw.
                MemoryStream ms = new MemoryStream(DistributorLogoRaw);
                ms.Position = 0;
                return ms;
            }
            else
                return null;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field target marks the event's backing delegate as NonSerialized, so subscribers are
        /// not carried into serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value,
            // even if a handler is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
