// Stand-in for the engine's UI, text, audio, scene and ad packages: only the members that src/
// calls. Nothing is drawn or heard, and no ad is shown.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        public float value;
        public float maxValue = 1;
    }

    public class Toggle : Component
    {
        public bool isOn = true;
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TextMeshProUGUI : Component
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class TMP_InputField : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.Audio
{
    /// <summary>
    /// Keeps the floats it is given.
    /// </summary>
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            floats[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return floats.TryGetValue(name, out value);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// Scenes are builders registered with AddScene; a load runs at the end of the frame.
    /// </summary>
    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        static int active = -1;
        static int? pending;

        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        public static void LoadScene(string sceneName)
        {
            pending = scenes.FindIndex(s => s.name == sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }

        internal static void LoadPending(bool load = true)
        {
            int? index = pending;
            pending = null;
            if (index != null && load)
            {
                active = index.Value;
                Host.Clear();
                scenes[active].build();
            }
        }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// The ad service: every placement is ready, and a shown ad is only noted in shown.
    /// </summary>
    public static class Advertisement
    {
        public static readonly List<string> shown = new List<string>();

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId)
        {
            shown.Add(placementId);
        }
    }
}
