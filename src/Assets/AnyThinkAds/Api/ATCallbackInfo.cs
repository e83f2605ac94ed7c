/*
 * Turns a JSON callback string into read-only fields and can return either the raw text or a
 * dictionary of the parsed values. The constructor parses the whole string once with LitJson, and
 * each field either gets its value there or takes a default when its key is absent. toDictionary
 * builds a map from the fields using the same key names as the JSON, so it shows the defaults
 * rather than the original text. getOriginJSONString returns the text exactly as it was received.
 */
using System;
using System.Collections.Generic;
using AnyThinkAds.ThirdParty.LitJson;

namespace AnyThinkAds.Api
{
    public class ATCallbackInfo
    {
        public readonly int network_firm_id;

        public readonly string adsource_id;
        public readonly int adsource_index;

        public readonly double adsource_price;

        public readonly int adsource_isheaderbidding;

        public readonly string id;

        public readonly double publisher_revenue;

        public readonly string currency;

        public readonly string country;
        public readonly string adunit_id;

        public readonly string adunit_format;

        public readonly string precision;

        public readonly string network_type;

        public readonly string network_placement_id;

        public readonly int ecpm_level;

        public readonly int segment_id;

        public readonly string scenario_id;

        public readonly string scenario_reward_name;

        public readonly int scenario_reward_number;

        public readonly string sub_channel;

        public readonly string channel;
        public readonly Dictionary<string, object> custom_rule;
        public readonly string reward_custom_data;
        /// <summary>
        /// Holds the unparsed input. It is assigned before parsing starts, so it is set even when
        /// parsing later throws.
        /// </summary>
        private string callbackJson;

        /// <summary>
        /// Any exception is caught and logged, for example malformed JSON, a non-numeric value
        /// under a numeric key, or a non-string value cast to string. Fields assigned before the
        /// failure keep their parsed values. Fields after it keep the C# defaults (0 or null), not
        /// the "" or -1 fallbacks written below.
        /// </summary>
        public ATCallbackInfo(string callbackJson)
        {
            try
            {
                this.callbackJson = callbackJson;
                JsonData jsonData = JsonMapper.ToObject(callbackJson);
                // Numeric keys are read by converting the JSON value to text and then parsing it.
                // So 7 and "7" both give 7, but 7.5 makes int.Parse throw.
                this.network_firm_id = int.Parse(jsonData.ContainsKey(("network_firm_id")) ? jsonData[("network_firm_id")].ToString() : "0");
                // The explicit string cast expects a JSON string value. A missing key yields ""
                // rather than null.
                this.adsource_id = jsonData.ContainsKey(("adsource_id")) ? (string) jsonData[("adsource_id")] : "";
                // The fallback here is -1 rather than 0, so a missing index can be told apart from
                // index 0.
                this.adsource_index = int.Parse(jsonData.ContainsKey(("adsource_index")) ? jsonData[("adsource_index")].ToString() : "-1");
                this.adsource_price = double.Parse(jsonData.ContainsKey(("adsource_price")) ? jsonData[("adsource_price")].ToString() : "0");
                this.adsource_isheaderbidding = int.Parse(jsonData.ContainsKey(("adsource_isheaderbidding")) ? jsonData[("adsource_isheaderbidding")].ToString() : "0");
                this.id = jsonData.ContainsKey(("id")) ? (string) jsonData[("id")] : "";
                this.publisher_revenue = double.Parse(jsonData.ContainsKey(("publisher_revenue")) ? jsonData[("publisher_revenue")].ToString() : "0");
                this.currency = jsonData.ContainsKey(("currency")) ? (string) jsonData[("currency")] : "";
                this.country = jsonData.ContainsKey(("country")) ? (string) jsonData[("country")] : "";
                this.adunit_format = jsonData.ContainsKey(("adunit_format")) ? (string) jsonData[("adunit_format")] : "";
                this.adunit_id = jsonData.ContainsKey(("adunit_id")) ? (string) jsonData[("adunit_id")] : "";
                this.precision = jsonData.ContainsKey(("precision")) ? (string) jsonData[("precision")] : "";
                this.network_type = jsonData.ContainsKey(("network_type")) ? (string) jsonData[("network_type")] : "";
                this.network_placement_id = jsonData.ContainsKey(("network_placement_id")) ? (string) jsonData[("network_placement_id")] : "";
                this.ecpm_level = int.Parse(jsonData.ContainsKey(("ecpm_level")) ? jsonData[("ecpm_level")].ToString() : "0");
                this.segment_id = int.Parse(jsonData.ContainsKey(("segment_id")) ? jsonData[("segment_id")].ToString() : "0");
                this.scenario_id = jsonData.ContainsKey(("scenario_id")) ? (string) jsonData[("scenario_id")] : "";
                this.scenario_reward_name = jsonData.ContainsKey(("scenario_reward_name")) ? (string) jsonData[("scenario_reward_name")] : "";
                this.scenario_reward_number = int.Parse(jsonData.ContainsKey(("scenario_reward_number")) ? jsonData[("scenario_reward_number")].ToString() : "0");
                this.channel = jsonData.ContainsKey(("channel")) ? (string) jsonData[("channel")] : "";
                this.sub_channel = jsonData.ContainsKey(("sub_channel")) ? (string) jsonData[("sub_channel")] : "";
                // The sub-object is serialized back to JSON and mapped into a Dictionary. It is
                // null when the key is absent, unlike the string fields, which default to "".
                this.custom_rule = jsonData.ContainsKey(("custom_rule")) ? JsonMapper.ToObject<Dictionary<string, object>>(jsonData[("custom_rule")].ToJson()) : null;
                this.reward_custom_data = jsonData.ContainsKey(("reward_custom_data")) ? (string) jsonData[("reward_custom_data")] : "";
            }
            catch (Exception exc)
            {
                Console.WriteLine("Exception caught: {0}", exc);
            }
        }

        /// <summary>
        /// Returns the input as given, even if the constructor failed to parse it.
        /// </summary>
        public string getOriginJSONString()
        {
            return callbackJson;
        }

        /// <summary>
        /// Builds a new dictionary on each call with 23 fixed keys, one per public field. Key names
        /// are distinct, so Add never meets a duplicate. The custom_rule value can be null.
        /// </summary>
        public Dictionary<string, object> toDictionary()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("network_firm_id", this.network_firm_id);
            dict.Add("adsource_id", this.adsource_id);
            dict.Add("adsource_index", this.adsource_index);
            dict.Add("adsource_price", this.adsource_price);
            dict.Add("adsource_isheaderbidding", this.adsource_isheaderbidding);
            dict.Add("id", this.id);
            dict.Add("publisher_revenue", this.publisher_revenue);
            dict.Add("currency", this.currency);
            dict.Add("country", this.country);
            dict.Add("adunit_id", this.adunit_id);
            dict.Add("adunit_format", this.adunit_format);
            dict.Add("precision", this.precision);
            dict.Add("network_type", this.network_type);
            dict.Add("network_placement_id", this.network_placement_id);
            dict.Add("ecpm_level", this.ecpm_level);
            dict.Add("segment_id", this.segment_id);
            dict.Add("scenario_id", this.scenario_id);
            dict.Add("scenario_reward_name", this.scenario_reward_name);
            dict.Add("scenario_reward_number", this.scenario_reward_number);
            dict.Add("sub_channel", this.sub_channel);
            dict.Add("channel", this.channel);
            dict.Add("custom_rule", this.custom_rule);
            dict.Add("reward_custom_data", this.reward_custom_data);
            return dict;
        }
    }
}
