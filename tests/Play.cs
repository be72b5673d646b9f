using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Host;
using UnityEngine;

/// <summary>
/// The game as a user plays it: started the host's way (Scenes.Start), driven with the host's
/// commands, against the stand-in game server running in this process.
/// </summary>
static class Play
{
    public const string Root = "UI Root/screen_game/";
    public const string Field = Root + "page_field/";

    /// <summary>The stand-in server's address (GAME_SERVER), started once.</summary>
    public static readonly string Server = StartServer();

    static string StartServer()
    {
        int port = FreePort();
        string saves = Path.Combine(Path.GetTempPath(), "game-server-saves-" + port + ".json");
        Environment.SetEnvironmentVariable("GAME_SERVER_SAVES", saves);
        File.Delete(saves);
        AppDomain.CurrentDomain.ProcessExit += (_, _) => File.Delete(saves);
        new Thread(() => GameServer.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
        string url = "http://127.0.0.1:" + port;
        AwaitListening(port);
        Environment.SetEnvironmentVariable("GAME_SERVER", url);
        return url;
    }

    public static int FreePort()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    /// <summary>Waits (up to 10 s) until a server listens on the port.</summary>
    public static void AwaitListening(int port)
    {
        for (int i = 0; i < 200; i++)
        {
            try { using (new TcpClient("127.0.0.1", port)) break; }
            catch (SocketException) { Thread.Sleep(50); }
        }
    }

    /// <summary>The new player's state, taken as the tests load, before any game has run.</summary>
    public static string NewPlayer { get; private set; }

    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void TakeNewPlayer() => NewPlayer = DEF.getSaveData();

    /// <summary>A first start on a new device: the new player's state, nothing saved, the first scene.</summary>
    public static void NewGame()
    {
        _ = Server;
        Engine.Reset();
        RootInit.gLoadBlock = false;
        RootInit.gSaveBlock = false;
        DEF.LOAD_DATA(NewPlayer);
        PlayerPrefs.DeleteAll();
        Scenes.Start();
    }

    /// <summary>
    /// A returning player's game: the save of a player who has finished the shop tutorial, with
    /// the given fields ("DEF." is added to a bare name) set, then the start up to the field.
    /// </summary>
    public static void Returning(params (string field, object value)[] fields)
    {
        _ = Server;
        JsonNode save = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "returning.json")));
        foreach (var (field, value) in fields)
            save[field.Contains('.') ? field : "DEF." + field] = JsonSerializer.SerializeToNode(value);
        RootInit.gLoadBlock = false;
        RootInit.gSaveBlock = false;
        PlayerPrefs.DeleteAll();
        EncryptedPlayerPrefs.SetString("gSave", save.ToJsonString());
        Start();
    }

    /// <summary>The next start of a returning player, from the save as it is: up to the field.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Start();
        Engine.Run(12);
        Tap("UI Root/Camera/screen_intro", "OnClick_Start");
        Engine.Run(4);
    }

    /// <summary>The host's command line: tap PATH [METHOD], type PATH TEXT, wait SECONDS.</summary>
    public static void Do(string command) => Program.Command(command, TextWriter.Null);

    /// <summary>The host's tap; a tap that nothing answers fails the test.</summary>
    public static void Tap(string path, string method = "OnClick")
    {
        Xunit.Assert.True(Program.Tap(path, method), "nothing under " + path + " answers " + method);
        Engine.Run(Engine.FixedStep);
    }

    public static void Wait(float seconds) => Engine.Run(seconds);

    /// <summary>The text of the label at PATH, as `show` prints it.</summary>
    public static string Label(string path) => Program.Find(path).GetComponent<UILabel>().text;

    public static bool Shown(string path) => Program.Find(path).activeInHierarchy;

    /// <summary>What `show PATH` prints.</summary>
    public static string Show(string path)
    {
        var text = new StringWriter();
        Program.Show(path, text);
        return text.ToString();
    }
}
