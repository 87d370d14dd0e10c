/*
 * Three outcomes that SiteSecurity.ValidateToken reports for an access token.
 */
namespace GARRIVAN.Security
{
    public enum AccessTokenStatus
    {
        Valid,
        Expired,
        InvalidSignature
    }
}
