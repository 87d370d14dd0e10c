/*
 * Login request holding email and password entries under fixed keys; the constructor sets both, so
 * the getters' direct indexer reads find their keys.
 */
namespace GARRIVAN.RalbeNix
{
    internal class LoginContent : Content
    {
        private const string emailKey = "email";
        private const string passwordKey = "password";

        public string Email
        {
            get { return this[emailKey]; }
            set { this[emailKey] = value; }
        }

        public string Password
        {
            get { return this[passwordKey]; }
            set { this[passwordKey] = value; }
        }

        public LoginContent(string email, string password)
        {
            Email = email;
            Password = password;
        }
    }
}
