using System;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// The end customer of an order. It is a field of the binary-serialized Order, so it must stay
    /// serializable.
    /// </summary>
    [Serializable]
    public class Investor : IPrincipal
    {
        public Guid Id { get; set; }

        private string name;
        private string phoneNumber;
        private string email;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // String getters never return null, as in Distributor, so the exports can use them
            // directly.
            get { return name ?? (name = string.Empty); }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get { return phoneNumber ?? (phoneNumber = string.Empty); }
            set { phoneNumber = value; }
        }

        /// <summary>
        /// Gets or sets the e-mail.
        /// </summary>
        /// <value>The e-mail.</value>
        public string Email
        {
            get { return email ?? (email = string.Empty); }
            set { email = value; }
        }
    }
}
