// Stand-in for the Unity engine's built-in components: plain data, only the members that the
// scripts call. No renderer or physics runs here.
using System;

namespace UnityEngine
{
    /// <summary>A root object's place: there is no hierarchy, so local and world values are one.</summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get => position; set => position = value; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; }
        public Vector3 eulerAngles
        {
            get => rotation.euler;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        /// <summary>Moves along the object's own axes (only the z rotation is used).</summary>
        public void Translate(Vector3 translation)
        {
            double angle = rotation.euler.z * Math.PI / 180;
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            position += new Vector3(translation.x * cos - translation.y * sin, translation.x * sin + translation.y * cos, translation.z);
        }

        public override string Describe()
        {
            string text = "position=" + position;
            if (rotation.euler.z != 0) text += " rotation=" + rotation;
            if (localScale.x != 1 || localScale.y != 1 || localScale.z != 1) text += " localScale=" + localScale;
            return text;
        }
    }

    public class Animator : Behaviour
    {
        public string state { get; set; }
        public void Play(string stateName) => state = stateName;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
    }
}
