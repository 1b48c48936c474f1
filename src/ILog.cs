/*
 * Defines the one call through which leveled, format-style messages are written.
 */
namespace UnityDebug.Log
{
    /// <summary>
    /// 打印日志接口类，将日志处理逻辑解耦
    /// </summary>
    public interface ILog
    {
        void Log(UnityLogLevelType level, string fmt, params object[] args);
    }
}
