// Stand-in for the remote service the programs talk to: start config, login, game/server/load
// lists, notice, hosts, reports, game icons, IP location, the IFTest calls and the Updater's
// update config and files. HTTPS on localhost:8443 (and :443, for iftest.example); every reply is
// computed from the request and the files in data/ (run from this folder; certificate in run/).
// Login markers come from the same hidden-string stand-in accessor that the client compares with.
//
// Update config, GET /update/getConfig?cVersion=V: a Core.Config tree with one section per version
// >= V found in data/update (404 "404 Not Found" when there is none):
//   {"sections":[{"name":"1.2.4.2","items":[{"name":"VersionNum","strvalue":"1.2.4.2"},
//     {"name":"RootUrl","strvalue":"https://localhost:8443/update/1.2.4.2/"},{"name":"Info","strvalue":"…"}],
//     "subSections":[{"name":"file","items":[{"name":"Op","strvalue":"上传"},
//       {"name":"LocalFileName","strvalue":"a\\b.txt"},{"name":"RemoteFileName","strvalue":"a/b.txt"}]}]}]}
// A version's file items are those of every version after V up to it (newest entry per local
// name): each file under data/update/<ver>/ (Op 上传), and the "OP local [remote]" lines that
// follow the info line (line 1) of data/update/<ver>.txt.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using static PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1;

var cert = X509Certificate2.CreateFromPemFile("run/server.crt", "run/server.key");
var b = WebApplication.CreateBuilder(args);
b.WebHost.ConfigureKestrel(k => { foreach (var p in new[] { 8443, 443 }) k.ListenLocalhost(p, o => o.UseHttps(cert)); });
var app = b.Build();
var tokens = new ConcurrentDictionary<string, string>();   // token -> user
const string Fmt = "yyyy-MM-dd HH:mm:ss", Upd = "data/update";

string Q(HttpContext c, string k) => c.Request.Query[k].FirstOrDefault();
string Now() => DateTime.Now.ToString(Fmt);
string Ip(HttpContext c) { var a = c.Connection.RemoteIpAddress; return (a.Equals(IPAddress.IPv6Loopback) ? IPAddress.Loopback : a.MapToIPv4()).ToString(); }
string[] Lines(string f) => File.ReadAllLines("data/" + f).Where(l => l.Length > 0 && l[0] != '#').ToArray();
string[] User(string n) => Lines("users").Select(l => l.Split('|')).FirstOrDefault(u => u[0] == n);
List<Dictionary<string, string>> Table(string f)
{
    var rows = Lines(f + ".tsv").Select(l => l.Split('\t')).ToList();
    return rows.Skip(1).Select(r => rows[0].Select((h, i) => (h, v: i < r.Length ? r[i] : "")).ToDictionary(x => x.h, x => x.v)).ToList();
}
IResult Records(string f) => Results.Text("\uFEFF<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement("data",
    Table(f).Select(r => new XElement("record", r.Select(p => new XElement(p.Key, p.Value))))), "text/xml; charset=utf-8");
IResult Reply(bool ok, string msg, object data) => Results.Json(new { success = ok, message = msg, data });
string NewToken(string user) { var t = Guid.NewGuid().ToString("N"); tokens[t] = user; return t; }
IEnumerable<Version> Versions() => Directory.GetFiles(Upd, "*.txt").Select(f => Version.Parse(Path.GetFileNameWithoutExtension(f)));   // those in data/update
uint U(IPAddress a) => System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(a.GetAddressBytes());

app.MapGet("/config/getStartSetting", () => Results.File(Path.GetFullPath("data/settings.json"), "application/json"));

// Login, POST form username/password; reply (LoginSession.Analysis): state|expires|online|level|cfg|cfg|cfg|server time|client ip|paid|token
app.MapPost("/config/getUser", (HttpContext c) =>
{
    string F(string k) => c.Request.HasFormContentType ? c.Request.Form[k].FirstOrDefault() : null;
    var u = User(F("username"));
    if (u == null || u[1] != F("password")) return Results.Text(x18ZyIKtY(4764) + "ERROR" + x18ZyIKtY(4770));
    var tk = NewToken(u[0]);   // online count below = users holding a token
    var r = string.Join("|", x18ZyIKtY(4776), u[2], tokens.Values.Distinct().Count(), u[3], "", "", "", Now(), Ip(c), u[4] == "1" ? x18ZyIKtY(4740) : "0", tk);
    return Results.Text(x18ZyIKtY(4764) + r + x18ZyIKtY(4770));
});
app.MapGet("/config/gamelist", () => Records("games"));
app.MapGet("/config/serverlist", () => Records("servers"));
app.MapGet("/config/serverload", () => Records("serverload"));
app.MapGet("/config/getNotifyInfo", () => System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText("data/notices.json")).AsArray()
    .OrderBy(n => DateTime.Parse((string)n["expire"]) > DateTime.Now).ThenBy(n => int.Parse((string)n["id"])).Last());
