// Stand-in for the LitJson copy that the AnyThink SDK carries (AnyThinkAds.ThirdParty.LitJson), on Newtonsoft.Json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AnyThinkAds.ThirdParty.LitJson
{
    public class JsonData
    {
        readonly JToken token;

        public JsonData(JToken token) { this.token = token; }

        public bool ContainsKey(string key) => token is JObject obj && obj.ContainsKey(key);

        public JsonData this[string key] =>
            token is JObject obj && obj.TryGetValue(key, out JToken value)
                ? new JsonData(value)
                : throw new KeyNotFoundException("The specified key was not found in the JsonData object.");

        public string ToJson() => token.ToString(Formatting.None);

        // A value gives its own text (numbers in invariant form); an object or array gives its JSON.
        public override string ToString() =>
            token is JValue v ? (v.Value is string s ? s : System.Convert.ToString(v.Value, CultureInfo.InvariantCulture)) : ToJson();

        public static explicit operator string(JsonData data) =>
            data.token.Type == JTokenType.Null ? null : data.ToString();
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(string json) => new JsonData(Parse(json));

        // Strings stay strings (no date parsing).
        internal static JToken Parse(string json)
        {
            using var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
            return JToken.ReadFrom(reader);
        }

        public static T ToObject<T>(string json) => JsonConvert.DeserializeObject<T>(json);

        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj);
    }
}
