// Stand-in for Unity's UI, events, scene management and TextMeshPro (not their code).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }

    /// <summary>Base of the generated *UnityEvent classes; nothing calls it.</summary>
    public class UnityEvent<T0> { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces the loaded scene with the one at this build index, at the next frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadScene(sceneBuildIndex);
        public static int sceneCountInBuildSettings => Engine.Scenes.Count;
    }

    public static class SceneUtility
    {
        /// <summary>Where the scene file at this build index would lie in a Unity project.</summary>
        public static string GetScenePathByBuildIndex(int buildIndex) => "Assets/Scenes/" + Engine.Scenes[buildIndex].name + ".unity";
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        string _text = "";

        /// <summary>A visible text that changes is printed.</summary>
        public string text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                UnityEngine.Screen.Text(this);
            }
        }
    }
}
