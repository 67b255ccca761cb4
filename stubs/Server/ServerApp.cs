// Stand-in for the game's server (not the real one): builds the app, maps every /NAME.php endpoint,
// reads requests (query string and JSON body) and writes the plain-text and JSON replies the client reads.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public static class ServerApp {
	public const string DefaultUrl = "http://127.0.0.1:5080";
	/// <summary>The latest client version; the host's default client version is the same.</summary>
	public const string DefaultVersion = "1.0.0";
	public const string DefaultNotice = "Welcome to the island! Build, fish and trade with your friends.";

	/// <summary>Builds, maps and starts the server on url (tests); the caller stops it.
	/// notice: null = the default notice, "" = no notice.</summary>
	public static WebApplication Start(string url, string latestVersion = null, string notice = null) {
		WebApplication app = Build(new string[0], latestVersion, notice, url, quiet: true);
		app.StartAsync().GetAwaiter().GetResult();
		return app;
	}

	/// <summary>The app with every endpoint mapped. Settings: --urls, --version V, --notice TEXT, --level N, --quest ID
	/// (command line or configuration); the parameters, when given, win. quiet: warnings only (no start-up lines).</summary>
	public static WebApplication Build(string[] args, string latestVersion = null, string notice = null, string url = null, bool quiet = false) {
		WebApplicationBuilder builder = WebApplication.CreateBuilder(args.Prepend("--hostBuilder:reloadConfigOnChange=false").ToArray());
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		if (!quiet) builder.Logging.AddFilter("Microsoft.Hosting.Lifetime", LogLevel.Information);
		builder.WebHost.UseUrls(url ?? builder.Configuration["urls"] ?? DefaultUrl);
		State state = new State(latestVersion ?? builder.Configuration["version"] ?? DefaultVersion,
			notice ?? builder.Configuration["notice"] ?? DefaultNotice);
		if (long.TryParse(builder.Configuration["level"], out long level) && level >= 1) state.StartLevel = level;
		if (!string.IsNullOrEmpty(builder.Configuration["quest"])) state.StartQuest = builder.Configuration["quest"];
		builder.Services.AddSingleton(state);
		WebApplication app = builder.Build();
		AccountEndpoints.Map(app, state);
		IslandEndpoints.Map(app, state);
		FriendEndpoints.Map(app, state);
		FishingEndpoints.Map(app, state);
		return app;
	}

	/// <summary>Serves /name for GET and POST; the handler runs under the state lock.</summary>
	public static void On(WebApplication app, State state, string name, Func<Req, IResult> handler) {
		app.MapMethods("/" + name, new[] { "GET", "POST" }, async (HttpContext ctx) => {
			Req req = await Req.Read(ctx);
			lock (state.Sync) {
				return handler(req);
			}
		});
	}

	// ---- replies ----

	static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

	/// <summary>A plain body exactly as given: no newline, no BOM.</summary>
	public static IResult Text(string body) => Results.Text(body, "text/plain; charset=utf-8");

	/// <summary>JSON with the names as written; every character outside ASCII escaped, so the body is
	/// ASCII (the EUC-KR readers get the same bytes).</summary>
	public static IResult Json(object value) {
		string json = JsonSerializer.Serialize(value, JsonOptions);
		StringBuilder sb = new StringBuilder(json.Length);
		foreach (char c in json) {
			if (c < 128) sb.Append(c);
			else sb.Append("\\u").Append(((int)c).ToString("x4"));
		}
		return Results.Text(sb.ToString(), "application/json; charset=utf-8");
	}

	public static string Date(DateTime t) => t.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
	public static string Str(long v) => v.ToString(CultureInfo.InvariantCulture);
	public static string Str(double v) => v.ToString("0.##", CultureInfo.InvariantCulture);
}

/// <summary>One request's values: the query string, then the scalars of a JSON object body (numbers and
/// strings alike, as text), plus the body itself for nested values.</summary>
public sealed class Req {
	readonly Dictionary<string, string> values = new Dictionary<string, string>();
	public JsonElement Body;
	public HttpRequest Http;

	public string this[string key] => values.TryGetValue(key, out string v) ? v : null;

	public long Long(string key, long fallback = 0) {
		string s = this[key];
		if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) return l;
		if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return (long)Math.Round(d);
		return fallback;
	}

	public double Double(string key, double fallback = 0) =>
		double.TryParse(this[key], NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : fallback;

	public static async Task<Req> Read(HttpContext ctx) {
		Req req = new Req { Http = ctx.Request };
		foreach (var q in ctx.Request.Query) req.values[q.Key] = q.Value.ToString();
		string text;
		using (StreamReader reader = new StreamReader(ctx.Request.Body, Encoding.UTF8)) {
			text = await reader.ReadToEndAsync();
		}
		if (text.TrimStart().StartsWith("{")) {
			try {
				using JsonDocument doc = JsonDocument.Parse(text);
				req.Body = doc.RootElement.Clone();
				foreach (JsonProperty p in req.Body.EnumerateObject()) req.values[p.Name] = Scalar(p.Value);
			} catch (JsonException) {
			}
		}
		return req;
	}

	/// <summary>A JSON value as text: strings as they are, numbers as written, null as null.</summary>
	public static string Scalar(JsonElement e) {
		switch (e.ValueKind) {
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Null:
			case JsonValueKind.Undefined: return null;
			case JsonValueKind.True: return "true";
			case JsonValueKind.False: return "false";
			default: return e.GetRawText();
		}
	}
}
