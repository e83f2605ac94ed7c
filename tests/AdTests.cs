/*
 * Exercises the ad SDK's API types directly, without a running game. ATCallbackInfo parses a
 * callback JSON, ATNativeAdView serializes only the rects that are set, and loadBannerAd turns
 * loading extras into its extra info. Extra reads a placement's extra info back through
 * checkAdStatus.
 */
using System.Collections.Generic;
using AnyThinkAds.Api;
using Newtonsoft.Json.Linq;
using Xunit;

public class AdSdkTests
{
    [Fact]
    public void CallbackInfoReadsAFullCallbackAndSurvivesABrokenOne()
    {
        var info = new ATCallbackInfo("{\"network_firm_id\":8,\"adsource_id\":\"s1\",\"adsource_price\":1.5,\"id\":\"x\",\"ecpm_level\":2,\"custom_rule\":{\"a\":1},\"channel\":\"tap\"}");
        Assert.Equal(8, info.network_firm_id);
        Assert.Equal("s1", info.adsource_id);
        Assert.Equal(1.5, info.adsource_price);
        // Fields absent from the JSON fall back to defaults: -1 for adsource_index and an empty
        // string for currency.
        Assert.Equal(-1, info.adsource_index);
        Assert.Equal(2, info.ecpm_level);
        Assert.Equal("tap", info.channel);
        Assert.Equal("", info.currency);
        Assert.Equal(1L, System.Convert.ToInt64(info.custom_rule["a"]));
        Assert.Equal(8, info.toDictionary()["network_firm_id"]);

        // Truncated JSON does not throw; the raw string is kept and numeric fields stay 0.
        var broken = new ATCallbackInfo("{\"network_firm_id\":");
        Assert.Equal("{\"network_firm_id\":", broken.getOriginJSONString());
        Assert.Equal(0, broken.network_firm_id);
    }

    [Fact]
    public void NativeAdViewWritesOnlyTheRectsItHas()
    {
        var config = new ATNativeConfig { mParentViewRect = new ATRect { x = 1, width = 300 }, mCTARect = new ATRect { y = 2 } };
        var json = JObject.Parse(new ATNativeAdView(config).toJSON());
        // Only the two rects that were set appear, in the order parent then cta.
        Assert.Equal(new[] { "parent", "cta" }, new List<string>(((IDictionary<string, JToken>)json).Keys));
        Assert.Equal(300, (int)json["parent"]["width"]);

        // Even an empty ATRect for the close button adds a "dislike" entry, so it is the presence
        // of the rect that counts, not its values.
        config.mCloseBtnRect = new ATRect();
        Assert.Contains("dislike", JObject.Parse(new ATNativeAdView(config).toJSON()));
    }

    [Fact]
    public void BannerLoadPassesExtraInfoAsItIsOrMadeFromTheSize()
    {
        var banner = ATBannerAd.Instance;
        banner.loadBannerAd("p1", new Dictionary<string, object> { { ATBannerAdLoadingExtra.EXTRA_INFO, "320x50" } });
        Assert.Equal("320x50", (string)Extra(banner, "p1")[ATBannerAdLoadingExtra.EXTRA_INFO]);

        // An ATSize becomes "width x height" text, 640 and 100 giving "640x100", and its timeout
        // goes under SET_LOAD_DURATION.
        banner.loadBannerAd("p2", new Dictionary<string, object> { { ATBannerAdLoadingExtra.KEY_WIDTH_HEIGHT, new ATSize { width = 640, height = 100, load_timeout_milsec = 5000 } } });
        var sized = Extra(banner, "p2");
        Assert.Equal("640x100", (string)sized[ATBannerAdLoadingExtra.EXTRA_INFO]);
        Assert.Equal(5000, (int)sized[ATBannerAdLoadingExtra.SET_LOAD_DURATION]);

        // With neither key, no EXTRA_INFO is written.
        banner.loadBannerAd("p3", new Dictionary<string, object> { { "other", 1 } });
        Assert.False(Extra(banner, "p3").ContainsKey(ATBannerAdLoadingExtra.EXTRA_INFO));
    }

    /// <summary>
    /// checkAdStatus holds "extra" as a JSON string inside its JSON, so it is parsed a second time.
    /// </summary>
    static JObject Extra(ATBannerAd banner, string placementId) =>
        JObject.Parse((string)JObject.Parse(banner.checkAdStatus(placementId))["extra"]);
}
