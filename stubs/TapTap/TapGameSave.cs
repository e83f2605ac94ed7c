// Stand-in for the TapTap SDK's cloud save (TapGameSave): each save of the signed-in player is a folder
// under persistentDataPath/gamesaves/<player id>/ holding save.json (metadata) and a copy of the game file.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LeanCloud.Storage;
using Newtonsoft.Json;
using UnityEngine;

namespace TapTap.Bootstrap
{
    public class TapGameSave
    {
        public string Name { get; set; }
        public string Summary { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public double? PlayedTime { get; set; }
        public int? ProgressValue { get; set; }
        public string GameFilePath { get; set; }
        public LCFile GameFile { get; set; }

        string folder;

        /// <summary>For tests: the next Save fails with this error (once).</summary>
        public static Exception nextSaveError;

        static string UserFolder() => Path.Combine(Application.persistentDataPath, "gamesaves", TDSUser.Required().ObjectId);

        public static async Task<ReadOnlyCollection<TapGameSave>> GetCurrentUserGameSaves()
        {
            string dir = UserFolder();
            if (!Directory.Exists(dir)) return new ReadOnlyCollection<TapGameSave>(new TapGameSave[0]);
            return Directory.GetDirectories(dir).Select(d =>
            {
                var save = JsonConvert.DeserializeObject<TapGameSave>(File.ReadAllText(Path.Combine(d, "save.json")));
                save.folder = d;
                return save;
            }).OrderByDescending(s => s.ModifiedAt).ToList().AsReadOnly();
        }

        public async Task Save()
        {
            var error = nextSaveError;
            nextSaveError = null;
            if (error != null) throw error;
            folder ??= Path.Combine(UserFolder(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string copy = Path.Combine(folder, "game" + Path.GetExtension(GameFilePath));
            File.Copy(GameFilePath, copy, true);
            GameFile = new LCFile { Url = new Uri(copy).AbsoluteUri };
            File.WriteAllText(Path.Combine(folder, "save.json"), JsonConvert.SerializeObject(this));
        }

        public async Task Delete()
        {
            if (folder != null && Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
