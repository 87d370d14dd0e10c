// Cloud services stand-in: the devices registered to a user (those whose certificates the user had
// signed), site recovery codes (mailed, verified once), clips of site keys for a device and the role
// permissions with their version. Kept in memory; not the real services.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;

namespace StandInServers;

public partial class CloudServer
{
    private readonly Dictionary<string, Dictionary<string, bool>> rolePermissions = new();
    private int permissionsVersion;

    /// <summary>
    /// The mail this stand-in would have sent: the last site recovery code per e-mail address.
    /// </summary>
    public ConcurrentDictionary<string, string> SentRecoveryCodes { get; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Sets what a role may do; each call makes a new version of the role permissions.</summary>
    public void SetRolePermissions(string role, Dictionary<string, bool> permissions)
    {
        lock (sync)
        {
            rolePermissions[role] = new(permissions);
            permissionsVersion++;
        }
    }

    private void AddSecurityRoutes()
    {
        Route("GET", "user/devices", true, (r, m) => Json(new { result = "success", devices = accounts[r.User].Devices }));
        Route("POST", "security/recovery", true, AskRecoveryCode);
        Route("POST", "security/recovery/verify", true, VerifyRecoveryCode);
        Route("POST", "security/clip", true, (r, m) => Json(new { result = "success", deviceId = r.Form["deviceId"], clip = Clip(r.User, r.Form["deviceId"]) }));
        Route("GET", "permissions", true, (r, m) => Json(new { result = "success", message = permissionsVersion.ToString(), permissions = rolePermissions }));
        Route("GET", "permissions/check", true, (r, m) => int.Parse(r.Query["version"]) < permissionsVersion
            ? Json(new { result = "outdated", message = $"Version {permissionsVersion} is the latest." }) : Ok($"Version {permissionsVersion} is the latest."));
    }

    private Response AskRecoveryCode(Request r, Match m)
    {
        string device = r.Form["deviceId"];
        if (string.IsNullOrEmpty(device)) return Fail(400, "No device given.");
        Account account = accounts[r.User];
        SentRecoveryCodes[account.Email] = account.RecoveryCodes[device] = NewCode();
        return Ok($"A verification code for {device} was sent to {account.Email}.");
    }

    private Response VerifyRecoveryCode(Request r, Match m)
    {
        var codes = accounts[r.User].RecoveryCodes;
        string device = r.Form["deviceId"] ?? "";
        if (!codes.TryGetValue(device, out var code) || code != r.Form["code"]) return Fail(400, "Wrong or expired verification code.");
        codes.Remove(device);
        return Ok($"{device} verified.");
    }

    /// <summary>The site keys for a device: one per site of the user that was made with this deviceId.</summary>
    private Dictionary<string, string> Clip(string user, string device) =>
        sites.Values.Where(s => s.Users.ContainsKey(user) && s.Fields.TryGetValue("deviceId", out var id) && id == device).ToDictionary(s => s.Id, SiteKey);
}
