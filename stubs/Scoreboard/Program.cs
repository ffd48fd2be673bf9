// Stands in for the game's scoreboard server: GET /news, POST (or PUT) /dailyScore, GET /dailyScores on loopback HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

/// <summary>
/// Settings: --port N or env SCOREBOARD_PORT (default 5080); --news FILE or env SCOREBOARD_NEWS
/// (default news.json beside the program); --data FILE or env SCOREBOARD_DATA (default
/// daily_scores.json beside the program), where posted scores are kept across restarts.
/// </summary>
static class Program
{
    class Entry
    {
        public int Date;
        public string UserId;
        public string UserName;
        public int Score;
        public string Build;
    }

    static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true };
    static List<Entry> scores = new List<Entry>();
    static string newsFile, dataFile;

    static string Setting(string[] args, string flag, string env, string fallback)
    {
        int i = Array.IndexOf(args, flag);
        if (i >= 0 && i + 1 < args.Length) return args[i + 1];
        return Environment.GetEnvironmentVariable(env) ?? fallback;
    }

    static int Main(string[] args)
    {
        int port = int.Parse(Setting(args, "--port", "SCOREBOARD_PORT", "5080"));
        newsFile = Setting(args, "--news", "SCOREBOARD_NEWS", Path.Combine(AppContext.BaseDirectory, "news.json"));
        dataFile = Setting(args, "--data", "SCOREBOARD_DATA", Path.Combine(AppContext.BaseDirectory, "daily_scores.json"));
        if (File.Exists(dataFile)) scores = JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(dataFile), Json);

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        Console.WriteLine("Scoreboard listening on http://127.0.0.1:" + port + "/ (news: " + newsFile + ", scores: " + dataFile + ")");
        while (true) {
            var context = listener.GetContext();
            try {
                Handle(context);
            } catch (Exception e) {
                Console.Error.WriteLine(e.Message);
                Answer(context, 400, "{\"error\":\"bad request\"}");
            }
        }
    }

    static void Handle(HttpListenerContext context)
    {
        var request = context.Request;
        string path = request.Url.AbsolutePath.TrimEnd('/');
        Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery);
        if (request.HttpMethod == "GET" && path == "/news") {
            Answer(context, 200, File.ReadAllText(newsFile));
        } else if ((request.HttpMethod == "POST" || request.HttpMethod == "PUT") && path == "/dailyScore") {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            Answer(context, 200, Store(body));
        } else if (request.HttpMethod == "GET" && path == "/dailyScores") {
            var q = request.QueryString;
            Answer(context, 200, Board(int.Parse(q["date"]), q["UserId"], int.TryParse(q["limit"], out var n) ? n : 10));
        } else {
            Answer(context, 404, "{\"error\":\"not found\"}");
        }
    }

    /// <summary>Keeps the score sent as a DailyScore ({"Path":{Build,Date,UserId},"Data":{Score,UserName,...}}); a user's later score for the same day replaces the earlier one.</summary>
    static string Store(string body)
    {
        using var doc = JsonDocument.Parse(body);
        var p = doc.RootElement.GetProperty("Path");
        var d = doc.RootElement.GetProperty("Data");
        var entry = new Entry {
            Date = p.GetProperty("Date").GetInt32(),
            UserId = p.GetProperty("UserId").GetString(),
            Build = p.TryGetProperty("Build", out var b) ? b.GetString() : null,
            Score = d.GetProperty("Score").GetInt32(),
            UserName = d.TryGetProperty("UserName", out var u) ? u.GetString() : ""
        };
        scores.RemoveAll(s => s.Date == entry.Date && s.UserId == entry.UserId);
        scores.Add(entry);
        File.WriteAllText(dataFile, JsonSerializer.Serialize(scores, Json));
        return "{}";
    }

    /// <summary>The day's scores, best first, in DailyScoreboard's shape: Date, Scores (Rank, Score, UserName, IsYou), Count, Rank (the asking user's, 0 if none).</summary>
    static string Board(int date, string userId, int limit)
    {
        var day = scores.Where(s => s.Date == date).OrderByDescending(s => s.Score).ToList();
        var rows = day.Select((s, i) => new { Rank = i + 1, s.Score, UserName = s.UserName ?? "", IsYou = userId != null && s.UserId == userId });
        int rank = day.FindIndex(s => userId != null && s.UserId == userId) + 1;
        return JsonSerializer.Serialize(new { Date = date, Scores = rows.Take(limit).ToArray(), Count = day.Count, Rank = rank });
    }

    static void Answer(HttpListenerContext context, int status, string json)
    {
        var bytes = Encoding.UTF8.GetBytes(json);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }
}
