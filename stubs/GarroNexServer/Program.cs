// Stand-in for the GarroNex server's REST API (routes under /api/v8/), for QBI's util to talk to.
// Only the routes util calls; data in memory, loaded at start from seed.json beside this file
// (copied to the output folder) or from a seed file named on the command line.
// Start: dotnet run --project stubs/GarroNexServer -- --urls http://localhost:7575
// Answers {"data": ...} with camelCase keys, or a 4xx {"error": {"code", "message"}}.
// The licence route ALWAYS refuses (expired licence and maintenance plan, no features).
using System.Text.Json;
using System.Text.Json.Nodes;

var seedPath = args.FirstOrDefault(File.Exists) ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
var seed = JsonNode.Parse(File.ReadAllText(seedPath))!.AsObject();
Console.WriteLine("GarroNex server stand-in, seed: " + seedPath);

var tokens = new Dictionary<string, JsonObject>();    // sign-in token -> user
var tfaTokens = new Dictionary<string, JsonObject>(); // temporary token awaiting its PIN -> user
var gate = new SemaphoreSlim(1);                      // one request at a time over the in-memory data

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning); // keeps the integration log lines readable
var app = builder.Build();
app.Use(async (ctx, next) =>
{
    await gate.WaitAsync();
    try
    {
        var path = ctx.Request.Path.Value ?? "";
        var auth = ctx.Request.Headers.Authorization.ToString();
        if (path is "/api/v8/notify/hello" or "/api/v8/auth" or "/api/v8/auth/tfa-authenticate"
            || (auth.StartsWith("Bearer ") && tokens.ContainsKey(auth[7..])))
            await next();
        else
            await Err(401, "2002", "Not authenticated: a valid Bearer token is required").ExecuteAsync(ctx);
    }
    finally { gate.Release(); }
});
var api = app.MapGroup("/api/v8");

#region Sign-in, licence, settings
api.MapGet("notify/hello", () => Ok("hello"));

api.MapPost("auth", (JsonObject b) =>
{
    var u = Arr("users").OfType<JsonObject>().FirstOrDefault(x => (string?)x["login"] == (string?)b["login"] && (string?)x["password"] == (string?)b["password"]);
    if (u == null)
        return Err(401, "2003", "Login or password incorrect");
    if (u["tfaPin"] == null)
        return Ok(SignIn(u));
    var tt = Guid.NewGuid().ToString("N");
    tfaTokens[tt] = u;
    return Ok(new { tfa = true, tt });
});

api.MapPost("auth/tfa-authenticate", (JsonObject b) =>
{
    if (!tfaTokens.TryGetValue((string?)b["tempToken"] ?? "", out var u) || (string?)u["tfaPin"] != (string?)b["pin"])
        return Err(401, "2003", "Two factor PIN incorrect");
    tfaTokens.Remove((string)b["tempToken"]!);
    return Ok(SignIn(u));
});

// ALWAYS refuses: nothing in the seed or elsewhere changes these values
api.MapGet("license", () => Ok(new
{
    license = new
    {
        serverDbId = "STAND-IN",
        licensedTo = "GarroNex server stand-in",
        dbId = "STAND-IN",
        perpetual = false,
        keySerial = "STAND-IN",
        licenseWillExpire = true,
        licenseExpiration = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc),
        maintenanceExpired = true,
        maintenanceExpiration = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc),
        features = Array.Empty<object>()
    }
}));

api.MapGet("global-biz-setting/client", () => Ok(new { useInventory = (bool?)seed["useInventory"] ?? false }));

api.MapPost("translation/subset", (List<string> keys) =>
    Ok(keys.Select(k => new { key = k, value = (string?)seed["translations"]?[k] ?? k })));
#endregion

#region Integration record and log
api.MapGet("integration/exists/{appId:guid}", (Guid appId) => Ok(Integration(appId) != null));

api.MapGet("integration/{appId:guid}", (Guid appId) =>
    Integration(appId) is JsonObject o ? Ok(o) : Err(404, "2010", "Integration not found"));

api.MapPost("integration", (JsonObject b) =>
{
    var o = Camel(b)!.AsObject();
    if (Integration(Guid.Parse((string?)o["integrationAppId"] ?? "")) != null)
        return Err(400, "2200", "An integration with this app id already exists");
    o["id"] = NewId(Arr("integrations"));
    o["concurrency"] = 1L;
    ItemIds(o);
    Arr("integrations").Add(o);
    return Ok(o);
});

