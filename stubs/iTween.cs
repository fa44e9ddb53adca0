// Stand-in for the iTween plug-in: a small replacement doing the tweens that the scripts call, on the engine stand-in.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutElastic }
    public enum LoopType { none, pingPong }

    Hashtable args;
    string property;
    bool add, running, finished;
    float begin;
    Vector3 from, to;

    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", false); }
    public static void MoveAdd(GameObject target, Hashtable args) { Launch(target, args, "position", true); }
    public static void ScaleAdd(GameObject target, Hashtable args) { Launch(target, args, "scale", true); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "alpha", false); }

    public static void FadeFrom(GameObject target, Hashtable args)
    {
        var back = (Hashtable)args.Clone();
        var tween = Launch(target, back, "alpha", false);
        back["alpha"] = tween.Value.x;
        tween.Value = new Vector3(Get(args, "alpha", 1), 0, 0);
    }

    // Called every frame: moves a deltaTime / time share of the way still left, with no easing, delay or loop.
    public static void MoveUpdate(GameObject target, Hashtable args)
    {
        var position = target.transform.position;
        target.transform.position = position + (Goal(args, position, false) - position) * (Time.deltaTime / Get(args, "time", 1));
    }

    static iTween Launch(GameObject target, Hashtable args, string property, bool add)
    {
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.property = property;
        tween.add = add;
        tween.begin = Time.time + Get(args, "delay", 0);
        return tween;
    }

    static float Get(Hashtable args, string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

    static Vector3 Goal(Hashtable args, Vector3 from, bool add) => add
        ? from + new Vector3(Get(args, "x", 0), Get(args, "y", 0), Get(args, "z", 0))
        : new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));

    Vector3 Value
    {
        get
        {
            if (property == "alpha") return new Vector3(gameObject.GetComponent<SpriteRenderer>().color.a, 0, 0);
            return property == "scale" ? transform.localScale : transform.position;
        }
        set
        {
            if (property == "scale") transform.localScale = value;
            else if (property == "position") transform.position = value;
            else
            {
                var renderer = gameObject.GetComponent<SpriteRenderer>();
                var color = renderer.color;
                color.a = value.x;
                renderer.color = color;
            }
        }
    }

    void Update()
    {
        // A finished tween stays on the object and returns here every frame; iTween destroys its
        // component once the tween ends.
        if (finished || Time.time < begin) return;
        if (!running)
        {
            running = true;
            from = Value;
            to = property == "alpha" ? new Vector3(Get(args, "alpha", from.x), 0, 0) : Goal(args, from, add);
        }
        float p = (Time.time - begin) / Get(args, "time", 1);
        if (args["loopType"] is LoopType.pingPong) p = 1 - Math.Abs(p % 2 - 1);
        else if (p >= 1) { p = 1; finished = true; }
        Value = from + (to - from) * Ease(p);
    }

    float Ease(float p)
    {
        // Only an EaseType value is read: a string name, which iTween accepts, falls back to
        // linear, and with no easeType this stub is linear where iTween defaults to easeOutExpo.
        var ease = args["easeType"] is EaseType type ? type : EaseType.linear;
        if (ease == EaseType.easeInQuad) return p * p;
        if (ease == EaseType.easeOutElastic && p < 1) return (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * 2 * Math.PI / 3) + 1);
        return p;
    }
}
