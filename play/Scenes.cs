// The scenes of the build list as code, in place of the editor's scene files, and the commands
// that stand in for a player's clicks and keys.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    const float FrameTime = 1f / 30;

    public static void Register()
    {
        Engine.Register(0, "Menu", () => Build(false));
        Engine.Register(1, "Level Selection", () => Build(false));
        Engine.Register(2, null, () => Build(false));
        Engine.Register(3, null, () => Build(false));
        Engine.Register(4, null, () => Build(true));
        Engine.Register(5, null, () => Build(true));
    }

    /// <summary>Loads a scene and runs its first frame.</summary>
    public static void Open(int index)
    {
        Engine.Load(index);
        Engine.Frame(FrameTime);
    }

    /// <summary>Carries out one command line, then runs one frame.</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click":
                Menu menu = Engine.Objects.Select(o => o.GetComponent<Menu>()).First(m => m != null);
                if (typeof(Menu).GetMethod(argument, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) == null)
                {
                    Console.WriteLine("No button " + argument);
                }
                else
                {
                    Engine.Call(menu, argument);
                }
                break;
            case "key":
                if (Enum.TryParse(argument, out KeyCode key))
                {
                    Engine.Press(key);
                }
                else
                {
                    Console.WriteLine("No key " + argument);
                }
                break;
            case "wait":
                if (!float.TryParse(argument, out float seconds))
                {
                    Console.WriteLine("wait takes seconds");
                }
                for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
                {
                    Engine.Frame(FrameTime);
                }
                break;
            case "show":
                foreach (GameObject o in Engine.Objects)
                {
                    Button button = o.GetComponent<Button>();
                    Text text = o.GetComponent<Text>();
                    Console.WriteLine(o.name + ": " + (o.activeSelf ? "shows" : "hidden")
                        + (button == null ? "" : ", interactable " + button.interactable)
                        + (text == null ? "" : ", text \"" + text.text + "\""));
                }
                break;
            default:
                Console.WriteLine("No command " + words[0] + " (click, key, wait, show)");
                break;
        }
        // A scene that the frame loads gets its own first frame too, so its scripts have started.
        if (Engine.Frame(FrameTime))
        {
            Engine.Frame(FrameTime);
        }
    }

    static GameObject Add(string name)
    {
        GameObject o = new GameObject(name);
        Engine.Objects.Add(o);
        return o;
    }

    static T Add<T>(string name, Vector3 position = default) where T : MonoBehaviour, new()
    {
        GameObject o = Add(name);
        o.transform.position = position;
        return Fill(o.AddComponent<T>());
    }

    /// <summary>
    /// Gives each GameObject and Text field an object of its own named after the field. Prefab slots
    /// get a blank placeholder car, named after the spawner and slot, that stays out of the scene.
    /// </summary>
    static T Fill<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.Name.StartsWith("prefab"))
            {
                field.SetValue(script, new GameObject(typeof(T).Name + " car " + field.Name.Substring(6)));
            }
            else if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Add(field.Name));
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Add(field.Name).AddComponent<Text>());
            }
        }
        return script;
    }

    static void Build(bool level)
    {
        Menu menu = Add<Menu>("Menu");
        menu.gameObject.AddComponent<AudioSource>();
        menu.beep = new AudioClip { name = "beep" };
        // The desert level starts locked.
        menu.desertButton.AddComponent<Button>().interactable = false;
        menu.QuitPanel.SetActive(false);
        menu.pause.SetActive(false);
        menu.notEnoubhCoins.SetActive(false);
        Add<ScoreManager>("ScoreManager");
        Add<ScoreDisplay>("ScoreDisplay");
        if (level)
        {
            Add<Timer>("Timer").timeLeft = 60;
            Add<DelayedPrefabSpawner>("DelayedPrefabSpawner", new Vector3(0, 0, 100));
            Add<StaggeredPrefabSpawner>("StaggeredPrefabSpawner", new Vector3(0, 0, 200));
            Add<SelfPositionFlippedSpawner>("SelfPositionFlippedSpawner", new Vector3(0, 0, 300));
            Add<Point2>("Point2");
            Add<point1>("point1");
        }
    }
}
