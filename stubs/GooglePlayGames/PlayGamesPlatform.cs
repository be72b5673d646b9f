// Stand-in for Google Play Games for Unity (GooglePlayGames.PlayGamesPlatform and friends). Nobody
// signs in here: Activate leaves Unity's Social platform as it is (which answers not signed in),
// and the user's ID and e-mail read as a signed-out client gives them ("0" and null).
using System;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform
    {
        static PlayGamesPlatform sInstance;

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (sInstance == null) sInstance = new PlayGamesPlatform();
                return sInstance;
            }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            sInstance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            return Instance;
        }

        public string GetUserId()
        {
            return "0";
        }

        public string GetUserEmail()
        {
            return null;
        }
    }

    public class PlayGamesLocalUser
    {
        public string Email { get { return null; } }
    }
}

namespace GooglePlayGames.OurUtils
{
    public class PlayGamesHelperObject
    {
        /// <summary>Runs the action on the next frame, on the game's thread.</summary>
        public static void RunOnGameThread(Action action)
        {
            StubSupport.Later.Run(action);
        }
    }
}
