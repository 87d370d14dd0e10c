// Cloud services stand-in: certificate signing (from a CA made at start), templates (shared and
// per user), firmware listings, metadata and downloads, and device parameter files. Kept in memory;
// not the real services.
using System.Text;
using System.Text.RegularExpressions;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace StandInServers;

public partial class CloudServer
{
    private AsymmetricCipherKeyPair caKey;

    /// <summary>The certificate of the CA this server made at start; it signs every issued certificate.</summary>
    public X509Certificate CaCertificate { get; private set; }

    private readonly Dictionary<string, (string File, byte[] Data)> sharedTemplates = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, Dictionary<string, (string File, byte[] Data)>> userTemplates = new(StringComparer.OrdinalIgnoreCase);

    private sealed class Firmware
    {
        public string Device, Version, Branch, ClassId, TypeId, FlashAddress;
        public byte Hardware;
        public byte[] Image;
        public string File => $"{Device}_{Version}.bin";
    }

    private readonly List<Firmware> firmware = new();
    private readonly Dictionary<string, string> parameterFiles = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Adds a firmware image to the store, on the release branch or on "alpha", "beta" or "dev", with its metadata.</summary>
    public void AddFirmware(string device, byte hardwareVersion, string version, string branch = "release", byte[] image = null,
        string classId = null, string typeId = null, string flashAddress = null)
    {
        lock (sync) firmware.Add(new Firmware { Device = device, Hardware = hardwareVersion, Version = version, Branch = branch, Image = image ?? [],
            ClassId = classId, TypeId = typeId, FlashAddress = flashAddress });
    }

    /// <summary>Adds a device parameter file under its name: JSON of the form {"dictionaries": [...]}.</summary>
    public void AddParameterFile(string name, string json)
    {
        lock (sync) parameterFiles[name] = json;
    }

    private void AddServiceRoutes()
    {
        Route("POST", "security/sign", true, SignCertificate);
        Route("POST", "template/upload", false, (r, m) => UploadTemplate(r, sharedTemplates));
        Route("POST", "template/user/upload", true, (r, m) => UploadTemplate(r, UserTemplates(r.User)));
        Route("GET", "templates", false, (r, m) => Json(sharedTemplates.Keys));
        Route("GET", "templates/user/?", true, (r, m) => Json(UserTemplates(r.User).Keys));
        Route("GET", "template/download", false, (r, m) => Download(sharedTemplates, r.Query["templateName"]));
        Route("GET", "template/user/download", true, (r, m) => Download(UserTemplates(r.Query["username"] ?? r.User), r.Query["templateName"]));
        Route("GET", "firmware/all", false, (r, m) => Json(ReleaseListing(false)));
        Route("GET", "firmware/all/latest", false, (r, m) => Json(ReleaseListing(true)));
        Route("GET", "firmware/other/(alpha|beta|dev)", false, (r, m) => Json(firmware.Where(f => f.Branch == m.Groups[1].Value)
            .GroupBy(f => f.Device).Select(d => new { device = d.Key, files = d.Select(f => f.File) })));
        Route("GET", "firmware/download/([^/]+)/([0-9]+)/([^/]+)", false, DownloadFirmware);
        Route("GET", "firmware/meta/([^/]+)/([0-9]+)/([^/]+)", false, (r, m) => FindImage(m) is Firmware f
            ? Json(new { Model213 = f.Device, ClassID = f.ClassId, TypeID = f.TypeId, Hardware = f.Hardware.ToString(), f.FlashAddress, f.Version })
            : Fail(404, "No such firmware image."));
        Route("GET", "deviceinfo", false, (r, m) => Json(parameterFiles.Keys));
        Route("GET", "deviceinfo/([^/]+)", false, (r, m) => parameterFiles.TryGetValue(m.Groups[1].Value, out var json)
            ? new Response { Body = Encoding.UTF8.GetBytes(json) } : Fail(404, $"No parameter file {m.Groups[1].Value}."));
    }

    #region Certificates
    private void MakeCertificateAuthority()
    {
        var generator = new RsaKeyPairGenerator();
        generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
        caKey = generator.GenerateKeyPair();
        var name = new X509Name("CN=Stand-in cloud CA");
        CaCertificate = Issue(name, caKey.Public, new BasicConstraints(true));
        tlsIdentity = new(MakeTlsIdentity);
    }

    private Lazy<(Certificate Chain, AsymmetricKeyParameter Key)> tlsIdentity;

    /// <summary>The https certificate of this server: a key of its own, signed by its CA.</summary>
    private (Certificate, AsymmetricKeyParameter) MakeTlsIdentity()
    {
        var generator = new RsaKeyPairGenerator();
        generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
        var keys = generator.GenerateKeyPair();
        X509Certificate cert = Issue(new X509Name("CN=127.0.0.1"), keys.Public, new BasicConstraints(false));
        return (new Certificate(new[] { cert.CertificateStructure, CaCertificate.CertificateStructure }), keys.Private);
    }

    private sealed class CloudTls(CloudServer server) : DefaultTlsServer
    {
        protected override TlsSignerCredentials GetRsaSignerCredentials() =>
            new DefaultTlsSignerCredentials(mContext, server.tlsIdentity.Value.Chain, server.tlsIdentity.Value.Key, new SignatureAndHashAlgorithm(HashAlgorithm.sha256, SignatureAlgorithm.rsa));
    }

