/*
 * Registration request as a string dictionary with seven fixed keys, one of them mobilePhone for
 * the phone number. No constructor seeds these keys, so each getter throws KeyNotFoundException
 * until its setter has run.
 */
namespace GARRIVAN.RalbeNix
{
    public class RegisterContent : Content
    {
        private const string firstName = "firstName";
        private const string lastName = "lastName";
        private const string email = "email";
        private const string phone = "mobilePhone";
        private const string password = "password";
        private const string preferEmail = "preferEmail";
        private const string company = "company";

        public string FirstName
        {
            get { return this[firstName]; }
            set { this[firstName] = value; }
        }
        public string LastName
        {
            get { return this[lastName]; }
            set { this[lastName] = value; }
        }
        public string Email
        {
            get { return this[email]; }
            set { this[email] = value; }
        }
        public string MobilePhone
        {
            get { return this[phone]; }
            set { this[phone] = value; }
        }
        public string Password
        {
            get { return this[password]; }
            set { this[password] = value; }
        }
        public bool PreferEmail
        {
            // Stored as text through bool.ToString, so true becomes "True"; bool.Parse reads it
            // back case-insensitively, but any stored text other than true or false makes this
            // getter throw FormatException.
            get { return bool.Parse(this[preferEmail]); }
            set { this[preferEmail] = value.ToString(); }
        }

        public string Company
        {
            get { return this[company]; }
            set { this[company] = value; }
        }
    }
}
