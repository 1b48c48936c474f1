using UnityDebug.Log;

namespace Example
{
    /// <summary>
    /// A caller's part: each UnityLog method, then the LogLevel filter.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            UnityLog.InfoGreen("Saved {0} items in {1} ms", 3, 12);
            UnityLog.InfoPurple("Stock in: {0} x{1}", "apple", 5);
            UnityLog.Error("Failed to load {0}", "level1");

            UnityLog.LogLevel = UnityLogLevelType.Error;
            UnityLog.InfoGreen("Silent under Error");
            UnityLog.Error("Errors still print under {0}", UnityLog.LogLevel);
        }
    }
}
