// Stand-in for the iTween tween library, a working replacement written from the game's calls (not
// iTween's code). A tween is a component on its target, advanced each frame, so it dies with the
// object. Values move evenly over the time: the ease curve is accepted but not drawn.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeInOutBack, easeInOutBounce, easeInOutCirc, easeOutBounce }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, Rotate, RotateBy, Scale, Shake }

    Kind kind;
    Hashtable args;
    float delay, duration, elapsed;
    bool running, forward = true;
    LoopType loop;
    Vector3 from, to;
    static readonly System.Random shake = new System.Random();

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // Keys and values are taken two at a time, and a last key with no value is dropped without
        // notice; iTween's own Hash logs an error and returns null when given an odd number of
        // arguments.
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, Kind.RotateBy, args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, Kind.Shake, args);

    /// <summary>Ends every tween on the object at once.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) { tween.enabled = false; Destroy(tween); }
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = Number("delay", args, 0);
        tween.loop = args["looptype"] is string name ? Enum.Parse<LoopType>(name, true) : args["looptype"] as LoopType? ?? LoopType.none;
    }

    static float Number(string key, Hashtable args, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    bool Local => args["islocal"] is bool b && b;

    Vector3 Value
    {
        get => kind == Kind.Move ? (Local ? transform.localPosition : transform.position)
            : kind == Kind.Scale ? transform.localScale : transform.localEulerAngles;
        set
        {
            if (kind == Kind.Move) { if (Local) transform.localPosition = value; else transform.position = value; }
            else if (kind == Kind.Scale) transform.localScale = value;
            else transform.localEulerAngles = value;
        }
    }

    void Begin()
    {
        running = true;
        // A tween that starts replaces a running one of the same kind on the object.
        foreach (var other in GetComponents<iTween>())
            if (other != this && other.running && other.Same(kind)) { other.enabled = false; Destroy(other); }
        from = Value;
        var whole = args["position"] ?? args["rotation"] ?? args["scale"] ?? args["amount"];
        var given = whole is Vector3 v ? v : kind == Kind.RotateBy || kind == Kind.Shake ? new Vector3() : from;
        given = new Vector3(Number("x", args, given.x), Number("y", args, given.y), Number("z", args, given.z));
        // RotateBy adds the amount here as degrees; iTween reads RotateBy's amount and its x, y
        // and z as whole turns and multiplies them by 360.
        to = kind == Kind.RotateBy ? from + given : given;
        float distance = kind == Kind.Shake ? 0 : (to - from).Magnitude;
        duration = args.ContainsKey("speed") ? distance / Number("speed", args, 1) : Number("time", args, 1);
    }

    bool Same(Kind other) => kind == other || (kind == Kind.Rotate || kind == Kind.RotateBy) && (other == Kind.Rotate || other == Kind.RotateBy);

    void Update()
    {
        if (!running)
        {
            delay -= Engine.DeltaTime;
            if (delay > 0) return;
            Begin();
        }
        elapsed += Engine.DeltaTime;
        float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        if (kind == Kind.Shake)
        {
            Func<float, float> jitter = a => a * (1 - t) * (float)(shake.NextDouble() * 2 - 1);
            Value = t < 1 ? from + new Vector3(jitter(to.x), jitter(to.y), jitter(to.z)) : from;
        }
        else Value = Vector3.Lerp(forward ? from : to, forward ? to : from, t);
        if (t < 1) return;
        if (loop != LoopType.none)
        {
            elapsed = 0;
            if (loop == LoopType.pingPong) forward = !forward;
            return;
        }
        enabled = false;
        Destroy(this);
        if (args["oncomplete"] is string message)
            (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
    }
}
