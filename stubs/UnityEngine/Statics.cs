// Stand-in for the Unity engine's Time, Application, Random, Screen and Debug.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        /// <summary>Says so; the scene's objects go at the end of the frame (statics stay).</summary>
        public static void LoadLevel(string name)
        {
            Debug.Log("load level " + name);
            Scene.levelLoading = true;
        }

        public static void OpenURL(string url) => Debug.Log("open url " + url);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>From min up to, but not including, max (min itself where max is not above it).</summary>
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);

        /// <summary>From min up to and including max.</summary>
        public static float Range(float min, float max) => min + (float)(source.Next() / (double)(int.MaxValue - 1)) * (max - min);

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (p.x * p.x + p.y * p.y + p.z * p.z <= 1) return p;
                }
            }
        }
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
