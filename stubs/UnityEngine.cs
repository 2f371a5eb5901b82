// Stand-in for the Unity engine, which can't be had here: not the engine, only the members that the
// game's behaviours call, done plainly in memory (no renderer, no speaker, no device), and
// Engine.Frame, with which a host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
  public class Object
  {
    public string name;

    /// <summary>
    /// Puts a copy of a GameObject and its children into the scene, named "(name)(Clone)", at
    /// position.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      GameObject copy = ((GameObject)original).Copy();
      copy.name = original.name + "(Clone)";
      copy.transform.position = position;
      return copy;
    }

    internal Object Clone() {
      return (Object)MemberwiseClone();
    }
  }

  public class GameObject : Object
  {
    public readonly List<Component> components = new List<Component>();
    public readonly Transform transform;

    /// <summary>
    /// A new object joins the scene.
    /// </summary>
    public GameObject(string name) : this(name, true) {
    }

    internal GameObject(string name, bool inScene) {
      this.name = name;
      transform = AddComponent<Transform>();
      if (inScene)
      {
        Engine.scene.Add(this);
      }
    }

    public T AddComponent<T>() where T : Component, new() {
      T component = new T();
      component.gameObject = this;
      components.Add(component);
      Engine.Send(component, "Awake");
      return component;
    }

    public Component GetComponent(Type type) {
      return components.FirstOrDefault(type.IsInstanceOfType);
    }

    internal GameObject Copy() {
      GameObject copy = new GameObject(name);
      copy.transform.localPosition = transform.localPosition;
      foreach (Component component in components.Skip(1))
      {
        Component clone = (Component)component.Clone();
        clone.gameObject = copy;
        copy.components.Add(clone);
      }

      foreach (Transform child in transform.children)
      {
        child.gameObject.Copy().transform.parent = copy.transform;
      }

      return copy;
    }

    public static GameObject Find(string name) {
      return Engine.scene.FirstOrDefault(o => o.name == name);
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;

    public Transform transform {
      get { return gameObject.transform; }
    }

    public AudioSource audio {
      get { return (AudioSource)GetComponent(typeof(AudioSource)); }
    }

    public Component GetComponent(Type type) {
      return gameObject.GetComponent(type);
    }
  }

  public class MonoBehaviour : Component
  {
    public bool useGUILayout { get; set; }

    /// <summary>
    /// Runs the coroutine to its first yield at once; the frames resume it after Update.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) {
      if (routine.MoveNext())
      {
        Engine.coroutines.Add(routine);
      }
    }

    public static void print(object message) {
      Console.WriteLine(message);
    }
  }

  /// <summary>
  /// The position is the world position: the parent's plus the local one (no rotation, no scale).
  /// </summary>
  public class Transform : Component
  {
    public Vector3 localPosition;
    public readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Transform parent {
      get { return parentTransform; }
      set
      {
        parentTransform = value;
        value.children.Add(this);
      }
    }

    public Vector3 position {
      get { return (parent == null) ? localPosition : parent.position + localPosition; }
      set { localPosition = (parent == null) ? value : value - parent.position; }
    }

    public Transform Find(string name) {
      return children.FirstOrDefault(c => c.gameObject.name == name);
    }
  }

  /// <summary>
  /// The host's part of the engine: the scene, its coroutines, and one frame at a time.
  /// </summary>
  public static class Engine
  {
    public static readonly List<GameObject> scene = new List<GameObject>();
    internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
    static readonly HashSet<Component> started = new HashSet<Component>();
    // The level that Application.LoadLevel asked for in the last frame, else null.
    public static string levelAsked;

    public static void Frame(params Touch[] touches) {
      Input.touches = touches;
      Time.deltaTime = 1 / 60f;
      levelAsked = null;
      List<IEnumerator> running = coroutines.ToList();
      List<Component> behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList<Component>();
      foreach (Component behaviour in behaviours)
      {
        if (started.Add(behaviour))
        {
          Send(behaviour, "Start");
        }
      }

      behaviours.ForEach(b => Send(b, "Update"));
      foreach (IEnumerator routine in running)
      {
        if (!routine.MoveNext())
        {
          coroutines.Remove(routine);
        }
      }

      behaviours.ForEach(b => Send(b, "OnGUI"));
      if (levelAsked != null)
      {
        Clear();
      }
    }

    /// <summary>
    /// Empties the scene, which ends its coroutines.
    /// </summary>
    public static void Clear() {
      scene.Clear();
      coroutines.Clear();
      started.Clear();
    }

    internal static void Send(Component component, string message) {
      MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      if (method != null)
      {
        method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
      }
    }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;
    public static readonly Vector3 zero = new Vector3(0, 0, 0);

    public Vector3(float x, float y, float z) {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) {
      return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b) {
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static bool operator ==(Vector3 a, Vector3 b) {
      return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(Vector3 a, Vector3 b) {
      return !(a == b);
    }

    public override bool Equals(object other) {
      return other is Vector3 && this == (Vector3)other;
    }

    public override int GetHashCode() {
      return (x, y, z).GetHashCode();
    }

    public override string ToString() {
      return "(" + x + ", " + y + ", " + z + ")";
    }
  }

  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y) {
      this.x = x;
      this.y = y;
    }
  }

  public struct Quaternion
  {
    public static readonly Quaternion identity = new Quaternion();
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a) {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }
  }

  public struct Rect
  {
    public float x;
    public float y;
    public float width;
    public float height;

    public Rect(float x, float y, float width, float height) {
      this.x = x;
      this.y = y;
      this.width = width;
      this.height = height;
    }
  }

  public static class Mathf
  {
    public static float MoveTowards(float current, float target, float maxDelta) {
      if (Math.Abs(target - current) <= maxDelta)
      {
        return target;
      }

      return current + Math.Sign(target - current) * maxDelta;
    }

    public static float Lerp(float a, float b, float t) {
      return a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static float Round(float f) {
      return (float)Math.Round(f);
    }

    public static float Abs(float f) {
      return Math.Abs(f);
    }
  }

  public static class Time
  {
    public static float deltaTime { get; internal set; }
  }

  public static class Screen
  {
    public static int width { get; set; }
    public static int height { get; set; }
  }

  public enum TouchPhase
  {
    Began,
    Moved,
    Stationary,
    Ended,
    Canceled
  }

  public struct Touch
  {
    public TouchPhase phase;
    public Vector2 position;
    public Vector2 deltaPosition;
  }

  public static class Input
  {
    internal static Touch[] touches = new Touch[0];

    public static int touchCount {
      get { return touches.Length; }
    }

    public static Touch GetTouch(int index) {
      return touches[index];
    }
  }

  /// <summary>
  /// Keeps its values in PlayerPrefs.txt in the working folder, a key=value line each, so that they
  /// last between runs as on a device.
  /// </summary>
  public static class PlayerPrefs
  {
    const string file = "PlayerPrefs.txt";

    static Dictionary<string, string> Read() {
      return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
    }

    static void Write(string key, IFormattable value) {
      Dictionary<string, string> prefs = Read();
      prefs[key] = value.ToString(null, CultureInfo.InvariantCulture);
      File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static int GetInt(string key) {
      string value;
      return Read().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
    }

    public static float GetFloat(string key, float defaultValue) {
      string value;
      return Read().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
    }

    public static void SetInt(string key, int value) {
      Write(key, value);
    }

    public static void SetFloat(string key, float value) {
      Write(key, value);
    }

    public static void DeleteAll() {
      File.Delete(file);
    }
  }

  /// <summary>
  /// Loads path.png (a Texture2D), path.wav (an AudioClip) or path.prefab (a GameObject, not in the
  /// scene) from the Resources folder beside the build; null for a missing path.
  /// </summary>
  public static class Resources
  {
    public static Object Load(string path) {
      string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
      if (File.Exists(file + ".png"))
      {
        return new Texture2D { name = Path.GetFileName(path) };
      }

      if (File.Exists(file + ".wav"))
      {
        return new AudioClip { name = Path.GetFileName(path) };
      }

      return File.Exists(file + ".prefab") ? ReadPrefab(file + ".prefab") : null;
    }

    public static Object Load(string path, Type type) {
      Object asset = Load(path);
      return type.IsInstanceOfType(asset) ? asset : null;
    }

    /// <summary>
    /// Reads the GameObjects (!u!1, m_Name), their Transforms (!u!4, m_GameObject, m_Father,
    /// m_LocalPosition) and GUITextures (!u!132, m_GameObject, m_Color) of a text prefab, and
    /// returns its root.
    /// </summary>
    static GameObject ReadPrefab(string file) {
      Dictionary<float, GameObject> objects = new Dictionary<float, GameObject>();
      Dictionary<float, Transform> transforms = new Dictionary<float, Transform>();
      Dictionary<Transform, float> fathers = new Dictionary<Transform, float>();
      foreach (string document in File.ReadAllText(file).Split("--- !u!").OrderBy(d => !d.StartsWith("1 ")))
      {
        if (document.StartsWith("1 "))
        {
          objects[Values(document, "&")[0]] = new GameObject(Regex.Match(document, "m_Name: (.*)").Groups[1].Value, false);
        }

        else if (document.StartsWith("4 "))
        {
          Transform transform = objects[Values(document, "m_GameObject")[0]].transform;
          float[] p = Values(document, "m_LocalPosition");
          transform.localPosition = new Vector3(p[0], p[1], p[2]);
          transforms[Values(document, "&")[0]] = transform;
          fathers[transform] = Values(document, "m_Father")[0];
        }

        else if (document.StartsWith("132 "))
        {
          float[] c = Values(document, "m_Color");
          objects[Values(document, "m_GameObject")[0]].AddComponent<GUITexture>().color = new Color(c[0], c[1], c[2], c[3]);
        }
      }

      foreach (KeyValuePair<Transform, float> father in fathers.Where(f => f.Value != 0))
      {
        father.Key.parent = transforms[father.Value];
      }

      return fathers.Keys.First(t => t.parent == null).gameObject;
    }

    // The numbers on the line of key.
    static float[] Values(string document, string key) {
      return Regex.Matches(Regex.Match(document, key + ".*").Value, "-?[0-9.]+").Select(m => float.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();
    }
  }

  public class Texture : Object
  {
  }

  public class Texture2D : Texture
  {
  }

  public class AudioClip : Object
  {
  }

  public class AudioSource : Component
  {
    public float volume = 1;

    public void PlayOneShot(AudioClip clip, float volumeScale) {
      Console.WriteLine("PlayOneShot " + clip.name + " " + volumeScale.ToString(CultureInfo.InvariantCulture));
    }
  }

  public class GUITexture : Component
  {
    public Texture texture;
    public Color color;
  }

  public class RectOffset
  {
    public int left;
    public int right;
    public int top;
  }

  public class GUIStyleState
  {
    public Texture2D background;
  }

  public class GUIStyle
  {
    public float fixedWidth;
    public float fixedHeight;
    public RectOffset padding = new RectOffset();
    public GUIStyleState normal = new GUIStyleState();
  }

  /// <summary>
  /// No renderer: drawing does nothing.
  /// </summary>
  public static class GUI
  {
    public static Color color = new Color(1, 1, 1, 1);

    public static void DrawTexture(Rect position, Texture image) {
    }

    /// <summary>
    /// The value under a touch held inside position (GUI y runs from the top of the screen, a
    /// touch's y from the bottom), from leftValue to rightValue; value when no touch is inside.
    /// </summary>
    public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) {
      foreach (Touch touch in Input.touches)
      {
        float x = touch.position.x - position.x;
        float y = Screen.height - touch.position.y - position.y;
        if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && x > 0 && x < position.width && y > 0 && y < position.height)
        {
          return leftValue + (rightValue - leftValue) * x / position.width;
        }
      }

      return value;
    }
  }

  public static class Application
  {
    public static void OpenURL(string url) {
      Console.WriteLine("OpenURL " + url);
    }

    /// <summary>
    /// There are no scene files: the scene is emptied at the end of the frame, and the host sees
    /// the level in Engine.levelAsked.
    /// </summary>
    public static void LoadLevel(string name) {
      Console.WriteLine("LoadLevel " + name);
      Engine.levelAsked = name;
    }
  }

  public static class Debug
  {
    public static void Log(object message) {
      Console.WriteLine(message);
    }
  }
}
