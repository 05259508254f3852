using System;

namespace GarbeVia.PresentationLayer
{
    /// <summary>
    /// Plain holder for one administered user's details. Nothing is validated here, so any string
    /// may be null or empty, and UserId keeps its default until it is set.
    /// </summary>
    public class UserAdministrationObject
    {
        /// <summary>
        /// Administered user's ID.
        /// </summary>
        private Guid userId;

        /// <summary>
        /// Administered user's ID.
        /// </summary>
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Administered user's username.
        /// </summary>
        private string username;

        /// <summary>
        /// Administered user's username.
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// Administered user's name.
        /// </summary>
        private string name;

        /// <summary>
        /// Administered user's name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Administered user's surname.
        /// </summary>
        private string surname;

        /// <summary>
        /// Administered user's surname.
        /// </summary>
        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        /// <summary>
        /// Administered user's email address.
        /// </summary>
        private string email;

        /// <summary>
        /// Administered user's email address.
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// Administered user's phone number.
        /// </summary>
        private string phoneNumber;

        /// <summary>
        /// Administered user's phone number.
        /// </summary>
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        /// <summary>
        /// Administered user's company name.
        /// </summary>
        private string companyName;

        /// <summary>
        /// Administered user's company name.
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }
    }
}
