// Cloud services stand-in: accounts and sign-in (register, log in, refresh a token, forget and
// reset a password, update the user's own fields). Kept in memory; not the real sign-in service.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StandInServers;

public partial class CloudServer
{
    private sealed class Account
    {
        public string Email, Password, FirstName, LastName, Company, MobilePhone, PreferEmail, ResetCode;
        public List<string> Devices = new();   // the devices whose certificates this user had signed
        public Dictionary<string, string> RecoveryCodes = new();   // device -> site recovery code not yet verified
    }

    private readonly Dictionary<string, Account> accounts = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The mail this stand-in would have sent: the last password reset code per e-mail address.
    /// </summary>
    public ConcurrentDictionary<string, string> SentCodes { get; } = new(StringComparer.OrdinalIgnoreCase);

    private void AddAccountRoutes()
    {
        Route("GET", "ping", false, (r, m) => Ok("pong"));
        Route("POST", "user/register", false, Register);
        Route("POST", "user/login", false, (r, m) => LogIn(r, false));
        Route("POST", "user/loginrefresh", false, (r, m) => LogIn(r, true));
        Route("POST", "user/refresh", false, RefreshToken);
        Route("POST", "user/forgotpassword", false, ForgotPassword);
        Route("POST", "user/resetpassword", false, ResetPassword);
        Route("GET", "user", true, (r, m) => UserInfo(accounts[r.User]));
        Route("POST", "user/update", true, UpdateUser);
    }

    private Dictionary<string, string> Permissions(string email) =>
        sites.Values.Where(s => s.Users.ContainsKey(email)).ToDictionary(s => s.Id, s => s.Users[email]);

    private object SignedIn(Account account, bool withRefresh) => new
    {
        token = Token(account.Email, "access", TimeSpan.FromHours(1)),
        refreshtoken = withRefresh ? Token(account.Email, "refresh", TimeSpan.FromDays(30)) : null,
        username = account.Email,
        userType = "user",
        permissions = Permissions(account.Email),
    };

    private Response Register(Request r, Match m)
    {
        string email = r.Form["email"], password = r.Form["password"];
        if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password)) return Fail(400, "E-mail and password are required.");
        if (accounts.ContainsKey(email)) return Fail(409, $"{email} is already registered.");
        var account = new Account
        {
            Email = email, Password = password, FirstName = r.Form["firstName"], LastName = r.Form["lastName"],
            Company = r.Form["company"], MobilePhone = r.Form["mobilePhone"], PreferEmail = r.Form["preferEmail"],
        };
        accounts[email] = account;
        return Json(SignedIn(account, false));
    }

    private Response LogIn(Request r, bool withRefresh)
    {
        if (!accounts.TryGetValue(r.Form["email"] ?? "", out var account) || account.Password != r.Form["password"])
            return Fail(401, "Wrong e-mail or password.");
        return Json(SignedIn(account, withRefresh));
    }

    /// <summary>A refresh token in Authorization and its user's name in the form give new tokens.</summary>
    private Response RefreshToken(Request r, Match m)
    {
        r.Headers.TryGetValue("Authorization", out var token);
        string user = token == null ? null : ReadToken(token, "refresh")?.Value<string>("sub");
        if (user == null || !string.Equals(user, r.Form["username"], StringComparison.OrdinalIgnoreCase))
            return Fail(401, "The refresh token is not valid for this user.");
        return Json(new { token = Token(user, "access", TimeSpan.FromHours(1)), refreshtoken = Token(user, "refresh", TimeSpan.FromDays(30)) });
    }

    private Response ForgotPassword(Request r, Match m)
    {
        if (!accounts.TryGetValue(r.Form["email"] ?? "", out var account)) return Fail(404, "No account with this e-mail.");
        SentCodes[account.Email] = account.ResetCode = NewCode();
        return Ok($"A reset code was sent to {account.Email}.");
    }

    /// <summary>A random six-digit code, as mailed for a password reset or a site recovery.</summary>
    private static string NewCode()
    {
        using (var rng = RandomNumberGenerator.Create())
        {
            var bytes = new byte[4];
            rng.GetBytes(bytes);
            return (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
        }
    }

    private Response ResetPassword(Request r, Match m)
    {
        if (!accounts.TryGetValue(r.Form["email"] ?? "", out var account) || account.ResetCode == null || account.ResetCode != r.Form["code"])
            return Fail(400, "Wrong or expired reset code.");
        if (string.IsNullOrEmpty(r.Form["password"])) return Fail(400, "A new password is required.");
        account.Password = r.Form["password"];
        account.ResetCode = null;
        return Ok("Password changed.");
    }

    private Response UserInfo(Account a) => Json(new
    {
        userName = a.Email, firstname = a.FirstName, lastname = a.LastName, company = a.Company, mobilePhone = a.MobilePhone,
        preferEmail = bool.TryParse(a.PreferEmail, out var prefer) && prefer, email = a.Email, userType = "user", permissions = Permissions(a.Email),
    });

    private static readonly string[] userFields = ["FirstName", "LastName", "Company", "MobilePhone", "PreferEmail"];

    /// <summary>Each update sets (or, with operation "delete", clears) one of the user's fields, named as UserInfo names it.</summary>
    private Response UpdateUser(Request r, Match m)
    {
        JArray updates = Updates(r);
        foreach (JObject u in updates)
        {
            string field = userFields.FirstOrDefault(f => f.Equals((string)u["element"], StringComparison.OrdinalIgnoreCase));
            if (field == null) return Fail(400, $"The user has no field {u["element"]} to update.");
            typeof(Account).GetField(field).SetValue(accounts[r.User], (string)u["operation"] == "delete" ? null : (string)u["value"]);
        }
        return Ok($"{updates.Count} update(s) applied.");
    }
}
