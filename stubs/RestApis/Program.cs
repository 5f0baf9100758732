// Stand-in for the PostMaria and Sintia REST services, for trying the clients in
// 002_NotaDeEntregaDA/src/REST locally. One HttpListener on 127.0.0.1 serves both, one port each.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

var options = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2)
{
    options[args[i].TrimStart('-')] = args[i + 1];
}
string Option(string name, string? fallback = null) =>
    options.GetValueOrDefault(name) ?? fallback ?? throw new ArgumentException("missing --" + name);

int postMariaPort = int.Parse(Option("postmaria-port", "5080"));
int sintiaPort = int.Parse(Option("sintia-port", "5081"));
int lifetime = int.Parse(Option("token-lifetime", "600"));
string user = Option("user"), password = Option("password");
string importadores = File.ReadAllText(Option("importadores"));
var postMariaTokens = new TokenStore(lifetime);
var sintiaTokens = new TokenStore(lifetime);

// Each caratula names its despachante in cuitDespachante, which is not served.
var caratulas = new List<(string Despachante, DateTime Fecha, JsonObject Json)>();
foreach (JsonObject c in JsonSerializer.Deserialize<List<JsonObject>>(File.ReadAllText(Option("caratulas")))!)
{
    string despachante = (string)c["cuitDespachante"]!;
    c.Remove("cuitDespachante");
    caratulas.Add((despachante, c["fechaOficializacion"]!.GetValue<DateTime>().Date, c));
}

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{postMariaPort}/");
listener.Prefixes.Add($"http://127.0.0.1:{sintiaPort}/");
listener.Start();
Console.WriteLine($"PostMaria on http://127.0.0.1:{postMariaPort}, Sintia on http://127.0.0.1:{sintiaPort}");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    try
    {
        (int status, string body) = Handle(context.Request);
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        context.Response.StatusCode = status;
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }
    catch (Exception e) when (e is HttpListenerException or IOException)
    {
        // The client hung up; serve the next one.
    }
}

(int, string) Handle(HttpListenerRequest request)
{
    string service = request.LocalEndPoint.Port == postMariaPort ? "PostMaria" : "Sintia";
    string? authorization = request.Headers["Authorization"];
    return $"{service} {request.HttpMethod} {request.Url!.AbsolutePath}" switch
    {
        "PostMaria POST /Login" => LogIn(request, "Usuario", postMariaTokens.Issue),
        "Sintia POST /Account/Login" =>
            LogIn(request, "UserName", () => JsonSerializer.Serialize(new { AccessToken = sintiaTokens.Issue() })),
        "PostMaria GET /caratulas/GetCaratulasMensual" =>
            postMariaTokens.Accepts(authorization) ? GetCaratulas(request.QueryString) : (401, ""),
        "Sintia GET /DespachanteImportador/GetImportadores" =>
            sintiaTokens.Accepts(authorization) ? (200, importadores) : (401, ""),
        _ => (404, ""),
    };
}

// 400 for a body that is not a JSON object, 401 for wrong credentials.
(int, string) LogIn(HttpListenerRequest request, string userField, Func<string> issue)
{
    JsonObject? body = null;
    try
    {
        body = JsonNode.Parse(request.InputStream) as JsonObject;
    }
    catch (JsonException)
    {
        // Not JSON: body stays null.
    }
    if (body == null)
    {
        return (400, "body must be a JSON object");
    }
    bool known = body[userField]?.ToString() == user && body["Password"]?.ToString() == password;
    return known ? (200, issue()) : (401, "");
}

// Caratulas of one despachante officialized between two days, both included.
(int, string) GetCaratulas(System.Collections.Specialized.NameValueCollection query)
{
    string? cuit = query["CuitDespachante"];
    if (cuit is not { Length: 11 } || !cuit.All(char.IsAsciiDigit))
    {
        return (400, "CuitDespachante must be 11 digits");
    }
    if (!TryParseDay(query["FechaOficializacionDesde"], out DateTime desde)
        || !TryParseDay(query["FechaOficializacionHasta"], out DateTime hasta))
    {
        return (400, "dates must be dd/MM/yyyy");
    }
    var found = caratulas.Where(c => c.Despachante == cuit && c.Fecha >= desde && c.Fecha <= hasta);
    return (200, JsonSerializer.Serialize(found.Select(c => c.Json)));
}

bool TryParseDay(string? text, out DateTime day) =>
    DateTime.TryParseExact(text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
