// Stand-in for the game's server (the "sc_gate_ver2" gate and its pages): a small HttpListener on
// 127.0.0.1 that answers each `page` the game posts, in the reply format the game parses, from what
// it has been sent (kept in memory; saves also in a file, GAME_SERVER_SAVES), the clock and data.txt. Purchases always answer unpaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Web;

public static class GameServer
{
    class Player
    {
        public int RankLevel = 1, Points, PvpPoint = 1000;
        public int RewardSeason;             // an ended season whose result was sent and whose reward waits
        public Dictionary<int, int> Stages = new Dictionary<int, int>();   // season -> stage
        public List<string> Mail = new List<string>();                    // gifts for this player alone
        public int[] Items = new int[20], ItemsVip = new int[20];
        public string Soul;                  // the soul weapons the player sent, '@'-joined
        public HashSet<string> Coupons = new HashSet<string>(), IgawCoupons = new HashSet<string>(), Gifts = new HashSet<string>();
    }

    static readonly Dictionary<string, Player> Players = new Dictionary<string, Player>();
    // Saves (id -> save blob) and recovery requests, kept in the file that GAME_SERVER_SAVES names
    // (when set): read at start, written after each change, so that the next run finds them.
    class Kept { public Dictionary<string, string> Saves { get; set; } = new(); public HashSet<string> Recovery { get; set; } = new(); }
    static readonly string KeptFile = Environment.GetEnvironmentVariable("GAME_SERVER_SAVES");
    static readonly Kept Store = File.Exists(KeptFile ?? "") ? JsonSerializer.Deserialize<Kept>(File.ReadAllText(KeptFile)) : new Kept();
    static Dictionary<string, string> Saves => Store.Saves;
    static HashSet<string> Recovery => Store.Recovery;
    static void Keep() { if (!string.IsNullOrEmpty(KeptFile)) File.WriteAllText(KeptFile, JsonSerializer.Serialize(Store)); }
    static readonly List<string[]> Data = new List<string[]>();
    static readonly DateTime Started = DateTime.UtcNow;
    static int ListVersion;

