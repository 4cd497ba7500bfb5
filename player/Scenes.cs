// The scenes, as the editor's scene files would hold them: the least that the jobs need, one compact
// table per scene. A line is NAMES then what the objects hold:
//   NAMES        a name, "a quoted one", with {1..3} standing for 1, 2, 3, and commas between names
//   +Type        adds a component (a game script or an engine one); .field=VALUE then sets its field,
//                VALUE being names (objects, their components or their array), a sprite name or a number
//   #tag ^parent at=x,y   tag, parent (world position kept), local position
//   off          the object starts inactive;  hide: its sprite starts hidden
//   col, trig, nocol      a box collider, a trigger one, one that starts disabled
//   btn=M, btnoff=M       a tk2dButton whose ActionUp M goes to the controller, enabled or not
//   ui=M         a UI Button whose click sends M to the controller;  fill=F: a UI Image's fill
// Every scene's controller is the object named after it, carrying the script of that name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Unity's build settings: the title first, then the loading screen and the scenes in play order.</summary>
    public static readonly string[] BuildOrder = { "mainscene", "LoadingScene", "main_scene", "scene_1", "scan_work", "wash_potatoes",
        "cut_scene", "slice", "frying", "suck", "filling", "airfillscene", "pack", "stamping", "boxfill", "loadboxes", "eat" };

    static readonly Dictionary<string, string> tables = new Dictionary<string, string>
    {
        ["mainscene"] = @"
bgsound +BgSoundScript
mouth +maincollide col
c{1..4} #chips col
next btn=gotonext
rateus btn=rateus
more btn=more",

        ["main_scene"] = @"
Button ui=main_scene_next",
    };

    public static void Build(string scene)
    {
        var made = new Dictionary<string, GameObject>();
        GameObject Get(string name) => made.TryGetValue(name, out var o) ? o : made[name] = new GameObject(name);
        var controller = Get(scene);
        var script = Type.GetType(scene) is Type type ? controller.AddComponent(type) : null;
        if (!tables.TryGetValue(scene, out var table)) return;

        object Value(Type type, string text)
        {
            if (type.IsArray)
            {
                var names = Expand(text);
                var array = Array.CreateInstance(type.GetElementType(), names.Count);
                for (int i = 0; i < names.Count; i++) array.SetValue(Value(type.GetElementType(), names[i]), i);
                return array;
            }
            if (type == typeof(GameObject)) return Get(text);
            if (type == typeof(Sprite)) return new Sprite { name = text };
            if (type == typeof(Transform)) return Get(text).transform;
            if (typeof(Component).IsAssignableFrom(type)) return Part(Get(text), type);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        foreach (var line in table.Split('\n').Where(l => l.Trim().Length > 0))
        {
            var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
            foreach (var name in Expand(words[0]))
            {
                var obj = Get(name);
                Component last = obj == controller ? script : null;
                foreach (var word in words.Skip(1))
                {
                    var (key, value) = word.IndexOf('=') is int eq && eq > 0 ? (word.Substring(0, eq), word.Substring(eq + 1)) : (word, null);
                    switch (key[0] == '+' || key[0] == '#' || key[0] == '^' ? key.Substring(0, 1) : key)
                    {
                        case "+": last = obj.AddComponent(Type.GetType(key.Substring(1)) ?? typeof(Engine).Assembly.GetTypes().First(t => t.Name == key.Substring(1))); break;
                        case "#": obj.tag = key.Substring(1); break;
                        case "^": obj.transform.parent = Get(key.Substring(1)).transform; break;
                        case "at":
                            var xy = value.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                            obj.transform.localPosition = new Vector3(xy[0], xy[1]);
                            break;
                        case "off": obj.SetActive(false); break;
                        case "hide": obj.GetComponent<SpriteRenderer>().enabled = false; break;
                        case "col": obj.GetComponent<BoxCollider>(); break;
                        case "trig": obj.GetComponent<BoxCollider>().isTrigger = true; break;
                        case "nocol": obj.GetComponent<BoxCollider>().enabled = false; break;
                        case "btn":
                        case "btnoff":
                            var button = obj.GetComponent<tk2dButton>();
                            (button.ActionUp, button.targetObject, button.enabled) = (value, controller, key == "btn");
                            break;
                        case "ui": obj.GetComponent<Button>().onClick.AddListener(() => controller.SendMessage(value)); break;
                        case "fill": obj.GetComponent<Image>().fillAmount = float.Parse(value, CultureInfo.InvariantCulture); break;
                        default:
                            var member = last.GetType().GetField(key.Substring(1));
                            member.SetValue(last, Value(member.FieldType, value));
                            break;
                    }
                }
            }
        }
    }

    /// <summary>The object's component of that type, added if it has none.</summary>
    static Component Part(GameObject obj, Type type) =>
        obj.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? obj.AddComponent(type);

    /// <summary>"a{1..3},b" stands for a1, a2, a3, b.</summary>
    static List<string> Expand(string names) => names.Split(',').SelectMany(name =>
    {
        var range = Regex.Match(name, @"\{(\d+)\.\.(\d+)\}");
        if (!range.Success) return new[] { name };
        int from = int.Parse(range.Groups[1].Value), to = int.Parse(range.Groups[2].Value);
        return Enumerable.Range(from, to - from + 1).Select(i => name.Substring(0, range.Index) + i + name.Substring(range.Index + range.Length));
    }).ToList();
}
