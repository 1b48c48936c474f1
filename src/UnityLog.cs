/*
 * Filters messages by a settable LogLevel and forwards the ones that pass to an ILog, which the
 * static constructor sets to a DefaultLog. Green and purple messages pass only when LogLevel is
 * All or their own level, while Error messages skip the filter.
 */
namespace UnityDebug.Log
{
    /// <summary>
    /// 日志输出等级
    /// </summary>
    public enum UnityLogLevelType
    {
        All = 0,//全部输出
        Debug = 1,
        InfoYellow = 2,
        InfoGreen = 3,
        InfoBlue = 4,
        InfoPurple = 5,
        Error = 6,
    }

    /// <summary>
    /// 打印方法类
    /// </summary>
    public static class UnityLog
    {
        private static ILog log;

        static UnityLog()
        {
            log = new DefaultLog();
            // Until callers change it, All lets every info method through.
            LogLevel = UnityLogLevelType.All;
        }

        public static UnityLogLevelType LogLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 绿色（成功）
        /// </summary>
        public static void InfoGreen(string fmt, params object[] args)
        {
            // With LogLevel set to InfoBlue (4), this call prints nothing, since 4 is neither
            // InfoGreen (3) nor All. With Error (6), the outer test already fails.
            if (LogLevel >= UnityLogLevelType.All && LogLevel < UnityLogLevelType.Error && log != null)//可以打印
            {
                if (LogLevel == UnityLogLevelType.InfoGreen || LogLevel == UnityLogLevelType.All)//符合指定的打印类型
                    log.Log(UnityLogLevelType.InfoGreen, fmt, args);
            }
        }
        /// <summary>
        /// 紫色（出入库）
        /// </summary>
        public static void InfoPurple(string fmt, params object[] args)
        {
            if (LogLevel >= UnityLogLevelType.All && LogLevel < UnityLogLevelType.Error && log != null)//可以打印
            {
                if (LogLevel == UnityLogLevelType.InfoPurple || LogLevel == UnityLogLevelType.All)//符合指定的打印类型
                    log.Log(UnityLogLevelType.InfoPurple, fmt, args);
            }
        }


        /// <summary>
        /// 错误,红色
        /// </summary>
        public static void Error(string fmt, params object[] args)
        {
            // Runs whatever LogLevel is set to.
            log.Log(UnityLogLevelType.Error, fmt, args);
        }
    }
}
