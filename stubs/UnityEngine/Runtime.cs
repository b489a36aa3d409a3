// A plain stand-in for the Unity engine, written for this project: not Unity.
// Time, randomness, input, the application, scenes, the GUI and the components that only hold what they are given.
namespace UnityEngine
{
    public static class Time
    {
        internal static double seconds;
        public static float deltaTime { get; internal set; }
        public static float time => (float)seconds;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed) => random = new System.Random(seed);

        // The top is left out.
        public static int Range(int minInclusive, int maxExclusive) =>
            minInclusive < maxExclusive ? random.Next(minInclusive, maxExclusive) : minInclusive;

        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Input
    {
        internal static bool mouseButtonUp;

        // True only in the frame after the left button (0) was released.
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseButtonUp;
    }

    public static class Application
    {
        public static void Quit() => Engine.QuitCalled = true;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public static class GUI
    {
        // The label is kept among those shown in this frame.
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Labels.Add(text);
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class Animator : Component
    {
        public string lastTrigger;

        public void SetTrigger(string name) => lastTrigger = name;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame the scene's objects go and the host builds the named scene.
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