    private X509Certificate Issue(X509Name subject, AsymmetricKeyParameter publicKey, BasicConstraints constraints)
    {
        var generator = new X509V3CertificateGenerator();
        generator.SetSerialNumber(BigInteger.ProbablePrime(64, new SecureRandom()));
        generator.SetIssuerDN(CaCertificate?.SubjectDN ?? subject);
        generator.SetSubjectDN(subject);
        generator.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
        generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
        generator.SetPublicKey(publicKey);
        generator.AddExtension(X509Extensions.BasicConstraints, true, constraints);
        return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKey.Private));
    }

    /// <summary>
    /// Signs a PEM certificate request whose own signature holds; the PEM certificate is the message. The
    /// subject's CN is then one of the user's registered devices.
    /// </summary>
    private Response SignCertificate(Request r, Match m)
    {
        object read = null;
        try { read = new PemReader(new StringReader(r.Form["csr"] ?? "")).ReadObject(); }
        catch (IOException) { }
        if (read is not Pkcs10CertificationRequest csr || !csr.Verify()) return Fail(400, "Not a valid certificate request.");
        var writer = new StringWriter();
        X509Name subject = csr.GetCertificationRequestInfo().Subject;
        new PemWriter(writer).WriteObject(Issue(subject, csr.GetPublicKey(), new BasicConstraints(false)));
        string device = subject.GetValueList(X509Name.CN).Cast<string>().FirstOrDefault() ?? subject.ToString();
        if (!accounts[r.User].Devices.Contains(device)) accounts[r.User].Devices.Add(device);
        return Json(new { result = "success", message = writer.ToString() });
    }
    #endregion

    #region Templates
    private Dictionary<string, (string File, byte[] Data)> UserTemplates(string user)
    {
        if (!userTemplates.TryGetValue(user, out var templates)) userTemplates[user] = templates = new(StringComparer.OrdinalIgnoreCase);
        return templates;
    }

    /// <summary>Keeps the multipart field "File" under its file name without the extension.</summary>
    private static Response UploadTemplate(Request r, Dictionary<string, (string File, byte[] Data)> store)
    {
        r.Headers.TryGetValue("Content-Type", out var type);
        Match boundary = Regex.Match(type ?? "", "boundary=\"?([^\";]+)\"?");
        if (!boundary.Success) return Fail(400, "Expected multipart/form-data.");
        string body = Encoding.GetEncoding("ISO-8859-1").GetString(r.Body);
        foreach (string part in body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
        {
            int end = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (end < 0 || !Regex.IsMatch(part.Substring(0, end), "[; ]name=\"?File\"?[;\r]", RegexOptions.IgnoreCase)) continue;
            string file = Regex.Match(part.Substring(0, end), "filename=\"?([^\";\r]*)\"?").Groups[1].Value;
            if (file == "") return Fail(400, "The template has no file name.");
            string data = part.Substring(end + 4);
            store[Path.GetFileNameWithoutExtension(file)] = (file, Encoding.GetEncoding("ISO-8859-1").GetBytes(data.Substring(0, data.Length - 2)));
            return Ok($"Template {Path.GetFileNameWithoutExtension(file)} uploaded.");
        }
        return Fail(400, "No field named File.");
    }

    private static Response Download(Dictionary<string, (string File, byte[] Data)> store, string name)
    {
        if (name == null || !store.TryGetValue(name, out var template)) return Fail(404, $"No template {name}.");
        var response = new Response { ContentType = "application/xml", Body = template.Data };
        response.Headers["Content-Disposition"] = $"attachment; filename=\"{template.File}\"";
        return response;
    }
    #endregion

    #region Firmware
    private static Version VersionOf(Firmware f) => System.Version.TryParse(f.Version, out var v) ? v : new Version(0, 0);

    private IEnumerable<object> ReleaseListing(bool latestOnly) =>
        firmware.Where(f => f.Branch == "release").GroupBy(f => f.Device).Select(d => new
        {
            device = d.Key,
            hardware = d.GroupBy(f => f.Hardware).Select(h => new
            {
                hardwareVersion = h.Key,
                firmware = h.OrderBy(VersionOf).Select(f => f.Version).Skip(latestOnly ? h.Count() - 1 : 0),
            }),
        });

    /// <summary>The last part is a release version, or an internal branch name for its newest image.</summary>
    private Firmware FindImage(Match m)
    {
        string file = m.Groups[3].Value;
        return firmware.Where(f => f.Device == m.Groups[1].Value && f.Hardware.ToString() == m.Groups[2].Value
            && (f.Branch == "release" ? f.Version == file : f.Branch == file)).OrderBy(VersionOf).LastOrDefault();
    }

    private Response DownloadFirmware(Request r, Match m)
    {
        Firmware image = FindImage(m);
        if (image == null) return Fail(404, "No such firmware image.");
        var response = new Response { ContentType = "application/octet-stream", Body = image.Image };
        response.Headers["Content-Disposition"] = $"attachment; filename=\"{image.File}\"";
        return response;
    }
    #endregion
}
