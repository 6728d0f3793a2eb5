// Stand-in for the Unity engine (not Unity's code): vectors, time, random numbers, logging,
// attributes and the other static helpers that the scripts in src/ call.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static float Cos(float f) => MathF.Cos(f);
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time
    {
        /// <summary>Game time at the start of this frame.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) => random = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + value * (maxInclusive - minInclusive);
        /// <summary>
        /// Unity's Random.value can return 1, but NextDouble stays below 1, so here neither value
        /// nor the float Range ever reaches its maximum.
        /// </summary>
        public static float value => (float)random.NextDouble();
    }

    /// <summary>Logs go to standard error, as Unity's player log.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quitRequested = true;
    }

    /// <summary>
    /// Unity's FindObjectsOfTypeAll also returns loaded assets such as prefabs; this one searches
    /// only the components of scene objects.
    /// </summary>
    public static class Resources
    {
        /// <summary>Inactive objects too.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Engine.objects.SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class SerializeField : Attribute { }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
        public string fileName { get; set; }
    }

    public class MinAttribute : Attribute
    {
        public MinAttribute(float min) { }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    /// <summary>Named by MusicSystem's usings only.</summary>
    public class Event { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Named by MusicSystem's usings only.</summary>
    public class EventSystem : MonoBehaviour { }
}
