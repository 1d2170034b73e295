// Stand-in for Unity's built-in components and assets. They keep state only: nothing is rendered,
// heard or simulated; the start moves objects and sends the physics messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public void ResetAspect()
        {
        }

        /// <summary>
        /// x and y from 0 to 1 across the view, z the distance in front of the camera.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = transform.InverseTransformPoint(position);
            float height = local.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
            return new Vector3(0.5f + local.x / (height * Screen.width / Screen.height) / 2, 0.5f + local.y / height / 2, local.z);
        }
    }

    public class Light : Behaviour
    {
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        WorldSpace = 2,
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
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

        // Not Unity API: the methods that the events of this Animator's clips call, set by the scene.
        public string[] events = new string[0];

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
