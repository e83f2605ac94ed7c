// Stand-in for TapTap's anti-addiction kit (Plugins.AntiAddictionUIKit): Startup answers code 500, "may play".
using System;

namespace Plugins.AntiAddictionUIKit
{
    public class AntiAddictionCallbackData
    {
        public int code;
    }

    public static class AntiAddictionUIKit
    {
        static Action<AntiAddictionCallbackData> callback;

        public static void Init(string gameId, bool useTimeLimit, bool usePaymentLimit, bool showSwitchAccount,
            Action<AntiAddictionCallbackData> callback, Action<string> onError) => AntiAddictionUIKit.callback = callback;

        public static void Startup(bool isTapUser, string userId, string accessToken) =>
            callback?.Invoke(new AntiAddictionCallbackData { code = 500 });

        public static void EnterGame() { }
    }
}
