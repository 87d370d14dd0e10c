/*
 * Request to set a new password, holding email, code and password entries; the constructor sets
 * all three, so each getter finds its key.
 */
namespace GARRIVAN.RalbeNix
{
    internal class ResetPasswordContent : Content
    {
        private const string emailKey = "email";
        private const string codeKey = "code";
        /// <summary>
        /// The new password goes under the same "password" key that login and registration use.
        /// </summary>
        private const string newPassKey = "password";

        public string Email
        {
            get { return this[emailKey]; }
            set { this[emailKey] = value; }
        }

        public string Code
        {
            get { return this[codeKey]; }
            set { this[codeKey] = value; }
        }

        public string Password
        {
            get { return this[newPassKey]; }
            set { this[newPassKey] = value; }
        }

        public ResetPasswordContent(string email, string code, string password)
        {
            Email = email;
            Code = code;
            Password = password;
        }
    }
}
