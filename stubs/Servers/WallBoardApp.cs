// Stand-in for the dashboard's WallBoardApp logging, only for the linked DESCodec.cs and AESCodec.cs
// (the codecs the dashboard and these servers share), which report their failures through it.
using System;

namespace UnityDashboard
{
    internal static class WallBoardApp
    {
        public static void LogException(string className, string method, Exception ex)
        {
            Console.Error.WriteLine(className + "." + method + ": " + ex.Message);
        }
    }
}
