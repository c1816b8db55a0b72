// Stand-in for the Unity engine: prints the line and keeps it for the host.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Host.log.Add(line);
            Console.WriteLine(line);
        }
    }
}
