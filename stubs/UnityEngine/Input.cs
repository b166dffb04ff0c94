// A stand-in for the Unity engine: input, time, log, quitting and scene loading, fed and run by the host (Engine).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { C, Escape }

    public static class Input
    {
        // Set by the host: the pointer in screen pixels, the left button pressed this frame, the held keys, the wheel.
        public static Vector3 mousePosition;
        public static bool mouseDown;
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static float scrollWheel;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0;
    }

    public static class Time
    {
        public static float deltaTime => Engine.step;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.Error.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
    }
}
