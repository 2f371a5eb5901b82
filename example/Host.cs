// The engine's part that no file of the game holds: builds the scene for one behaviour, reads a
// frame a line from standard input (a touch, or a wait), runs the frames and shows the scene as text.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
  // The position of the touch on the line before, null when that line was no touch.
  static Vector2? lastTouch;

  public static void Main(string[] args) {
    CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    Build(args[0], args.Skip(1).Select(float.Parse).ToArray());
    string line;
    while ((line = Console.ReadLine()) != null && Step(line))
    {
    }

    Console.Write(Show());
  }

  /// <summary>
  /// Builds the scene for the behaviour name on a 1000 x 600 screen; a PlatformController stands at
  /// the first three numbers and its child "target" at the next three (the origin when none).
  /// </summary>
  public static void Build(string name, params float[] at) {
    Engine.Clear();
    lastTouch = null;
    Screen.width = 1000;
    Screen.height = 600;
    at = at.Concat(new float[6]).ToArray();
    GameObject main = new GameObject(name);
    if (name == "Menu")
    {
      main.AddComponent<AudioSource>();
      GameObject sound = new GameObject("sound");
      sound.AddComponent<AudioSource>();
      sound.transform.parent = main.transform;
      main.AddComponent<Menu>();
    }

    else if (name == "PlatformController")
    {
      main.transform.position = new Vector3(at[0], at[1], at[2]);
      GameObject target = new GameObject("target");
      target.transform.parent = main.transform;
      target.transform.position = new Vector3(at[3], at[4], at[5]);
      main.AddComponent<PlatformController>();
    }

    else if (name == "Ralrivel")
    {
      main.AddComponent<Ralrivel>();
    }

    else if (name == "InnAppStore")
    {
      main.AddComponent<InnAppStore>();
    }
  }

  /// <summary>
  /// Takes one input line: "X Y PHASE" (a frame with one touch), "wait N" (N frames with no touch)
  /// or "show". Returns false when the run ends, because a level other than "menu" was asked for.
  /// </summary>
  public static bool Step(string line) {
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    Vector2? before = lastTouch;
    lastTouch = null;
    if (words.Length == 0)
    {
      return true;
    }

    if (words[0] == "show")
    {
      Console.Write(Show());
      return true;
    }

    if (words[0] == "wait")
    {
      int n = int.Parse(words[1]);
      while (n-- > 0)
      {
        if (!Frame())
        {
          return false;
        }
      }

      return true;
    }

    Touch touch = new Touch();
    touch.position = new Vector2(float.Parse(words[0]), float.Parse(words[1]));
    touch.phase = Enum.Parse<TouchPhase>(words[2]);
    if (before != null)
    {
      touch.deltaPosition = new Vector2(touch.position.x - before.Value.x, touch.position.y - before.Value.y);
    }

    lastTouch = touch.position;
    return Frame(touch);
  }

  static bool Frame(params Touch[] touches) {
    Engine.Frame(touches);
    if (Engine.levelAsked == "menu")
    {
      Build("Menu");
    }

    return Engine.levelAsked == null || Engine.levelAsked == "menu";
  }

  /// <summary>
  /// Every object of the scene, indented under its parent, with its position, a GUITexture's
  /// texture and alpha, the public fields of its behaviours and a platform's speed and output.
  /// </summary>
  public static string Show() {
    StringBuilder text = new StringBuilder();
    foreach (GameObject root in Engine.scene.Where(o => o.transform.parent == null))
    {
      Show(root.transform, "", text);
    }

    return text.ToString();
  }

  static void Show(Transform transform, string indent, StringBuilder text) {
    text.Append(indent + transform.gameObject.name + " " + transform.position);
    foreach (Component component in transform.gameObject.components)
    {
      GUITexture gui = component as GUITexture;
      if (gui != null)
      {
        text.Append(" texture " + ((gui.texture == null) ? "none" : gui.texture.name) + " alpha " + gui.color.a);
      }

      if (component is MonoBehaviour)
      {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
          text.Append(" " + field.Name + "=" + field.GetValue(component));
        }
      }

      PlatformController platform = component as PlatformController;
      if (platform != null)
      {
        text.Append(" GetSpeed()=" + platform.GetSpeed() + " GetOutput()=" + platform.GetOutput());
      }
    }

    text.AppendLine();
    foreach (Transform child in transform.children)
    {
      Show(child, indent + "  ", text);
    }
  }
}
