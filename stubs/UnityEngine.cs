// Stand-in for the Unity engine: only the members the scripts call. The start in play/ runs it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            float t = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
        }

        public override string ToString()
        {
            // Prints the full default form of each number, so a centre of 8, -5, 0 reads (8, -5,
            // 0), unlike Unity, which rounds to a fixed number of decimals.
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    // The stand-in does not rotate, so a rotation holds nothing.
    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
        public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Bounds
    {
        public Vector3 center;
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, the copy gets no Awake call, its components are shallow
            // MemberwiseClone copies whose reference fields still point where the original's do,
            // and the rotation is ignored.
            GameObject copy = new GameObject();
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            GameObject.scene.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded level.
        public static List<GameObject> scene = new List<GameObject>();
        public string tag;
        public int layer;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag on no object gives null and an undefined tag is not checked, unlike Unity,
            // which throws for a tag that is not defined.
            return scene.Find(o => o.tag == tag);
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Renderer : Component
    {
        public Bounds bounds
        {
            get
            {
                return new Bounds { center = transform.position };
            }
        }
    }

    // A 1x1 box centred on its object.
    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1;
        public float gravityScale = 1;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Input
    {
        // The key that the start holds down, or null.
        public static string held;

        public static bool GetKey(string name)
        {
            // Only one key can be held at a time, unlike Unity's GetKey, which reports any number
            // of held keys.
            return name == held;
        }
    }

    public class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class Time
    {
        /// <summary>
        /// Fixed, unlike Unity, which measures each frame.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public class Application
    {
        // The level that the start loads at the end of the frame, or null.
        public static string loading;

        public static void LoadLevel(string name)
        {
            loading = name;
        }
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
        public GUIStyle button;
    }

    public class GUI
    {
        public static GUISkin skin = new GUISkin();
        // Where the start's mouse clicks in this frame, or null.
        public static Vector3? click;
        static List<Rect> groups = new List<Rect>();

        public static void BeginGroup(Rect position)
        {
            if (groups.Count > 0)
            {
                position.x += groups[groups.Count - 1].x;
                position.y += groups[groups.Count - 1].y;
            }
            groups.Add(position);
        }

        public static void EndGroup()
        {
            groups.RemoveAt(groups.Count - 1);
        }

        public static bool Button(Rect position, string text)
        {
            BeginGroup(position);
            bool clicked = click != null && groups.TrueForAll(r => click.Value.x >= r.x && click.Value.x < r.x + r.width && click.Value.y >= r.y && click.Value.y < r.y + r.height);
            EndGroup();
            return clicked;
        }
    }

    public class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
            GUI.BeginGroup(screenRect);
        }

        public static void EndArea()
        {
            GUI.EndGroup();
        }
    }
}
