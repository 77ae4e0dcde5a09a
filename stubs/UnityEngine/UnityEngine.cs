// Stand-in for the Unity engine, which cannot run here and is not rebuilt: only the members that
// MapRandom and MapConfig call, doing the plain work that lets them run outside the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base class of components. The engine creates them and sends Start; here the caller does.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        /// <summary>
        /// An int from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