api.MapPut("integration", (JsonObject b) => Put(Arr("integrations"), b, (old, o) => { ItemIds(o); return null; }));

api.MapPost("integration/log", (JsonObject b) =>
{
    var line = $"integration log [{L(b["Id"] ?? b["id"])}] {(string?)(b["Name"] ?? b["name"])}";
    Arr("integrationLog").Add(line);
    Console.WriteLine(line);
    return Ok(true);
});
#endregion

#region Simple records: lists, get, post, put
foreach (var (route, key, put) in new[] { ("customer", "customers", true), ("vendor", "vendors", true), ("part", "parts", true),
                                          ("service-rate", "serviceRates", false), ("travel-rate", "travelRates", false) })
{
    var a = Arr(key);
    api.MapGet(route + "/accounting-list", () => Ok(a.OfType<JsonObject>().Select(o => route is "customer" or "vendor"
        ? new { id = L(o["id"]), name = (string?)o["name"], active = (bool?)o["active"] ?? false } as object
        : new { id = L(o["id"]), name = (string?)o["name"], active = (bool?)o["active"] ?? false,
                charge = (decimal?)o[route == "part" ? "retail" : "charge"] ?? 0, cost = (decimal?)o["cost"] ?? 0 })));
    api.MapGet(route + "/{id:long}", (long id) => Find(a, id) is JsonObject o ? Ok(o) : Err(404, "2010", route + " not found"));
    api.MapPost(route, (JsonObject b) => Post(a, b));
    if (put)
        api.MapPut(route, (JsonObject b) => Put(a, b, (old, o) => NameRefused(a, o)));
}
#endregion

#region Work orders
api.MapGet("work-order-status/list", () => Ok(new { all = Arr("workOrderStatuses") }));
api.MapPost("work-order-status", (JsonObject b) => Post(Arr("workOrderStatuses"), b));

api.MapGet("workorder/accounting-list", () => Ok(Arr("workOrders").OfType<JsonObject>()
    .Where(w => string.IsNullOrEmpty((string?)w["invoiceNumber"]))
    .Select(w => new
    {
        id = L(w["id"]),
        customerId = L(w["customerId"]),
        customerName = (string?)Find(Arr("customers"), L(w["customerId"]))?["name"],
        workorderStatusName = (string?)Status(w)?["name"],
        serial = L(w["serial"]),
        serviceDate = (DateTime?)w["serviceDate"],
        color = (string?)Status(w)?["color"],
        projectName = (string?)w["projectViz"]
    })));

api.MapGet("workorder/{id:long}", (long id) =>
{
    if (Find(Arr("workOrders"), id)?.DeepClone() is not JsonObject w)
        return Err(404, "2010", "Work order not found");
    var s = Status(w);
    w["customerViz"] = (string?)Find(Arr("customers"), L(w["customerId"]))?["name"] ?? (string?)w["customerViz"];
    w["lastStateUserViz"] = (string?)Arr("workOrderStates").OfType<JsonObject>().LastOrDefault(x => L(x["workOrderId"]) == id)?["userViz"];
    w["lastStateNameViz"] = (string?)s?["name"];
    w["lastStateColorViz"] = (string?)s?["color"];
    w["lastStateCompletedViz"] = (bool?)s?["completed"] ?? false;
    w["lastStateLockedViz"] = (bool?)s?["locked"] ?? false;
    w["isLockedAtServer"] = (bool?)s?["locked"] ?? false;
    return Ok(w);
});

// header only: items and the current status stay as the server has them
api.MapPut("workorder", (JsonObject b) => Put(Arr("workOrders"), b, (old, o) =>
{
    if ((bool?)Status(old)?["locked"] == true)
        return Err(400, "2200", "Work order is locked by its current status \"" + (string?)Status(old)?["name"] + "\"");
    o["items"] = old["items"]?.DeepClone();
    o["lastStatusId"] = old["lastStatusId"]?.DeepClone();
    return null;
}));

