// A stand-in for the Unity engine: the built-in components that the scripts use. Nothing is drawn or simulated;
// each keeps what the scripts set, for them and the host to read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void MovePosition(Vector2 position) => this.position = position;
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    // An orthographic camera on a 1920 x 1080 screen.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public int pixelWidth = 1920, pixelHeight = 1080;
        float unitsPerPixel => 2 * orthographicSize / pixelHeight;

        public static Camera main => Engine.objects.Find(o => o.GetComponent<Camera>() != null)?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 pos) => new Ray
        {
            origin = new Vector3(transform.position.x + (pos.x - pixelWidth / 2f) * unitsPerPixel,
                transform.position.y + (pos.y - pixelHeight / 2f) * unitsPerPixel, transform.position.z)
        };

        public Vector3 WorldToScreenPoint(Vector3 pos) => new Vector3((pos.x - transform.position.x) / unitsPerPixel + pixelWidth / 2f,
            (pos.y - transform.position.y) / unitsPerPixel + pixelHeight / 2f, 0);
    }
}
