// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (with GameCenter): the local
// platform, where sign-in answers "not signed in" and reports fail.
using System;

namespace UnityEngine.SocialPlatforms
{
    public enum UserState { Online, OnlineAndAway, OnlineAndBusy, Offline, Playing }

    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
        bool isFriend { get; }
        UserState state { get; }
        Texture2D image { get; }
    }
    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
        bool underage { get; }
    }
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
        bool hidden { get; }
        DateTime lastReportedDate { get; }
    }
    public interface IAchievementDescription
    {
        string id { get; set; }
        string title { get; }
        string achievedDescription { get; }
        string unachievedDescription { get; }
        bool hidden { get; }
        int points { get; }
    }
    /// <summary>What Social hands on to (kept to the members the game reaches through Social).</summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    /// <summary>No account on this device: sign-in and reports answer false.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser => this;
        /// <summary>
        /// Both reports are dropped with false; Unity's Local platform records them and answers
        /// true once its user is signed in.
        /// </summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
        public void ReportScore(long score, string board, Action<bool> callback) => callback?.Invoke(false);
        public void ShowAchievementsUI() { }
        public void ShowLeaderboardUI() { }
        /// <summary>
        /// Answers false and stays signed out, whereas Unity's Local platform signs in a made-up
        /// local user and answers true.
        /// </summary>
        public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
        public bool authenticated => false;
        public bool underage => false;
        public string userName => "";
        public string id => "";
        public bool isFriend => false;
        public UserState state => UserState.Offline;
        public Texture2D image => null;
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform : Local
    {
        public static void ShowDefaultAchievementCompletionBanner(bool value) { }
        public static void ResetAllAchievements(Action<bool> callback) => callback?.Invoke(false);
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        static ISocialPlatform active;
        public static ISocialPlatform Active { get => active ?? (active = new Local()); set => active = value; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}
