// Stand-in for the LitJson library (namespace LitJson): the same JsonMapper/JsonData as the AnyThink copy, on Newtonsoft.Json.
using Newtonsoft.Json.Linq;

namespace LitJson
{
    public class JsonData : AnyThinkAds.ThirdParty.LitJson.JsonData
    {
        public JsonData(JToken token) : base(token) { }
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(string json) => new JsonData(AnyThinkAds.ThirdParty.LitJson.JsonMapper.Parse(json));
        public static T ToObject<T>(string json) => AnyThinkAds.ThirdParty.LitJson.JsonMapper.ToObject<T>(json);
        public static string ToJson(object obj) => AnyThinkAds.ThirdParty.LitJson.JsonMapper.ToJson(obj);
    }
}