api.MapPost("workorder/states", (JsonObject b, HttpContext ctx) =>
{
    var s = Camel(b)!.AsObject();
    var w = Find(Arr("workOrders"), L(s["workOrderId"]));
    var st = Find(Arr("workOrderStatuses"), L(s["workOrderStatusId"]));
    if (w == null || st == null)
        return Err(404, "2010", "Work order or work order status not found");
    var user = tokens[ctx.Request.Headers.Authorization.ToString()[7..]];
    s["id"] = NewId(Arr("workOrderStates"));
    s["concurrency"] = 1L;
    s["userId"] = L(user["id"]);
    s["userViz"] = (string?)user["name"];
    s["nameViz"] = (string?)st["name"];
    s["colorViz"] = (string?)st["color"];
    s["completedViz"] = (bool?)st["completed"] ?? false;
    s["lockedViz"] = (bool?)st["locked"] ?? false;
    s["created"] = DateTime.UtcNow;
    w["lastStatusId"] = L(st["id"]);
    w["concurrency"] = L(w["concurrency"]) + 1;
    s["newWOConcurrency"] = L(w["concurrency"]);
    Arr("workOrderStates").Add(s);
    return Ok(s);
});

api.MapGet("unit/meter-reading/{unitId:long}", (long unitId) => Ok(Arr("unitMeterReadings").OfType<JsonObject>()
    .Where(r => L(r["unitId"]) == unitId).OrderBy(r => (DateTime?)r["meterDate"]).LastOrDefault()));
#endregion

app.Run();

#region Helpers
IResult Ok(object? data) => Results.Json(new { data });
IResult Err(int status, string code, string message) => Results.Json(new { error = new { code, message } }, statusCode: status);
static long L(JsonNode? n) => n == null ? 0 : long.Parse(n.ToJsonString().Trim('"'));
JsonArray Arr(string key) => seed[key] as JsonArray ?? (JsonArray)(seed[key] = new JsonArray());
static JsonObject? Find(JsonArray a, long id) => a.OfType<JsonObject>().FirstOrDefault(o => L(o["id"]) == id);
static long NewId(IEnumerable<JsonNode?> a) => a.Select(o => L(o?["id"])).DefaultIfEmpty(0).Max() + 1;
JsonObject? Status(JsonObject w) => Find(Arr("workOrderStatuses"), L(w["lastStatusId"]));
JsonObject? Integration(Guid appId) => Arr("integrations").OfType<JsonObject>()
    .FirstOrDefault(o => Guid.TryParse((string?)o["integrationAppId"], out var g) && g == appId);

// util sends PascalCase keys (Newtonsoft defaults); records are kept with camelCase keys
static JsonNode? Camel(JsonNode? n) => n switch
{
    JsonObject o => new JsonObject(o.Select(p => KeyValuePair.Create(JsonNamingPolicy.CamelCase.ConvertName(p.Key), Camel(p.Value)))),
    JsonArray a => new JsonArray(a.Select(Camel).ToArray()),
    _ => n?.DeepClone()
};

object SignIn(JsonObject u)
{
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = u;
    return new { tfa = false, token, name = (string?)u["name"], roles = L(u["roles"]), usertype = L(u["usertype"]), l = false };
}

IResult? NameRefused(JsonArray a, JsonObject o)
{
    var name = (string?)o["name"];
    if (string.IsNullOrWhiteSpace(name))
        return Err(400, "2200", "Name is required");
    if (a.OfType<JsonObject>().Any(x => L(x["id"]) != L(o["id"]) && (string?)x["name"] == name))
        return Err(400, "2200", $"Name \"{name}\" is already in use");
    return null;
}

IResult Post(JsonArray a, JsonObject body)
{
    var o = Camel(body)!.AsObject();
    if (NameRefused(a, o) is IResult refused)
        return refused;
    o["id"] = NewId(a);
    o["concurrency"] = 1L;
    a.Add(o);
    return Ok(o);
}

// replaces the record whose id the body names, when its concurrency is current; check may refuse or adjust
IResult Put(JsonArray a, JsonObject body, Func<JsonObject, JsonObject, IResult?> check)
{
    var o = Camel(body)!.AsObject();
    var old = Find(a, L(o["id"]));
    if (old == null)
        return Err(404, "2010", "Object not found");
    if (L(old["concurrency"]) != L(o["concurrency"]))
        return Err(409, "2005", "Concurrency conflict: the object was changed since it was read");
    if (check(old, o) is IResult refused)
        return refused;
    o["concurrency"] = L(old["concurrency"]) + 1;
    a[a.IndexOf(old)] = o;
    return Ok(o);
}

// new integration links (id 0) get ids
void ItemIds(JsonObject o)
{
    var items = (o["items"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().ToList();
    long next = NewId(Arr("integrations").OfType<JsonObject>().SelectMany(i => (i["items"] as JsonArray)?.ToList() ?? new List<JsonNode?>()).Concat(items));
    foreach (var it in items.Where(it => L(it["id"]) == 0))
        it["id"] = next++;
}
#endregion
