// Stand-in for Zid: the sign-in service (oauth.zid.sa /oauth/authorize, /oauth/token) and the store API (customers list) on 127.0.0.1.
// Usage: dotnet bin/Debug/net10.0/ZidStub.dll [--http-port 8089] [--https-port 443 --cert oauth.zid.sa.pfx [--cert-password X]]
//        [--customers customers.json] [--per-page 10] [--state ./zidstate]
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Connections.Features;

// Runs a local HTTP server, plus HTTPS when an HTTPS port is given, and logs each request with its
// final status after it is handled. /oauth/authorize issues a random code tied to client_id and
// redirect_uri, then redirects back with that code and any state value. /oauth/token swaps an
// unused matching code, or a stored refresh token, for a new set of access, authorization and
// refresh tokens; a refresh drops the old set. StubState holds codes and tokens under a lock and
// rewrites state.json after each change. The customers route accepts a request only when the
// Bearer value matches a stored authorization token and X-Manager-Token matches that same set's
// access token. It then rereads the customers file and returns one page of it, counting every
// customer as active.
var options = Options.Parse(args);
var state = new StubState(Path.Combine(options.StateDir, "state.json"));

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(kestrel =>
{
    kestrel.Listen(IPAddress.Loopback, options.HttpPort);
    if (options.HttpsPort > 0)
    {
        kestrel.Listen(IPAddress.Loopback, options.HttpsPort, listen => listen.UseHttps(options.CertFile, options.CertPassword));
    }
});
var app = builder.Build();

app.Use(async (context, next) =>
{
    await next();
    var request = context.Request;
    var tls = context.Features.Get<ITlsHandshakeFeature>();
    var scheme = tls == null ? request.Scheme : request.Scheme + "/" + tls.Protocol;
    Console.WriteLine($"{DateTime.Now:HH:mm:ss} {scheme} {request.Method} {request.Path}{request.QueryString} -> {context.Response.StatusCode}");
});

app.MapGet("/oauth/authorize", (HttpContext context) =>
{
    var query = context.Request.Query;
    string clientId = query["client_id"];
    string redirectUri = query["redirect_uri"];
    string stateParam = query["state"];
    if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(redirectUri) || query["response_type"] != "code")
    {
        return Results.Json(new { error = "invalid_request" }, statusCode: 400);
    }
    var code = state.IssueCode(clientId, redirectUri);
    var location = redirectUri + (redirectUri.Contains('?') ? "&" : "?") + "code=" + Uri.EscapeDataString(code);
    if (!string.IsNullOrEmpty(stateParam))
    {
        location += "&state=" + Uri.EscapeDataString(stateParam);
    }
    return Results.Redirect(location);
});

app.MapPost("/oauth/token", async (HttpContext context) =>
{
    var fields = await ReadFields(context.Request);
    string grantType = fields.GetValueOrDefault("grant_type");
    TokenSet tokens;
    if (grantType == "authorization_code")
    {
        tokens = state.ExchangeCode(fields.GetValueOrDefault("code"), fields.GetValueOrDefault("client_id"), fields.GetValueOrDefault("redirect_uri"));
    }
    else if (grantType == "refresh_token")
    {
        tokens = state.Refresh(fields.GetValueOrDefault("refresh_token"));
    }
    else
    {
        return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
    }
    if (tokens == null)
    {
        return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
    }
    return Results.Json(new
    {
        access_token = tokens.AccessToken,
        refresh_token = tokens.RefreshToken,
        authorization = tokens.Authorization,
        token_type = "Bearer",
        expires_in = 31536000
    });
});

app.MapGet("/v1/managers/store/customers", (HttpContext context) =>
{
    string bearer = context.Request.Headers.Authorization;
    string managerToken = context.Request.Headers["X-Manager-Token"];
    if (bearer == null || !bearer.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
        || !state.IsValid(bearer.Substring(7).Trim(), managerToken))
    {
        return Results.Json(new { status = "error", error = "unauthorized", message = "Invalid Authorization or X-Manager-Token" }, statusCode: 401);
    }
    JsonArray all;
    try
    {
        all = LoadCustomers(options.CustomersFile);
    }
    catch (Exception ex)
    {
        Console.WriteLine("Cannot read customers file: " + ex.Message);
        return Results.Json(new { status = "error", message = "customers file: " + ex.Message }, statusCode: 500);
    }
    int page = int.TryParse(context.Request.Query["page"], out var p) && p > 0 ? p : 1;
    var pageItems = new JsonArray();
    foreach (var customer in all.Skip((page - 1) * options.PerPage).Take(options.PerPage))
    {
        pageItems.Add(customer?.DeepClone());
    }
    var answer = new JsonObject
    {
        ["customers"] = pageItems,
        ["grand_total"] = all.Count,
        ["total_customers_count"] = all.Count,
        ["active_customers_count"] = all.Count,
        ["inactive_customers_count"] = 0
    };
    return Results.Content(answer.ToJsonString(), "application/json");
});

