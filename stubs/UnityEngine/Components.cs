// Stand-in for Unity's built-in components and assets. They keep state only: nothing is rendered,
// heard or simulated; the start moves objects and sends the physics messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public void ResetAspect()
        {
        }
    }

    public class Light : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip clip)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        public SortedDictionary<string, bool> Parameters = new SortedDictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            Parameters[name] = value;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;

        public void Sleep()
        {
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class WheelCollider : Collider
    {
        public float steerAngle;
        public float motorTorque;
        public float brakeTorque;
        public float rpm;
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
        public GameObject gameObject;
    }

    public class Texture2D : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;

        public Material(string name)
        {
            this.name = name;
        }

        public void SetColor(string propertyName, Color value)
        {
            color = value;
        }
    }

    public class Renderer : Component
    {
        Material instance;
        public Material sharedMaterial;

        // As in Unity, reading material gives this renderer its own copy.
        public Material material
        {
            get
            {
                if (instance == null && sharedMaterial != null)
                {
                    instance = (Material)sharedMaterial.Copy();
                    instance.name = sharedMaterial.name + " (Instance)";
                }
                return instance;
            }
            set
            {
                sharedMaterial = value;
                instance = null;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }
}
