// Stand-in for the TapTap SDK's sign-in (TapTap.Bootstrap TDSUser, TapTap.Login, TapTap.Common): one local
// player signs in and stays signed in, kept in tap_user.json under persistentDataPath, until Logout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LeanCloud.Storage;
using Newtonsoft.Json;
using TapTap.Common;
using UnityEngine;

namespace TapTap.Common
{
    public class TapException : Exception
    {
        public int code;
        public string message;
        public TapException(int code, string message) : base(message) { this.code = code; this.message = message; }
    }
}

namespace TapTap.Bootstrap
{
    public class TDSUser : LCUser
    {
        /// <summary>For tests: the next LoginWithTapTap fails with this error (once).</summary>
        public static TapException nextLoginError;

        static string FilePath => Path.Combine(Application.persistentDataPath, "tap_user.json");

        public static async Task<TDSUser> LoginWithTapTap()
        {
            var error = nextLoginError;
            nextLoginError = null;
            if (error != null) throw error;
            if (!File.Exists(FilePath))
            {
                string id = SystemInfo.deviceUniqueIdentifier.Substring(0, 24);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    ["objectId"] = id,
                    ["nickname"] = "Player_" + id.Substring(0, 6),
                    ["kid"] = Guid.NewGuid().ToString("N"),
                    ["macKey"] = Guid.NewGuid().ToString("N"),
                }));
            }
            return Current();
        }

        public static async Task<TDSUser> GetCurrent() => Current();

        public static void Logout() => File.Delete(FilePath);

        /// <summary>The signed-in player, or null.</summary>
        internal static TDSUser Current()
        {
            if (!File.Exists(FilePath)) return null;
            var user = new TDSUser();
            foreach (var pair in JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)))
                user.data[pair.Key] = pair.Value;
            user.ObjectId = (string)user["objectId"];
            return user;
        }

        /// <summary>The signed-in player, or a TapException when nobody is signed in.</summary>
        internal static TDSUser Required() => Current() ?? throw new TapException(80001, "not signed in");
    }
}

namespace TapTap.Login
{
    public class Profile
    {
        public string name;
    }

    public class AccessToken
    {
        public string kid;
        public string tokenType;
        public string macKey;
        public string macAlgorithm;
    }

    public static class TapLogin
    {
        public static async Task<Profile> FetchProfile() =>
            new Profile { name = (string)Bootstrap.TDSUser.Required()["nickname"] };

        public static async Task<AccessToken> GetAccessToken()
        {
            var user = Bootstrap.TDSUser.Required();
            return new AccessToken { kid = (string)user["kid"], tokenType = "mac", macKey = (string)user["macKey"], macAlgorithm = "hmac-sha-1" };
        }
    }
}