Console.WriteLine($"Zid stand-in: http://127.0.0.1:{options.HttpPort}"
    + (options.HttpsPort > 0 ? $" and https://127.0.0.1:{options.HttpsPort}" : "")
    + $", state {options.StateDir}, customers {options.CustomersFile ?? "(none)"}, {options.PerPage} a page");
app.Run();

static async Task<Dictionary<string, string>> ReadFields(HttpRequest request)
{
    var fields = new Dictionary<string, string>();
    if (request.HasFormContentType)
    {
        foreach (var pair in await request.ReadFormAsync())
        {
            fields[pair.Key] = pair.Value.ToString();
        }
    }
    else if (request.ContentType != null && request.ContentType.Contains("json"))
    {
        var body = await JsonNode.ParseAsync(request.Body) as JsonObject;
        foreach (var pair in body ?? new JsonObject())
        {
            fields[pair.Key] = pair.Value?.ToString();
        }
    }
    return fields;
}

static JsonArray LoadCustomers(string file)
{
    if (string.IsNullOrEmpty(file) || !File.Exists(file))
    {
        return new JsonArray();
    }
    return JsonNode.Parse(File.ReadAllText(file)) as JsonArray ?? new JsonArray();
}

class Options
{
    public int HttpPort = 8089;
    public int HttpsPort;
    public string CertFile;
    public string CertPassword = "";
    public string CustomersFile;
    public int PerPage = 10;
    public string StateDir = "zidstate";

    public static Options Parse(string[] args)
    {
        var o = new Options();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--http-port": o.HttpPort = int.Parse(value); break;
                case "--https-port": o.HttpsPort = int.Parse(value); break;
                case "--cert": o.CertFile = value; break;
                case "--cert-password": o.CertPassword = value; break;
                case "--customers": o.CustomersFile = Path.GetFullPath(value); break;
                case "--per-page": o.PerPage = int.Parse(value); break;
                case "--state": o.StateDir = value; break;
                default: throw new ArgumentException("unknown option " + args[i]);
            }
        }
        if (args.Length % 2 != 0)
        {
            throw new ArgumentException("option without value: " + args[^1]);
        }
        if (o.HttpsPort > 0 && string.IsNullOrEmpty(o.CertFile))
        {
            throw new ArgumentException("--https-port needs --cert FILE.pfx");
        }
        o.StateDir = Path.GetFullPath(o.StateDir);
        return o;
    }
}

class CodeGrant
{
    public string ClientId { get; set; }
    public string RedirectUri { get; set; }
    public bool Used { get; set; }
}

class TokenSet
{
    public string AccessToken { get; set; }
    public string Authorization { get; set; }
    public string RefreshToken { get; set; }
}

class StateData
{
    public Dictionary<string, CodeGrant> Codes { get; set; } = new();
    public List<TokenSet> Tokens { get; set; } = new();
}

// Issued codes and tokens, kept in one JSON file so a restart still knows them.
class StubState
{
    private readonly string file;
    private readonly StateData data;

    public StubState(string file)
    {
        this.file = file;
        data = File.Exists(file) ? JsonSerializer.Deserialize<StateData>(File.ReadAllText(file)) : new StateData();
    }

    public string IssueCode(string clientId, string redirectUri)
    {
        lock (data)
        {
            var code = NewSecret();
            data.Codes[code] = new CodeGrant { ClientId = clientId, RedirectUri = redirectUri };
            Save();
            return code;
        }
    }

    public TokenSet ExchangeCode(string code, string clientId, string redirectUri)
    {
        lock (data)
        {
            if (code == null || !data.Codes.TryGetValue(code, out var grant) || grant.Used
                || grant.ClientId != clientId || grant.RedirectUri != redirectUri)
            {
                return null;
            }
            grant.Used = true;
            return AddTokens();
        }
    }

    public TokenSet Refresh(string refreshToken)
    {
        lock (data)
        {
            var old = data.Tokens.FirstOrDefault(t => refreshToken != null && t.RefreshToken == refreshToken);
            if (old == null)
            {
                return null;
            }
            data.Tokens.Remove(old);
            return AddTokens();
        }
    }

    public bool IsValid(string authorization, string accessToken)
    {
        lock (data)
        {
            return data.Tokens.Any(t => t.Authorization == authorization && t.AccessToken == accessToken);
        }
    }

    private TokenSet AddTokens()
    {
        var tokens = new TokenSet { AccessToken = NewSecret(), Authorization = NewSecret(), RefreshToken = NewSecret() };
        data.Tokens.Add(tokens);
        Save();
        return tokens;
    }

    private void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
    }

    private static string NewSecret()
    {
        return Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
    }
}
