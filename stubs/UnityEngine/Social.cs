// Stand-in for the Unity engine's Social API and the platform behind it (Game Center, Google Play Games), which is not rebuilt:
// it keeps the latest progress of each achievement on this machine and always reports success.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Social.progress[achievementID] = progress;
            callback(true);
        }

        public static void LoadAchievements(Action<IAchievement[]> callback) =>
            callback(progress.Select(p => (IAchievement)new Achievement { id = p.Key, percentCompleted = p.Value }).ToArray());

        class Achievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
    }
}
