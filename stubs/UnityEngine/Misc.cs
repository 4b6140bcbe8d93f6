// Stand-in for part of the Unity engine (SerializeField, Collider2D, CanvasGroup, AudioClip,
// AudioSource): small pieces the scripts name; the audio ones are device stand-ins that play nothing.
using System;

namespace UnityEngine
{
    /// <summary>Marks a non-public field that a scene or prefab sets (and Instantiate copies).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Collider2D : Component
    {
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;

        internal override void CopyFrom(Component source)
        {
            alpha = ((CanvasGroup)source).alpha;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>Plays nothing: there is no sound device here.</summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