app.MapGet("/config/getHostList", () => new { hosts = Lines("hosts").Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Select(h => new { destination = h[0], domain = h[1] }) });
foreach (var p in new[] { "/config/connectinfo", "/api/speedscore", "/api/game/suggestion", "/api/user/resetConn" })
    app.MapGet(p, (HttpContext c) =>
    {
        if (p == "/api/game/suggestion" && string.IsNullOrWhiteSpace(Q(c, "content"))) return Results.BadRequest("content");   // an empty suggestion is refused
        lock (tokens) File.AppendAllText("run/reports.log", $"{Now()} {Ip(c)} {c.Request.Path}{c.Request.QueryString}\n");
        return Reply(true, "ok", null);
    });
app.MapGet("/icons/{name}", (string name) => Table("games").Any(g => name.StartsWith(g["gid"] + ".") || name.StartsWith(g["gid"] + "_"))
    ? Results.File(Path.GetFullPath("data/icon.png"), "image/png") : Results.NotFound());

// IP location: {"code":0,"data":{ip,country,area,region,city,county,isp,area_id,city_id}} or {"code":1,"data":null}
app.MapGet("/ip/getIpInfo", (HttpContext c) =>
{
    var ip = Q(c, "ip");
    var r = IPAddress.TryParse(ip ?? "", out var a) && a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
        ? Lines("iprange").Select(l => l.Split('\t')).FirstOrDefault(f => U(IPAddress.Parse(f[0])) <= U(a) && U(a) <= U(IPAddress.Parse(f[1]))) : null;
    return Results.Json(r == null ? new { code = 1, data = (object)null } : new { code = 0, data = (object)new { ip,
        country = r[2], area = r[3], region = r[4], city = r[5], county = r[6], isp = r[7], area_id = r[8], city_id = r[9] } });
});

// IFTest: getTk hands a token to a known user, lgOutS drops all of a user's tokens, the rest need a valid token.
app.MapGet("/api/mod3/{act}", (HttpContext c, string act) =>
{
    string uid = Q(c, "uid"), tk = Q(c, "token");
    if (act == "getTk") return User(uid) == null || string.IsNullOrEmpty(tk) ? Reply(false, "unknown user", null) : Reply(true, "ok", NewToken(uid));
    if (act == "lgOutS") return Reply(true, "ok", tokens.Where(t => t.Value == uid).Count(t => tokens.TryRemove(t.Key, out _)));
    if (tk == null || !tokens.TryGetValue(tk, out var owner) || uid != null && uid != owner) return Reply(false, "invalid token", null);
    var games = Table("games");
    object data = act switch
    {
        "lgOut" => tokens.TryRemove(tk, out _),
        "heart" => Now(),
        "getIp" => Ip(c),
        "getGSList" => games,
        "getGD" => games.Where(g => g["gid"] == Q(c, "gid")),
        "getND" => Table("servers").FirstOrDefault(s => s["id"] == Q(c, "nid")),
        "getNSList" => Table("servers").Where(s => games.Any(g => g["gid"] == Q(c, "gid") && g["id"] == Q(c, "aid") && g["nodes"].Split(',').Contains(s["id"]))),
        _ => Results.NotFound()
    };
    return data as IResult ?? Reply(true, "ok", data);
});

app.MapGet("/update/getConfig", (HttpContext c) =>
{
    if (!Version.TryParse(Q(c, "cVersion"), out var cur)) return Results.BadRequest("cVersion");
    var vers = Versions().Where(v => v >= cur).OrderBy(v => v).ToList();
    if (vers.Count == 0) return Results.Text("404 Not Found", statusCode: 404);
    object It(string n, string v) => new { name = n, strvalue = v };
    var files = new Dictionary<string, string[]>();   // local name -> op, local, remote
    return Results.Json(new { sections = vers.Select(v =>
    {
        var dir = Path.Combine(Upd, v.ToString());
        var txt = File.ReadAllLines(dir + ".txt");
        if (v > cur)
        {
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(dir, f)))
                    files[f.Replace('/', '\\')] = new[] { "上传", f.Replace('/', '\\'), f };
            foreach (var l in txt.Skip(1).Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries)).Where(l => l.Length > 1))
                files[l[1]] = new[] { l[0], l[1], l.Length > 2 ? l[2] : "" };
        }
        return new { name = v.ToString(), items = new[] { It("VersionNum", v.ToString()), It("RootUrl", $"https://localhost:8443/update/{v}/"), It("Info", txt.FirstOrDefault()) },
            subSections = files.Values.Select(f => new { name = "file", items = new[] { It("Op", f[0]), It("LocalFileName", f[1]), It("RemoteFileName", f[2]) } }).ToList() };
    }).ToList() });
});
// A version's RootUrl serves each listed file from the newest version folder up to it that holds the file.
app.MapGet("/update/{ver}/{**path}", (string ver, string path) =>
{
    var f = Version.TryParse(ver, out var top) ? Versions().Where(v => v <= top).OrderByDescending(v => v)
        .Select(v => Path.GetFullPath(Path.Combine(Upd, v.ToString(), path))).FirstOrDefault(x => x.StartsWith(Path.GetFullPath(Upd) + "/") && File.Exists(x)) : null;
    return f != null ? Results.File(f, "application/octet-stream") : Results.NotFound();
});
app.Run();
