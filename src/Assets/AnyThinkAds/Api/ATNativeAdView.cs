/*
 * Turns the rectangles held by a native ad config into one JSON object string that says where each
 * part of the ad sits. The constructor stores the config, and toJSON reads it on every call, so
 * later changes to the config show up in the next result. Each rectangle that is set is serialized
 * with Unity's JsonUtility under a fixed key, in a fixed order.
 */
namespace AnyThinkAds.Api{

    public class ATNativeAdView{

        public ATNativeConfig mCurrentConfig;

        public ATNativeAdView(ATNativeConfig config){
            this.mCurrentConfig=config;
        }

        /// <summary>
        /// These are the key names written into the JSON. The close button rectangle goes out under
        /// the dislike key.
        /// </summary>
        private string parent="parent";
        private string appIcon="appIcon";
        private string mainImage="mainImage";
        private string title="title";
        private string desc="desc";
        private string adLogo="adLogo";
        private string cta="cta";
        private string dislike="dislike";

        public string toJSON(){

            // Each entry except the last ends with a comma, so entries join without tracking which
            // one came first. The trailing comma is cut off below.
            System.Text.StringBuilder builder=new System.Text.StringBuilder();
            builder.Append("{");
            if(mCurrentConfig.mParentViewRect!=null){
                builder.Append("\""+parent+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mParentViewRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mAppIconRect!=null){
                builder.Append("\""+appIcon+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mAppIconRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mMainImageRect!=null){
                builder.Append("\""+mainImage+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mMainImageRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mTitleRect!=null){
                builder.Append("\""+title+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mTitleRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mDescRect!=null){
                builder.Append("\""+desc+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mDescRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mAdLogoRect!=null){
                builder.Append("\""+adLogo+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mAdLogoRect));
                builder.Append(",");
            }

            if(mCurrentConfig.mCTARect!=null){
                builder.Append("\""+cta+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mCTARect));
                builder.Append(",");
            }

            // The close button entry gets no comma because it is always written last.
            if(mCurrentConfig.mCloseBtnRect!=null){
                builder.Append("\""+dislike+"\"");
                builder.Append(":");
                builder.Append(UnityEngine.JsonUtility.ToJson(mCurrentConfig.mCloseBtnRect));
            }

            var result=builder.ToString();
            // Removes the comma left behind when the close button rectangle is null. For example,
            // setting only a parent rectangle gives {"parent":{...}}, and setting no rectangles
            // gives {}.
            if(result.EndsWith(",")){
                result=result.Substring(0,result.Length -1);
            }

            result+="}";
            return result;

        }

    }

}
