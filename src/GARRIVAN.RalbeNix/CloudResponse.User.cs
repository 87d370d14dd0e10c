/*
 * Reply types for login, registration, token refresh and user details. LoginCloudResponse,
 * RegisterCloudResponse and AddPermissionsCloudResponse build on LoginTokenResponse and
 * UserCloudResponse, so each also carries token, permissions and userType. RefreshCloudResponse
 * derives straight from CloudResponse and carries only the two tokens.
 */
namespace GARRIVAN.RalbeNix
{
    public class LoginCloudResponse : LoginTokenResponse
    {
        public string username { get; set; }
    }

    public class LoginTokenResponse : UserCloudResponse
    {
        public string token { get; set; }
    }

    public class UserInfoCloudResponse : UserCloudResponse
    {
        public string userName { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string company { get; set; }
        public string mobilePhone { get; set; }
        public bool preferEmail { get; set; }
        public string email { get; set; }
        public string fullName
        {
            // Joins the parts with one space even when a part is null, because string
            // concatenation treats null as empty: first name "Jo" with a null last name gives "Jo
            // ".
            get { return firstname + " " + lastname; }
        }
    }

    public class LoginRefreshCloudResponse : UserCloudResponse
    {
        public string token { get; set; }
        public string refreshtoken { get; set; }
        public string username { get; set; }
    }

    public class RefreshCloudResponse : CloudResponse
    {
        public string token { get; set; }
        public string refreshtoken { get; set; }
    }

    public class RegisterCloudResponse : LoginCloudResponse
    {
    }

    public class AddPermissionsCloudResponse : LoginCloudResponse
    {
        public string result { get; set; }
        public string message { get; set; }
    }

    public class ForgotPasswordCloudResponse : GenericCloudResponse
    {

    }

    public class ResetPasswordCloudResponse : GenericCloudResponse
    {
        
    }
}
