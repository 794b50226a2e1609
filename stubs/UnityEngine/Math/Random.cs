// Stand-in for UnityEngine.Random (Unity engine): one shared pseudo-random generator.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // A value in [0, 1], both ends included.
        static float Value() => (float)(rng.Next(0, 16777217) / 16777216.0);

        // Integer overload: min inclusive, max exclusive (min is returned when min == max).
        public static int Range(int min, int max) => min + (int)Math.Floor(rng.NextDouble() * ((long)max - min));

        // Float overload: both ends included.
        public static float Range(float min, float max) => min + (max - min) * Value();

        // A uniformly distributed point inside the circle of radius 1.
        public static Vector2 insideUnitCircle
        {
            get
            {
                double ang = rng.NextDouble() * 2 * Math.PI, r = Math.Sqrt(Value());
                return new Vector2((float)(r * Math.Cos(ang)), (float)(r * Math.Sin(ang)));
            }
        }
    }
}