    public static void Main(string[] args)
    {
        string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8090";
        foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "data.txt")))
            if (line.Trim().Length > 0 && !line.StartsWith("#")) Data.Add(line.Split(' ', 3));
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("game server on http://127.0.0.1:" + port);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            var form = HttpUtility.ParseQueryString(body);
            string reply;
            lock (Players) reply = Answer(form);
            Console.WriteLine(form["page"] + " " + form["mode"] + form["sort"] + " -> " + (reply.Length > 80 ? reply.Substring(0, 80) + "..." : reply));
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static string Setting(string kind, string key) =>
        Data.Where(d => d[0] == kind && d[1] == key).Select(d => d.Length > 2 ? d[2] : string.Empty).FirstOrDefault();

    static long NowMs => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

    static Player Of(string id)
    {
        id ??= string.Empty;
        if (!Players.TryGetValue(id, out Player p)) Players[id] = p = new Player();
        return p;
    }

    // A coupon of data.txt gives its gems once to each player ("0" when unknown or used).
    static string Coupon(string code, HashSet<string> used)
    {
        string gems = Setting("coupon", code);
        return gems != null && used.Add(code) ? gems : "0";
    }

    static int Int(string s) => int.TryParse(s, out int v) ? v : 0;

    static string Saved(string id) => id != null && Saves.TryGetValue(id, out string blob) ? blob : null;

    public static string Answer(System.Collections.Specialized.NameValueCollection f)
    {
        string mode = f["mode"];
        if (f["page"] == null) return "0";   // the banner page: no banner
        switch (f["page"])
        {
            case "sc_start_check4":
            case "sc_admin_checkstop_ver2":
                return "OK";
            // A phone that data.txt lists as caught cheating: its ranking shows the block popup.
            case "sc_logCHEAT_Check":
                return Setting("cheat", f["phone"] ?? string.Empty) != null ? "cheat" : "OK";
            case "sc_logsave":
            case "sc_logIAP":
            case "sc_logBoosterEvent":
            case "check_igaw":
            case "sc_ios_recovery":
                return "OK";
            case "sc_servertime":
                return NowMs.ToString();
            case "sc_servertime_daybase":
                // The start of the server's day, in ms: its callers add a day (86,400,000) to it
                // and compare it with sc_servertime.
                return new DateTimeOffset(DateTime.Today).ToUnixTimeMilliseconds().ToString();
            case "sc_version5":
            {
                string version = Int(f["version"]).ToString();
                return "_#" + version + "#" + version + "#_#" + version + "#" + version + "#" + NowMs + "#" + Setting("cafe", "link") + "#1/1/1/1/1/1";
            }

            // Saves: kept under the ids the game sends them with.
            case "sc_movedata3":
            {
                string id = string.IsNullOrEmpty(f["googleid"]) ? f["rankid"] : f["googleid"];
                if (mode == "SAVE") { Saves[id] = f["data"]; Keep(); return "OK"; }
                if (mode == "LOAD_CHECK") return Saved(id) != null ? "OK" : "NODATA";
                if (mode == "LOAD") return Saved(id) ?? (Players.ContainsKey(f["rankid"] ?? string.Empty) ? "NODATA" : "NOUSER");
                return "OK";
            }
            case "sc_savedata3":
            {
                string id = f["rankid"];
                if (mode == "SAVE") { Saves[id] = f["savedata"]; if (!string.IsNullOrEmpty(f["phone"])) Saves["tel:" + f["phone"]] = f["savedata"]; Keep(); return "OK"; }
                if (mode == "RECOVERY_REQUEST") { if (Saved(id) == null) return "FAIL_ID"; Recovery.Add(id); Keep(); return "OK"; }
                if (mode == "RECOVERY_READY_CHECK") return Recovery.Contains(id) && Saved(id) != null ? "SUCCESS" : "WAIT";
                if (mode == "RECOVERY_LOAD") return Saved(id) is string save ? "OK_" + save : "FAIL";
                return "OK";
            }
            case "sc_movedata_event_by_tel":
                return (mode == "LOAD_ID" ? Saved(f["rankid"]) : Saved("tel:" + f["tel"])) ?? "NO";
            case "sc_ios_event_recovery":
            {
                string id = "ios:" + f["rankid"];
                if (mode == "CHECK") return Saved(id) != null ? "LOAD_READY" : "SAVE_READY";
                if (mode == "SAVE") { Saves[id] = f["data"]; Keep(); return "OK"; }
                if (mode == "LOAD") return Saved(id) ?? "NODATA";
                return "OK";
            }
            case "sc_RestoreIOS":
                return mode == "SAVE" ? "OK" : Saved(f["id"]) ?? "NOUSER";

            // Purchases are never paid here.
            case "sc_inappcheck_Android":
                return "{\"error\":\"unpaid\"}";
            case "sc_inappcheck_ios":
                return "FAIL";
            case "sc_packagemonth_ver4":
                return "#STOP#1";
            case "sc_packagemonth_ver3":
                return f["sort"] == "GET" ? "0#NO" : "0#NO#0";

            case "sc_event_Info":
            {
                string days = Setting("event", f["event"]);
                return days == null ? "0" : Started.AddDays(Int(days)).Subtract(DateTime.UnixEpoch).Ticks / TimeSpan.TicksPerMillisecond + "";
            }
            case "sc_couponinfo_cashknight_ver1":
                return Coupon(f["coupon"], Of(f["rankid"]).Coupons);
            // The IGAWorks coupon check (the plugin stand-in posts here): the coupon's gems, once a player.
            case "igaw_coupon":
                return Coupon(f["coupon"], Of(f["userid"]).IgawCoupons);
            case "sc_gift_client_info4":
            {
                Player p = Of(f["id"]);
                var gifts = Data.Where(d => d[0] == "gift").Select(d => d[1] + (d.Length > 2 ? " " + d[2] : "")).Concat(p.Mail)
                    .Where(g => !p.Gifts.Contains(g.Split('#')[0])).ToList();
                return gifts.Count == 0 ? "empty" : "x@" + string.Join("@", gifts);
            }

            case "sc_gift_client_get4":
                return Of(f["id"]).Gifts.Add(f["gift"]) ? "OK" : "ALREADY";
            case "sc_rankingid_make":
                if (Players.ContainsKey(f["id"]) || string.IsNullOrEmpty(f["id"])) return "EXIST";
                Of(f["id"]);
                return "OK";

            case "sc_getlevelinfo_ver3":
            {
                Player p = Of(f["id"]);
                return p.RankLevel + "#" + Season + "#_#20#" + Setting("ranking", "reward");
            }
            case "sc_sendranking_ver6":
                return Ranking(f);
            // The reward of the ended season whose result was sent: its points, and its cash in the gift box.
            case "sc_rankpointget_ver3":
            {
                Player p = Of(f["id"]);
                int rank = p.RewardSeason > 0 ? Rank(f["id"], p.RewardSeason) : 0;
                if (rank == 0) return "OK";
                p.Points += RewardPoints(rank);
                string[] cash = Setting("ranking", "reward").Split('v');
                if (rank < cash.Length) p.Mail.Add("rank" + p.RewardSeason + "#cash#" + cash[rank] + "#Ranking reward");
                p.RewardSeason = 0;
                return "OK";
            }
            case "sc_rankpointshop_ver3":
            {
                Player p = Of(f["id"]);
                int price = Int(f["use_point"]), priceVip = Int(f["use_point_vip"]);
                if (price > 0 && price <= p.Points) { p.Points -= price; p.Items[Int(f["buy_list"])]++; }
                if (priceVip > 0 && priceVip <= p.Points) { p.Points -= priceVip; p.ItemsVip[Int(f["buy_list_vip"])]++; }
                return p.Points + "/" + string.Concat(p.Items.Select(i => i + "#")) + "/" + p.Points + "/" + string.Concat(p.ItemsVip.Select(i => i + "#"));
            }

            // Soul-weapon PvP: opponents are the other players who sent their soul weapons.
            case "sc_soulweaponInfo_save":
                Of(f["rankid"]).Soul = f["info"];
                return "OK";
            case "sc_soulweapon_refreshRaking_ver3":
            {
                Player p = Of(f["rankid"]);
                if (p.Soul == null) return "error-2-userinfo-empty";
                // A win adds the 3 points that the reward popup shows ("+3P"); "INFO" only asks.
                p.PvpPoint = Math.Max(0, p.PvpPoint + (f["result"] == "WIN" || f["result"] == "1" ? 3 : f["result"] == "INFO" ? 0 : -10));
                return f["rankid"] + "@0@" + p.PvpPoint + "@" + PvpRank(f["rankid"]);
            }
            case "sc_soulweaponInfo_get_ver5":
            {
                string me = f["myid"];
                var others = Players.Where(kv => kv.Key != me && kv.Value.Soul != null).ToList();
                // Alone on this server, the player meets the copy of his own soul weapons.
                if (others.Count == 0) others = Players.Where(kv => kv.Key == me && kv.Value.Soul != null).ToList();
                if (others.Count == 0) return "error-2-userinfo-empty";
                var pick = others.FirstOrDefault(kv => kv.Key == f["rankid"]);
                if (pick.Key == null) pick = others[new Random().Next(others.Count)];
                return "0@" + Of(me).PvpPoint + "@" + pick.Key + "@" + pick.Value.Soul + "@" + PvpRank(me);
            }
        }
        return "OK";
    }

    // Seasons follow the calendar: season N is the Nth span of the season's days since 1970-01-01.
    static long SeasonMs => Int(Setting("ranking", "days")) * 86400000L;
    static int Season => (int)(NowMs / SeasonMs) + 1;

    static List<KeyValuePair<string, Player>> Ranked(int season) =>
        Players.Where(kv => kv.Key.Length > 0 && kv.Value.Stages.GetValueOrDefault(season) > 0).OrderByDescending(kv => kv.Value.Stages[season]).ToList();

    static int Rank(string id, int season) => Ranked(season).FindIndex(kv => kv.Key == id) + 1;

    // The season reward's points for a rank: the tiers of data.txt for ranks 1-5, the 6th for 6-10, the 10th after.
    static int RewardPoints(int rank)
    {
        int[] tiers = Setting("ranking", "reward").Split('v')[0].Split('-').Select(int.Parse).ToArray();
        return tiers[Math.Min(rank <= 5 ? rank - 1 : rank <= 10 ? 5 : 9, tiers.Length - 1)];
    }

    static int PvpRank(string id) => Players.Where(kv => kv.Value.Soul != null).OrderByDescending(kv => kv.Value.PvpPoint).ToList().FindIndex(kv => kv.Key == id);

    // rank-total-listVer-10th-20th-30th-50th-msLeft-rewardPoints-<10 "id#stage" joined by '/'>-[TOP]id/stage/...
    // To a player whose season (rankver) has ended: that season's result without the top list, then
    // ^newSeason^his stage in it.
    static string Ranking(System.Collections.Specialized.NameValueCollection f)
    {
        string id = f["id"];
        int season = Int(f["rankver"]), stage = Int(f["todaystage"]);
        bool ended = season > 0 && season < Season;
        if (!ended) season = Season;
        if (!string.IsNullOrEmpty(id) && stage > Of(id).Stages.GetValueOrDefault(season)) { Of(id).Stages[season] = stage; ListVersion++; }
        var ranked = Ranked(season);
        int place = Rank(id, season), rank = Math.Max(1, place);
        string StageAt(int place) => place <= ranked.Count ? ranked[place - 1].Value.Stages[season].ToString() : "0";
        var near = new List<string>();
        int from = Math.Max(0, rank - 5);
        for (int i = from; i < from + 10; i++) near.Add(i < ranked.Count ? ranked[i].Key + "#" + ranked[i].Value.Stages[season] : "_ID" + i + "#0");
        string top = string.Join("/", ranked.Take(5).Select(kv => kv.Key + "/" + kv.Value.Stages[season]));
        long left = Season * SeasonMs - NowMs;
        string reply = rank + "-" + ranked.Count + "-" + ListVersion + "-" + StageAt(10) + "-" + StageAt(20) + "-" + StageAt(30) + "-" + StageAt(50)
            + "-" + left + "-" + RewardPoints(rank) + "-" + string.Join("/", near) + (ended ? "" : "-[TOP]" + top);
        if (!ended) return reply;
        if (place > 0) Of(id).RewardSeason = season;
        return reply + "^" + Season + "^" + Of(id).Stages.GetValueOrDefault(season);
    }
}
