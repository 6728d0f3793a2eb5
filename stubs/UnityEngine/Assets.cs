// Stand-in for the Unity engine (not Unity's code): sprites, sound, animation clips, 2D physics and
// the renderer components, as the scripts in src/ use them. Nothing is drawn or heard: the Screen
// prints what would be.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A blank placeholder picture known by its name.</summary>
    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public float time;
        bool playing;

        public void Play()
        {
            playing = true;
            time = 0;
            Screen.Sound(clip);
        }

        public void Stop() => playing = false;

        public void PlayOneShot(AudioClip clip) => Screen.Sound(clip);

        void Update()
        {
            if (!playing || clip == null) return;
            time += Time.deltaTime;
            if (time < clip.length) return;
            if (loop && clip.length > 0) time %= clip.length;
            else { time = 0; playing = false; }
        }
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationEvent[] events = new AnimationEvent[0];
    }

    /// <summary>Plays a clip for its length and calls each event's method on the object's behaviours when its time comes.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationClip> clips;
        AnimationClip playing;
        float time;

        public void AddClip(AnimationClip clip, string newName) => (clips ??= new Dictionary<string, AnimationClip>())[newName] = clip;

        public bool Play(string animation)
        {
            if (clips == null || !clips.TryGetValue(animation, out playing)) return false;
            time = 0;
            return true;
        }

        void Update()
        {
            if (playing == null) return;
            var from = time;
            time += Time.deltaTime;
            var clip = playing;
            if (time >= clip.length) playing = null;
            foreach (var e in clip.events.Where(e => e.time >= from && e.time < time))
                foreach (var b in gameObject.components.OfType<MonoBehaviour>().ToArray())
                    Engine.Call(b, e.functionName);
        }
    }

    public class Rigidbody2D : Component
    {
        const float fixedDeltaTime = 0.02f;
        Vector2 velocity;

        /// <summary>A force applied for one physics step of a body of mass 1.</summary>
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * fixedDeltaTime, velocity.y + force.y * fixedDeltaTime);

        void Update() => transform.Translate(new Vector3(velocity.x, velocity.y) * Time.deltaTime);
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}
