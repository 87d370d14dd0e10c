/*
 * Password-reset request holding a single email entry set by the constructor, so Email reads
 * without throwing unless that key is removed.
 */
namespace GARRIVAN.RalbeNix
{
    internal class ForgotPasswordContent : Content
    {
        private const string emailKey = "email";

        public string Email
        {
            get { return this[emailKey]; }
            set { this[emailKey] = value; }
        }

        public ForgotPasswordContent(string email)
        {
            Email = email;
        }
    }
}
