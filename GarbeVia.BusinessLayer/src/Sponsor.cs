using System;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// The customer's company on an order; its company name is stored as the customer of the
    /// order metadata. It is a field of the binary-serialized Order, so it must stay serializable.
    /// </summary>
    [Serializable]
    public class Sponsor : IPrincipal
    {
        public Guid Id { get; set; }

        private string companyName;
        private string name;
        private string phoneNumber;
        private string email;

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        public string CompanyName
        {
            // String getters never return null, as in Distributor, so the exports can use them
            // directly.
            get { return companyName ?? (companyName = string.Empty); }
            set { companyName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the contact person.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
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
