/*
 * Formats log messages for the Unity console. Each message gets a blue-tagged timestamp prefix,
 * and its format string is wrapped in a rich-text color tag chosen by level before the arguments
 * are substituted.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace UnityDebug.Log
{
    /// <summary>
    /// 默认log，打印到console
    /// </summary>
    public class DefaultLog : ILog
    {
        /// <summary>
        /// The color is applied to fmt before string.Format runs, so args land inside the color
        /// tag, giving [timestamp]:&lt;color=green&gt;text&lt;/color&gt;. The timestamp has seven
        /// fraction digits written directly after the seconds.
        /// </summary>
        public void Log(UnityLogLevelType level, string fmt, params object[] args)
        {
            //添加时间格式和不同颜色
            UnityEngine.Debug.Log(string.Format("[{0}]:{1}", DateTime.Now.ToString("<color=blue>yyyy-MM-dd HH:mm:ssfffffff</color>", CultureInfo.InvariantCulture), string.Format(GetColor(fmt, level), args)));
        }

        /// <summary>
        /// 拼接log的颜色
        /// </summary>
        public string GetColor(string fmt, UnityLogLevelType type)
        {
            switch (type)
            {
                case UnityLogLevelType.Debug:
                    return "<color=black>" + fmt + "</color>";
                case UnityLogLevelType.InfoYellow:
                        return "<color=yellow>" + fmt + "</color>";
                case UnityLogLevelType.InfoGreen:
                    return "<color=green>" + fmt + "</color>";
                case UnityLogLevelType.InfoBlue:
                    return "<color=blue>" + fmt + "</color>";
                case UnityLogLevelType.InfoPurple:
                    return "<color=#ff00ffff>" + fmt + "</color>";
                case UnityLogLevelType.Error:
                    return "<color=red>" + fmt + "</color>";
                // Any level without a case here, such as All, gets no color tag.
                default://没有的不设置颜色
                    return fmt;
            }
        }
    }
}
