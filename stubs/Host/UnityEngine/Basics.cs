// Stand-ins for UnityEngine's Vector3, Quaternion, Debug, Random, Mathf and the attributes that the
// project's components carry. Debug writes to the console.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine {
    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(float x, float y, float z, float w) {
        public static Quaternion identity => new(0f, 0f, 0f, 1f);
    }

    public static class Debug {
        // Not inlined, so a Harmony patch on it reaches every caller.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public static class Random {
        private static readonly System.Random s_random = new();

        /// <summary>An int from minInclusive up to, not including, maxExclusive.</summary>
        public static int Range(int minInclusive, int maxExclusive) => s_random.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)s_random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Mathf {
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        public readonly Type m_Type0;

        public RequireComponent(Type requiredComponent) {
            m_Type0 = requiredComponent;
        }
    }
}
