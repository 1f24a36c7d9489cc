// Stand-in for Unity's WWW: the request is answered at once and in-process by the game-server
// stand-in (GameServer); there is no network.
using System;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        public WWW(string url)
        {
            var reply = GameServer.Answer(url);
            text = reply.text;
            error = reply.error;
        }

        public string text { get; }
        public string error { get; }
        public bool isDone => true;
        public override bool keepWaiting => false;

        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
    }
}
