// Stand-in for the Unity engine's Debug class: the Unity Console is standard output here.
namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes the message as one line to standard output.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
