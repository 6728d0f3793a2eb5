// Stand-in for Unity's renderer and audio output (not Unity's code): prints what the player
// would see and hear, as text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>Where the screen prints; the console by default.</summary>
        public static TextWriter Out = System.Console.Out;

        internal static void Sound(AudioClip clip)
        {
            if (clip != null) Out.WriteLine("♪ " + clip.name);
        }

        internal static void Text(TextMeshProUGUI text)
        {
            if (Visible(text) && !string.IsNullOrEmpty(text.text)) Out.WriteLine("» " + text.text);
        }

        /// <summary>Active and enabled, in a loaded scene, inside the camera's view (16:9, ten units high),
        /// under no transparent CanvasGroup.</summary>
        internal static bool Visible(Behaviour b) =>
            b.enabled && b.gameObject.live && b.gameObject.activeInHierarchy && b.awoken &&
            Math.Abs(b.transform.position.x) <= 8.9f && Math.Abs(b.transform.position.y) <= 5 && Ancestors(b.transform).All(t => !(t.GetComponent<CanvasGroup>()?.alpha <= 0));

        static System.Collections.Generic.IEnumerable<Transform> Ancestors(Transform t)
        {
            for (; t != null; t = t.parent) yield return t;
        }

        /// <summary>What is visible: each picture by object name with its sprite's name, grouped under
        /// its parent, then each text.</summary>
        public static string Snapshot()
        {
            var text = new StringBuilder();
            var shown = Engine.objects.SelectMany(o => o.components)
                .Select(c => (c, sprite: c is Image i && Visible(i) ? i.sprite : c is SpriteRenderer r && Visible(r) ? r.sprite : null))
                .Where(p => p.sprite != null);
            foreach (var group in shown.GroupBy(p => p.c.transform.parent?.name ?? ""))
                text.AppendLine((group.Key == "" ? "" : group.Key + ": ") + string.Join("  ", group.Select(p => p.c.name + "=" + p.sprite.name)));
            foreach (var t in Engine.objects.SelectMany(o => o.components).OfType<TextMeshProUGUI>().Where(t => Visible(t) && !string.IsNullOrEmpty(t.text)))
                text.AppendLine(t.name + ": " + t.text);
            return text.ToString();
        }
    }
}
