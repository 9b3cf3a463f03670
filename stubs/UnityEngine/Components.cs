// Stand-in for Unity's built-in components and assets: physics bodies, colliders, animator, audio, renderers, sprites, ScriptableObject, Android bridge and attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        private bool kinematic;
        private Vector3 velocity;

        public bool isKinematic
        {
            get => kinematic;
            set
            {
                kinematic = value;
                if (value) velocity = Vector3.zero;
            }
        }

        /// <summary>One fixed step: a body that is not kinematic falls under gravity.</summary>
        internal void Step(float dt)
        {
            if (kinematic) return;
            // Only gravity moves the body in this stub, with no collisions and no contact
            // response, unlike Unity's physics, which also stops bodies against colliders.
            velocity += new Vector3(0, -9.81f, 0) * dt;
            transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider { }

    public class Animator : Behaviour { }

    public class ParticleSystem : Component { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>Stand-in only: every clip played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>
        /// This stub only records the clip in played and makes no sound, unlike Unity, which plays
        /// the clip through the source.
        /// </summary>
        public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
    }

    /// <summary>A blank placeholder image with a name and a size in pixels.</summary>
    public class Sprite : Object
    {
        public Vector2 size = new Vector2(100, 100);
    }

    public class Material : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Component { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public struct AnimatorStateInfo { }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    /// <summary>The Android bridge: there is no device here, so calls do nothing.</summary>
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) { }
    }

    public class AndroidJavaClass : AndroidJavaObject { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
        public int order { get; set; }
    }
}
