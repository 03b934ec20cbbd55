// Stand-in for the Unity engine: the objects, components and values that the game's scripts use.
// Engine.cs runs them in place of Unity's player loop. Art and sound are blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Copies a GameObject with copies of its components.
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, and a component passed in throws
            // InvalidCastException, whereas Unity copies that component's whole GameObject.
            return ((GameObject)original).Clone();
        }

        public static void Destroy(Object obj)
        {
            // Unity also destroys components and does it at the end of the frame, after which the
            // object compares equal to null. Here only a GameObject is handled, at once, and the
            // reference stays non-null.
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                gameObject.SetActive(false);
                Engine.objects.Remove(gameObject);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _active = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return _active; } }
        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            _active = value;
            Engine.Refresh(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            Engine.Refresh(this);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined just gives no match here, unlike Unity, which throws for a
            // tag missing from its tag list.
            return Engine.Active().Where(o => o.tag == tag).ToArray();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(script, methodName, value);
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, _active = _active };
            copy.components.Clear();
            foreach (Component component in components)
            {
                Component componentCopy = component.CopyTo(copy);
                if (component == transform)
                    copy.transform = (Transform)componentCopy;
            }
            Engine.Refresh(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            owner.components.Add(copy);
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabledSent, started;
        internal List<Routine> routines = new List<Routine>();
        internal List<Routine> invokes = new List<Routine>();

        public void StartCoroutine(IEnumerator routine)
        {
            Run(new Routine { steps = routine });
        }

        // Started by name, so that StopCoroutine can find it by that name.
        public void StartCoroutine(string methodName, object value = null)
        {
            Run(new Routine { name = methodName, steps = (IEnumerator)Engine.Call(this, methodName, value) });
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.name == methodName);
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new Routine { name = methodName, wake = Time.now + time });
        }

        public void CancelInvoke()
        {
            invokes.Clear();
        }

        void Run(Routine routine)
        {
            // Unity will not start a coroutine on an inactive GameObject, but here the first step
            // runs straight away whatever the object's state.
            routines.Add(routine);
            Step(routine);
        }

        void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.wake = Time.now + (wait == null ? 0 : wait.seconds);
        }

        // Invokes run while the object is inactive too; coroutines only while it is active.
        internal void Tick()
        {
            foreach (Routine invoke in invokes.Where(i => i.wake <= Time.now).ToList())
            {
                if (invokes.Remove(invoke))
                    Engine.Call(this, invoke.name);
            }
            // Unity stops a GameObject's coroutines when it is deactivated, but here they only
            // pause and resume once it is active again.
            if (!gameObject.activeInHierarchy)
                return;
            foreach (Routine routine in routines.ToList())
            {
                if (routines.Contains(routine) && Time.now > routine.wake)
                    Step(routine);
            }
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.enabledSent = copy.started = false;
            copy.routines = new List<Routine>();
            copy.invokes = new List<Routine>();
            return copy;
        }
    }

    class Routine
    {
        public string name;
        public IEnumerator steps;
        public float wake;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (this.parent != null)
                this.parent.children.Remove(this);
            this.parent = parent;
            // A null parent throws here, while Unity accepts null to unparent. worldPositionStays
            // is ignored, and position never changes with the parent.
            parent.children.Add(this);
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            // Only the offset is added, and rotation and localScale are ignored, unlike Unity.
            return new Vector3(this.position.x + position.x, this.position.y + position.y, this.position.z + position.z);
        }

        internal override Component CopyTo(GameObject owner)
        {
            Transform copy = (Transform)base.CopyTo(owner);
            // The copy gets no parent and no children, so Instantiate copies this one object only,
            // whereas Unity copies the whole hierarchy below it.
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    public static class RectTransformUtility
    {
        // Screen space: the local point is the offset from the rectangle's position.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // cam, pivot and scale are ignored, and it never returns false, which Unity does for a
            // point it cannot project.
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    // A clip or an Animator state: it lasts length seconds and sends its events to its GameObject.
    public class AnimationState
    {
        public float speed = 1;
        public float length;
        public readonly List<AnimationEvent> events = new List<AnimationEvent>();
    }

    public class AnimationEvent
    {
        public string functionName;
        public float floatParameter;
        public float time;
    }

    // What Animation and Animator share here: named clips, one playing at a time.
    public abstract class AnimationBase : Behaviour
    {
        Dictionary<string, AnimationState> _states = new Dictionary<string, AnimationState>();
        AnimationState _playing;
        float _time;
        int _sent;

        // Any clip name gives a state; a blank one lasts one frame.
        public AnimationState this[string name]
        {
            get
            {
                // Unity's Animation indexer gives null for an unknown clip.
                if (!_states.ContainsKey(name))
                    _states[name] = new AnimationState();
                return _states[name];
            }
        }

        public void Play(string name)
        {
            _playing = this[name];
            _time = 0;
            _sent = 0;
        }

        public void Stop(string name)
        {
            if (_playing == this[name])
                _playing = null;
        }

        internal void Tick(float deltaTime)
        {
            AnimationState state = _playing;
            if (state == null)
                return;
            _time += deltaTime * state.speed;
            while (_sent < state.events.Count && state.events[_sent].time <= _time)
            {
                AnimationEvent animationEvent = state.events[_sent++];
                gameObject.SendMessage(animationEvent.functionName, animationEvent.floatParameter);
                if (_playing != state)
                    return;
            }
            if (_time >= state.length)
                _playing = null;
        }
    }

    public class Animation : AnimationBase
    {
    }

    public class Animator : AnimationBase
    {
        public void SetTrigger(string name)
        {
            // Unity's SetTrigger only sets a state-machine parameter, but here it plays the state
            // of that name at once.
            Play(name);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = new Vector3(target.x - current.x, target.y - current.y, target.z - current.z);
            float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (distance <= maxDistanceDelta || distance == 0)
                return target;
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color cyan { get { return new Color(0, 1, 1, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public static class Mathf
    {
        public static bool Approximately(float a, float b)
        {
            // The tolerance here is a fixed 1e-5, whereas Unity scales its tolerance with the size
            // of the values.
            return Math.Abs(a - b) < 1e-5f;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Max(0, Math.Min(1, t));
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }

    public static class Random
    {
        static readonly System.Random _random = new System.Random();

        // The upper bound is exclusive for ints and inclusive for floats.
        public static int Range(int min, int max)
        {
            return _random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static float now;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.ContainsKey(key) ? (int)values[key] : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.ContainsKey(key) ? (string)values[key] : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// This is a settable field here, while Unity's is read-only.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        // No browser here: the address goes to the log.
        public static void OpenURL(string url)
        {
            Engine.log.Add("OpenURL " + url);
        }
    }

    public static class Resources
    {
        // Reads Resources/NAME.xml beside the program's assemblies.
        public static Object Load(string path)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".xml");
            // A missing file throws FileNotFoundException, where Unity's Load gives null.
            return new TextAsset { text = File.ReadAllText(file) };
        }
    }

    public class TextAsset : Object
    {
        public string text;

        public override string ToString()
        {
            return text;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add("" + message);
        }
    }

    // IMGUI: a button is pressed, and a field gets text, when the host passes them for a frame.
    public static class GUILayout
    {
        public static void Label(string text)
        {
        }

        public static string TextField(string text)
        {
            return Engine.typed ?? text;
        }

        public static bool Button(string text)
        {
            return text == Engine.pressed;
        }

        public static void Space(float pixels)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    // No sound device here: the clip's name goes to the log.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.log.Add("PlayOneShot " + clip.name);
        }
    }
}
