// The host: Unity's part, no more. It loads the scenes from the tables in Scenes.cs, runs the frames,
// and turns the player's commands (load, click, drag, wait, show, gm) into Unity's mouse, contact and
// particle messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    public Host(TextWriter output)
    {
        Engine.Output = output;
        // The hooks must be set before Load, because the end of Load's first Step calls BuildScene
        // and looks the name up in BuildOrder.
        Engine.BuildOrder = Scenes.BuildOrder;
        Engine.BuildScene = Scenes.Build;
        Engine.Restart();
        Load(Scenes.BuildOrder[0]);
    }

    public void Execute(string line)
    {
        var words = Scenes.Words(line);
        if (words.Count == 0) return;
        var args = words.Skip(1).ToList();
        switch (words[0])
        {
            case "load": Load(args[0]); break;
            case "click": Click(args[0]); break;
            case "drag":
                float seconds = Engine.DeltaTime;
                // The last word counts as seconds only when there are at least three words, so
                // "drag a b 0.5" rests half a second on b, while in "drag a 5" the 5 stays a
                // target; by default each target holds one frame.
                if (args.Count > 2 && float.TryParse(args[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s)) { seconds = s; args.RemoveAt(args.Count - 1); }
                Drag(args[0], args.Skip(1), seconds);
                break;
            case "wait": Run(float.Parse(args[0], CultureInfo.InvariantCulture)); break;
            case "show": Show(args[0]); break;
            case "gm":
                foreach (var field in args)
                    Engine.Print($"gm {field}={typeof(GameManager).GetField(field)?.GetValue(GameManager.Instance) ?? "(no such field)"}");
                break;
            default: Engine.Print($"unknown command: {words[0]}"); break;
        }
    }

    /// <summary>Opens a scene directly, as the editor does, and runs its first frame.</summary>
    public void Load(string scene)
    {
        // LoadScene only marks the scene as pending: the first Step builds it at the end of that
        // frame, and the second runs the new scripts' Start and first Update.
        Engine.LoadScene(scene);
        Engine.Step();
        Engine.Step();
    }

    public void Run(float seconds)
    {
        for (int i = Frames(seconds); i > 0; i--) Engine.Step();
    }

    /// <summary>
    /// Rounds to whole frames, never fewer than one: 0.5 s gives 30 frames at 1/60 s, and 0 or
    /// 0.005 s still gives one.
    /// </summary>
    static int Frames(float seconds) => Math.Max(1, (int)Math.Round(seconds / Engine.DeltaTime));

    /// <summary>An active object the mouse can press: its collider, if it has or had one, is enabled.</summary>
    static GameObject Pressable(string name)
    {
        var obj = Engine.Lookup(name);
        var collider = obj?.GetComponents<Collider>().FirstOrDefault();
        // An object that never had a collider can be pressed; one whose collider was destroyed, or
        // whose first collider is disabled, cannot.
        if (obj == null || !obj.activeInHierarchy || (collider == null ? obj.destroyedTypes.Any(typeof(Collider).IsAssignableFrom) : !collider.enabled))
        {
            Engine.Print($"{name} can't be pressed");
            return null;
        }
        Input.mousePosition = obj.transform.position;
        return obj;
    }

    static void Send(GameObject obj, string message, object arg = null)
    {
        if (obj.activeInHierarchy) Engine.SendMessage(obj, message, arg);
    }

    public void Click(string name)
    {
        var obj = Pressable(name);
        if (obj == null) return;
        Send(obj, "OnMouseDown");
        Engine.Step();
        Send(obj, "OnMouseUp");
        // Buttons fire after the press-and-release frame and only if the object is still active,
        // since that frame may have turned it off.
        foreach (var button in obj.GetComponents<Button>())
            if (button.enabled && obj.activeInHierarchy) button.onClick.Invoke();
        Engine.Step();
    }

    /// <summary>Presses NAME, moves it over each target in turn and stays there, then releases it.
    /// A target ending in * stands for every active object whose name starts with the rest.</summary>
    public void Drag(string name, IEnumerable<string> targetNames, float seconds)
    {
        var obj = Pressable(name);
        if (obj == null) return;
        // Starred names expand once, when the drag begins, to active objects in ordinal order,
        // such as bug_1, bug_10, bug_2; a plain name may give null and is skipped below.
        var targets = targetNames.SelectMany(t => t.EndsWith("*")
            ? Engine.All.Where(o => o.activeInHierarchy && o.name.StartsWith(t.TrimEnd('*'))).OrderBy(o => o.name, StringComparer.Ordinal).ToList()
            : new List<GameObject> { Engine.Lookup(t) }).ToList();
        Send(obj, "OnMouseDown");
        Engine.Step();
        foreach (var target in targets)
        {
            // Checked again on reaching each target, since an earlier target's contact may have
            // deactivated this one.
            if (target == null || !target.activeInHierarchy) continue;
            Input.mousePosition = target.transform.position;
            Send(obj, "OnMouseDrag");
            bool trigger = Contact(obj, target);
            // Each frame gives a particle hit, a step, then another OnMouseDrag except after the
            // last frame; one frame means one hit and one step.
            for (int frame = Frames(seconds); frame > 0; frame--)
            {
                ParticleHits(obj, target);
                Engine.Step();
                if (frame > 1) Send(obj, "OnMouseDrag");
            }
            // Only trigger contacts get an exit, and only if both objects still have an enabled
            // collider then.
            if (trigger && Enabled(obj) is Collider a && Enabled(target) is Collider b)
            {
                Send(obj, "OnTriggerExit", b);
                Send(target, "OnTriggerExit", a);
            }
        }
        Send(obj, "OnMouseUp");
        Engine.Step();
    }

    static Collider Enabled(GameObject obj) => obj.GetComponents<Collider>().FirstOrDefault(c => c.enabled);

    /// <summary>A contact between enabled colliders: a trigger if either is one, else a collision.
    /// Returns whether it was a trigger contact.</summary>
    static bool Contact(GameObject obj, GameObject target)
    {
        // Both sides need an enabled collider; a trigger on either makes it a trigger contact for
        // both.
        if (!(Enabled(obj) is Collider a) || !(Enabled(target) is Collider b)) return false;
        if (a.isTrigger || b.isTrigger)
        {
            Send(obj, "OnTriggerEnter", b);
            Send(target, "OnTriggerEnter", a);
            return true;
        }
        Send(obj, "OnCollisionEnter", new Collision { gameObject = target });
        Send(target, "OnCollisionEnter", new Collision { gameObject = obj });
        return false;
    }

    /// <summary>Each playing particle system on or under the dragged object hits the target once.</summary>
    static void ParticleHits(GameObject obj, GameObject target)
    {
        // A target whose enabled collider is a trigger gets no particle hits.
        if (!(Enabled(target) is Collider c) || c.isTrigger || !target.activeInHierarchy) return;
        foreach (var part in Engine.Subtree(obj).ToList())
            if (part.GetComponents<ParticleSystem>().Any(p => p.isPlaying)) Send(part, "OnParticleCollision", target);
    }

    static void Show(string name)
    {
        var obj = Engine.Lookup(name);
        if (obj == null) { Engine.Print($"show {name}: none"); return; }
        var t = obj.transform;
        // The first matching arm names each component, and any other type adds just its class
        // name.
        var parts = new List<string> { $"active={obj.activeInHierarchy}", $"pos={t.position}", $"scale={t.localScale}", $"rot={t.localEulerAngles}", $"tag={obj.tag}" };
        foreach (var c in obj.GetComponents<Component>())
            parts.Add(c switch
            {
                SpriteRenderer r => $"sprite={r.sprite?.name ?? "-"}:{(r.enabled ? "on" : "off")} order={r.sortingOrder} alpha={r.color.a:0.###}",
                Collider col => $"collider={(col.enabled ? "on" : "off")}{(col.isTrigger ? ":trigger" : "")}",
                tk2dButton b => $"button={(b.enabled ? "on" : "off")}:{b.ActionUp}",
                Button b => $"button={(b.enabled ? "on" : "off")}",
                Image i => $"fill={i.fillAmount:0.###}",
                AudioSource a => $"sound={(a.isPlaying ? "playing" : "stopped")}",
                ParticleSystem p => $"effect={(p.isPlaying ? "playing" : "stopped")}",
                Animator a => $"animator={(a.enabled ? "on" : "off")}",
                _ => c.GetType().Name,
            });
        Engine.Print($"show {name}: {string.Join(" ", parts)}");
    }
}
