// Stand-in for the Unity engine: the objects, components and values that the scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Only an exact name match counts here, whereas Unity's Find also accepts a hierarchy path
        /// and skips inactive objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }
    }

    public class TextMesh : Component
    {
        public Color color;
    }

    /// <summary>
    /// Equality here is exact on every field, unlike Unity's Vector3 ==, which treats very close
    /// vectors as equal.
    /// </summary>
    public record struct Vector3(float x, float y, float z);

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color black => new Color(0, 0, 0, 1);
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // max is left out; a range given the wrong way round gives a number between the two all the same.
        public static int Range(int min, int max)
        {
            return min + (int)(generator.NextDouble() * (max - min));
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
    }
}
