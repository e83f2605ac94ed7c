// Stand-in for the LeanCloud SDK's storage types the scripts use (LCUser, LCFile, LCLeaderboard):
// rankings are read from persistentDataPath/leaderboard_<name>.json, a list of {"nickname": ..., "value": ...}.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace LeanCloud.Storage
{
    public class LCUser
    {
        internal readonly Dictionary<string, object> data = new Dictionary<string, object>();
        public string ObjectId { get; internal set; }
        public object this[string key] => data.TryGetValue(key, out var value) ? value : null;
    }

    public class LCFile
    {
        [JsonProperty] public string Url { get; internal set; }
    }

    public class LCRanking
    {
        public LCUser User { get; internal set; }
        public double Value { get; internal set; }
    }

    public class LCLeaderboard
    {
        readonly string name;
        LCLeaderboard(string name) { this.name = name; }

        public static LCLeaderboard CreateWithoutData(string statisticName, string memberType) => new LCLeaderboard(statisticName);

        /// <summary>Rankings by value, highest first; each User holds the selected keys of its entry.</summary>
        public async Task<ReadOnlyCollection<LCRanking>> GetResults(int aroundUser, int skip, int limit, List<string> selectUserKeys, List<string> includeStatistics, int? version)
        {
            // aroundUser, includeStatistics and version have no effect here, unlike the LeanCloud
            // service, which takes them as query options.
            string file = Path.Combine(Application.persistentDataPath, "leaderboard_" + name + ".json");
            if (!File.Exists(file)) return new ReadOnlyCollection<LCRanking>(new LCRanking[0]);
            return JArray.Parse(File.ReadAllText(file)).Cast<JObject>()
                .OrderByDescending(entry => (double)entry["value"]).Skip(skip).Take(limit)
                .Select(entry =>
                {
                    var user = new LCUser();
                    foreach (string key in selectUserKeys ?? new List<string>()) user.data[key] = entry[key]?.ToString();
                    return new LCRanking { User = user, Value = (double)entry["value"] };
                }).ToList().AsReadOnly();
        }
    }
}
