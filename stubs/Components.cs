// Stand-in for the Unity engine: the components and assets the game's scripts use, with plain
// behaviour and no rendering, sound or physics simulation behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUISkin : Object { }

    public enum TextAnchor { UpperCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool isVisible = true;

        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    // Keeps what it played, so a run can hear it.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public List<AudioClip> played = new List<AudioClip>();

        public void Play() => played.Add(clip);
        public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
        public void Stop() { }

        internal override Component Copy()
        {
            var copy = (AudioSource)base.Copy();
            copy.played = new List<AudioClip>();
            return copy;
        }
    }

    // Forces turn into velocity, and each frame moves the body by it; no gravity, no collisions.
    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;

        public void AddForce(Vector3 force) => velocity += force / mass * Time.deltaTime;
        public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
    }

    // A unit shape, scaled with its object.
    public class Collider : Component
    {
        public Bounds bounds => new Bounds { extents = transform.localScale / 2 };
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collision(GameObject other) => gameObject = other;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    // A perspective camera looking down its forward axis; camera space looks down -z.
    public class Camera : Component
    {
        Matrix4x4? projection;

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (projection.HasValue) return projection.Value;
                float near = 0.3f, far = 1000, f = 1 / (float)System.Math.Tan(60 * Mathf.Deg2Rad / 2);
                var m = new Matrix4x4();
                m[0] = f * Screen.height / Screen.width;
                m[5] = f;
                m[10] = -(far + near) / (far - near);
                m[11] = -1;
                m[14] = -2 * far * near / (far - near);
                return m;
            }
            set => projection = value;
        }

        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Vector3 r = transform.rotation * Vector3.right, u = transform.rotation * Vector3.up, f = transform.rotation * Vector3.forward, p = transform.position;
                return new Matrix4x4(new Vector4(r.x, u.x, -f.x, 0), new Vector4(r.y, u.y, -f.y, 0), new Vector4(r.z, u.z, -f.z, 0),
                    new Vector4(-Vector3.Dot(r, p), -Vector3.Dot(u, p), Vector3.Dot(f, p), 1));
            }
        }
    }
}
