/*
 * Holds two fixed Chinese strings: a share title and a sign-off naming the app's source.
 */
using Zentevio.Christmas.Framework.Utils;

namespace Zentevio.Christmas.Funny.Core
{
    public class FunnyConstants
    {
        public static readonly string ShareTitle = "送你一篇好玩的短信";
        public static readonly string ShareFrom = "来自[短信传情, app.example]";
    }
}
