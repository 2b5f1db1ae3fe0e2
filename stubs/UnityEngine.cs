// Stand-in for the Unity engine, which is not on this machine: only the members that the scripts in
// src/, the other stand-ins, the example and the tests call. Objects live in one world that Host
// runs frame by frame; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        internal static Vector3 scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        internal static Vector3 divide(Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        // As in the engine, z turns first, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return axis(0, 1, 0, y) * axis(1, 0, 0, x) * axis(0, 0, 1, z);
        }

        static Quaternion axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        // An all-zero quaternion (the default value too) counts as no rotation.
        static Quaternion unit(Quaternion q)
        {
            return q.x == 0 && q.y == 0 && q.z == 0 && q.w == 0 ? new Quaternion(0, 0, 0, 1) : q;
        }

        internal static Quaternion inverse(Quaternion q)
        {
            q = unit(q);
            return new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            a = unit(a);
            b = unit(b);
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            q = unit(q);
            // v + 2w(u x v) + 2u x (u x v), with u the vector part
            float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
            return new Vector3(
                v.x + q.w * tx + q.y * tz - q.z * ty,
                v.y + q.w * ty + q.z * tx - q.x * tz,
                v.z + q.w * tz + q.x * ty - q.y * tx);
        }

        // Every rotation in this game is about z, so only the z angle (0 to 360) is read back.
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = unit(this);
                double z = Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.y * q.y + q.z * q.z)) * 180 / Math.PI;
                return new Vector3(0, 0, (float)((z + 360) % 360));
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public class Object
    {
        string object_name;
        internal bool destroyed;

        public virtual string name { get { return object_name; } set { object_name = value; } }

        internal virtual bool gone { get { return destroyed; } }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if ((object)obj != null) Host.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject;
            (go != null ? go : ((Component)obj).gameObject).kept = true;
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool a_null = (object)a == null || a.gone, b_null = (object)b == null || b.gone;
            return a_null || b_null ? a_null && b_null : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        readonly Transform own_transform;

        public GameObject(string name)
        {
            this.name = name;
            own_transform = new Transform();
            own_transform.attach(this);
            Host.objects.Add(this);
        }

        public Transform transform { get { return own_transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return active && (own_transform.parent == null || own_transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag flips: no OnEnable or OnDisable is sent, whereas Unity sends them when the
        /// active state changes.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        // Awake runs at once, Start before the component's first Update.
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.attach(this);
            components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                Host.behaviours.Add(b);
                // Awake runs here even on an inactive object, unlike Unity, which waits until the
                // object becomes active in the hierarchy.
                Host.call(b, "Awake", null);
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T && !c.gone) return (T)c;
            return null;
        }

        // Active objects only.
        public static GameObject Find(string name)
        {
            // This matches the whole name only; Unity's Find also accepts a path with slashes.
            foreach (GameObject go in Host.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        // Calls the method on every behaviour of the object, with arg where it takes one.
        public void SendMessage(string method, object arg = null)
        {
            // A behaviour without the method is passed over silently, whereas Unity's default
            // SendMessage logs an error when no behaviour receives it.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) Host.call((MonoBehaviour)c, method, arg);
        }
    }

    public class Component : Object
    {
        GameObject owner;

        internal void attach(GameObject go) { owner = go; }

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner.transform; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        internal override bool gone { get { return destroyed || owner.destroyed; } }

        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string method, float time) { Host.invoke(this, method, time, 0); }

        public void InvokeRepeating(string method, float time, float repeat) { Host.invoke(this, method, time, repeat); }

        public void CancelInvoke(string method)
        {
            Host.invokes.RemoveAll(e => ReferenceEquals(e.owner, this) && e.method == method);
        }

        // Runs to the first yield now; `yield return null` waits a frame, an AsyncOperation until done.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Host.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
        }
    }

    public enum Space { Self }

    public class Transform : Component, IEnumerable
    {
        Transform parent_node;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Setting the parent keeps the world position, rotation and scale.
        public Transform parent
        {
            get { return parent_node; }
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                if ((object)parent_node != null) parent_node.children.Remove(this);
                parent_node = value;
                if ((object)value != null) value.children.Add(this);
                position = p;
                rotation = r;
                localScale = value == null ? s : Vector3.divide(s, value.lossyScale);
            }
        }

        internal Vector3 lossyScale
        {
            get { return parent_node == null ? localScale : Vector3.scale(parent_node.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get
            {
                if (parent_node == null) return localPosition;
                return parent_node.position + parent_node.rotation * Vector3.scale(parent_node.lossyScale, localPosition);
            }
            set
            {
                if (parent_node == null) localPosition = value;
                else localPosition = Vector3.divide(Quaternion.inverse(parent_node.rotation) * (value - parent_node.position), parent_node.lossyScale);
            }
        }

        public Quaternion rotation
        {
            get { return parent_node == null ? localRotation : parent_node.rotation * localRotation; }
            set { localRotation = parent_node == null ? value : Quaternion.inverse(parent_node.rotation) * value; }
        }

        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

        public void Rotate(float x, float y, float z, Space space) { Rotate(x, y, z); }

        // Along the object's own axes, not scaled.
        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

        // By index, as the engine does: a child moved out during the loop makes the next one skipped.
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++) yield return children[i];
        }
    }

    public class Rigidbody2D : Component
    {
        public float mass;
        public float gravityScale;

        /// <summary>
        /// This does nothing, unlike Unity, which pushes the body; no body here ever moves, falls
        /// or bounces, since nothing reads mass or gravityScale either.
        /// </summary>
        public void AddForce(Vector2 force) { }
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public readonly GameObject gameObject;

        internal Collision2D(GameObject other) { gameObject = other; }

        public Transform transform { get { return gameObject.transform; } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the clip's name instead of playing it.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
    }

    // Kept as key=value lines in a plain file in the current folder.
    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> all()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int cut = line.LastIndexOf('=');
                        values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                    }
            }
            return values;
        }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return all().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            all()[key] = value;
            // The file is rewritten on every SetInt, whereas Unity keeps changes in memory until
            // Save or quit.
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            all().Clear();
            File.Delete(file);
        }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        public static void InitState(int seed) { source = new System.Random(seed); }

        // max is excluded
        public static int Range(int min, int max) { return source.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // Set by the host's tap.
        public static int touchCount;
        internal static KeyCode? key;

        public static bool GetKeyDown(KeyCode code) { return key == code; }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second, whereas Unity measures each frame.
        /// </summary>
        public static readonly float deltaTime = 1f / 60;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static AsyncOperation LoadLevelAsync(string name) { return Host.load(name); }

        public static void LoadLevel(string name) { Host.load(name); }

        public static void Quit()
        {
            // Besides setting the flag it prints "quit"; the current frame still runs to its end.
            Console.WriteLine("quit");
            Host.quit = true;
        }
    }

    // Calls the static method of the C# class with that full name (stubs/Android.cs).
    public class AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaObject(string className) { type = typeof(AndroidJavaObject).Assembly.GetType(className); }

        public void CallStatic(string method, params object[] args) { type.GetMethod(method).Invoke(null, args); }

        public T CallStatic<T>(string method, params object[] args) { return (T)type.GetMethod(method).Invoke(null, args); }
    }

    // The host side, for the example and the tests: scene builders by name and the frame loop.
    public static class Host
    {
        internal class invoke_entry
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
        }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<invoke_entry> invokes = new List<invoke_entry>();
        internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static HashSet<KeyValuePair<BoxCollider2D, BoxCollider2D>> touching = new HashSet<KeyValuePair<BoxCollider2D, BoxCollider2D>>();
        static string next_scene;
        static AsyncOperation next_load;
        static float now;

        // The scene is built at the end of the frame.
        public static AsyncOperation load(string name)
        {
            next_scene = name;
            next_load = new AsyncOperation();
            return next_load;
        }

        // The key reads as pressed during the next frame.
        public static void press_key(KeyCode code) { Input.key = code; }

        public static void run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) step();
        }

        public static void step()
        {
            now += Time.deltaTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && !b.gone && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    call(b, "Start", null);
                }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && !b.gone && b.gameObject.activeInHierarchy) call(b, "Update", null);
            foreach (invoke_entry e in invokes.Where(e => e.due <= now).OrderBy(e => e.due).ToList())
            {
                if (!invokes.Contains(e)) continue;
                if (e.repeat > 0) e.due += e.repeat;
                else invokes.Remove(e);
                call(e.owner, e.method, null);
            }
            foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToArray())
            {
                AsyncOperation waiting = c.Value.Current as AsyncOperation;
                if ((waiting == null || waiting.isDone) && !c.Value.MoveNext()) coroutines.Remove(c);
            }
            collide();
            string scene = next_scene;
            next_scene = null;
            if (scene != null)
                foreach (GameObject go in objects)
                    if ((object)go.transform.parent == null && !go.kept) doomed.Add(go);
            foreach (Object o in doomed.ToArray()) remove(o);
            doomed.Clear();
            behaviours.RemoveAll(b => b.gone);
            invokes.RemoveAll(e => e.owner.gone);
            coroutines.RemoveAll(c => c.Key.gone);
            Input.key = null;
            if (scene != null)
            {
                next_load.isDone = true;
                Console.WriteLine("scene " + scene);
                scenes[scene]();
            }
        }

        internal static void invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new invoke_entry { owner = owner, method = method, due = now + time, repeat = repeat });
        }

        // Finds the method by name, private ones too; a behaviour without it is passed over.
        internal static void call(MonoBehaviour b, string method, object arg)
        {
            MethodInfo m;
            string key = b.GetType().FullName + "." + method;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = b.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                methods[key] = m;
            }
            if (m != null) m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
        }

        static void remove(Object o)
        {
            GameObject go = o as GameObject;
            if ((object)go == null)
            {
                o.destroyed = true;
                ((Component)o).gameObject.components.Remove((Component)o);
                return;
            }
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) remove(child.gameObject);
            // No OnDestroy is sent to the removed object's behaviours, unlike Unity.
            go.destroyed = true;
            Transform parent = go.transform.parent;
            if ((object)parent != null) parent.children.Remove(go.transform);
            objects.Remove(go);
        }

        // OnCollisionEnter2D goes to both objects when two boxes start to overlap, one side with a
        // Rigidbody2D. The engine's physics never sees what was destroyed in the frame before it, so
        // boxes waiting for the end of the frame are left out.
        static void collide()
        {
            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (GameObject go in objects)
                if (go.activeInHierarchy && !doomed_with(go.transform))
                    boxes.AddRange(go.components.OfType<BoxCollider2D>().Where(c => !c.gone && !doomed.Contains(c) && c.size.x != 0 && c.size.y != 0));
            List<Vector3[]> shapes = boxes.Select(corners).ToList();
            List<KeyValuePair<BoxCollider2D, BoxCollider2D>> overlapping = new List<KeyValuePair<BoxCollider2D, BoxCollider2D>>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    if (overlap(shapes[i], shapes[j])) overlapping.Add(new KeyValuePair<BoxCollider2D, BoxCollider2D>(a, b));
                }
            List<KeyValuePair<BoxCollider2D, BoxCollider2D>> entered = overlapping.Where(p => !touching.Contains(p)).ToList();
            touching = new HashSet<KeyValuePair<BoxCollider2D, BoxCollider2D>>(overlapping);
            foreach (KeyValuePair<BoxCollider2D, BoxCollider2D> p in entered)
            {
                // Only the message is sent, unlike Unity's physics: the boxes are not pushed
                // apart, and no OnCollisionStay2D or OnCollisionExit2D ever follows.
                p.Key.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(p.Value.gameObject));
                p.Value.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(p.Key.gameObject));
            }
        }

        static bool doomed_with(Transform t)
        {
            return (object)t != null && (doomed.Contains(t.gameObject) || doomed_with(t.parent));
        }

        static Vector3[] corners(BoxCollider2D c)
        {
            Transform t = c.transform;
            Vector3 s = t.lossyScale, p = t.position;
            Quaternion r = t.rotation;
            float hx = c.size.x * s.x / 2, hy = c.size.y * s.y / 2;
            return new[] { p + r * new Vector3(-hx, -hy, 0), p + r * new Vector3(hx, -hy, 0), p + r * new Vector3(hx, hy, 0), p + r * new Vector3(-hx, hy, 0) };
        }

        // Separating axes: the two edge directions of each box.
        static bool overlap(Vector3[] a, Vector3[] b)
        {
            foreach (Vector3[] box in new[] { a, b })
                for (int k = 1; k < 3; k++)
                {
                    float ax = box[k].x - box[k - 1].x, ay = box[k].y - box[k - 1].y;
                    Func<Vector3, float> along = v => v.x * ax + v.y * ay;
                    if (a.Max(along) <= b.Min(along) || b.Max(along) <= a.Min(along)) return false;
                }
            return true;
        }
    }
}
