// Stand-in for the LeanTween tween plug-in, written from this game's calls: tweens really move,
// scale and fade their targets over frames, run by a hidden "~LeanTween" object's Update.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LeanTween : MonoBehaviour
{
    /// <summary>The step that tweens with setUseManualTime advance by each frame.</summary>
    public static float dtManual;
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static LeanTween runner;

    private static LTDescr Add(GameObject target, LTDescr.Kind kind, float time)
    {
        if (!runner)
        {
            var go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            runner = go.AddComponent<LeanTween>();
        }
        var descr = new LTDescr { target = target, kind = kind, time = time };
        tweens.Add(descr);
        return descr;
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        LTDescr descr = Add(gameObject, LTDescr.Kind.Move, time);
        descr.to = to;
        return descr;
    }

    public static LTDescr moveSpline(GameObject gameObject, LTSpline to, float time)
    {
        LTDescr descr = Add(gameObject, LTDescr.Kind.MoveSpline, time);
        descr._optional.spline = to;
        return descr;
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        LTDescr descr = Add(gameObject, LTDescr.Kind.MoveLocalY, time);
        descr.to = new Vector3(0, to, 0);
        return descr;
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        LTDescr descr = Add(gameObject, LTDescr.Kind.Scale, time);
        descr.to = to;
        return descr;
    }

    /// <summary>Fades every UI Graphic on the object and its children.</summary>
    public static LTDescr alpha(RectTransform rectTransform, float to, float time)
    {
        LTDescr descr = Add(rectTransform.gameObject, LTDescr.Kind.Alpha, time);
        descr.to = new Vector3(to, 0, 0);
        return descr;
    }

    public static LTSeq sequence(bool initSequence = true)
    {
        return new LTSeq();
    }

    public static void pause(GameObject gameObject)
    {
        foreach (LTDescr descr in tweens)
        {
            if (descr.target == (object)gameObject)
            {
                descr.paused = true;
            }
        }
    }

    internal static void Cancel(LTDescr descr)
    {
        tweens.Remove(descr);
    }

    private void Update()
    {
        foreach (LTDescr descr in tweens.ToArray())
        {
            if (!descr.target)
            {
                tweens.Remove(descr);
            }
            else if (!descr.paused && descr.Advance(descr.useManualTime ? dtManual : Time.deltaTime))
            {
                tweens.Remove(descr);
                descr.Complete();
            }
        }
    }
}

public class LTDescrOptional
{
    public LTSpline spline;
}

public class LTDescr
{
    internal enum Kind
    {
        Move,
        MoveSpline,
        MoveLocalY,
        Scale,
        Alpha,
    }

    internal GameObject target;
    internal Kind kind;
    internal float time;
    internal float passed;
    internal float delay;
    internal bool started;
    internal bool paused;
    internal bool useManualTime;
    internal Vector3 from;
    internal Vector3 to;
    private float[] fromAlphas;
    private Graphic[] graphics;
    private int loopCount;
    private bool pingPong;
    private bool backwards;
    private bool onCompleteOnRepeat;
    private bool destroyOnComplete;
    private bool easeOutQuad;
    private Action onComplete;

    public LTDescrOptional _optional = new LTDescrOptional();

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public LTDescr setUseManualTime(bool useManualTime)
    {
        this.useManualTime = useManualTime;
        return this;
    }

    /// <summary>Restarts from the beginning repeat times more; -1 loops for ever.</summary>
    public LTDescr setRepeat(int repeat)
    {
        loopCount = repeat;
        return this;
    }

    /// <summary>Runs out and back loops times; -1 for ever.</summary>
    public LTDescr setLoopPingPong(int loops)
    {
        pingPong = true;
        loopCount = loops < 0 ? -1 : loops * 2 - 1;
        return this;
    }

    public LTDescr setOnCompleteOnRepeat(bool isOn)
    {
        onCompleteOnRepeat = isOn;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setDestroyOnComplete(bool doesDestroy)
    {
        destroyOnComplete = doesDestroy;
        return this;
    }

    public LTDescr setEaseOutQuad()
    {
        easeOutQuad = true;
        return this;
    }

    /// <summary>Moves the tween on by dt; true when it has ended.</summary>
    internal bool Advance(float dt)
    {
        if (delay > 0)
        {
            delay -= dt;
            if (delay > 0)
            {
                return false;
            }
            dt = -delay;
            delay = 0;
        }
        if (!started)
        {
            started = true;
            Begin();
        }
        passed += dt;
        while (passed >= time)
        {
            if (loopCount == 0)
            {
                Apply(backwards ? 0 : 1);
                return true;
            }
            if (loopCount > 0)
            {
                loopCount--;
            }
            passed = time > 0 ? passed - time : 0;
            if (pingPong)
            {
                backwards = !backwards;
            }
            if (onCompleteOnRepeat && onComplete != null)
            {
                onComplete();
            }
            if (time <= 0)
            {
                break;
            }
        }
        float ratio = time > 0 ? passed / time : 1;
        Apply(backwards ? 1 - ratio : ratio);
        return false;
    }

    private void Begin()
    {
        Transform transform = target.transform;
        switch (kind)
        {
            case Kind.Move:
                from = transform.position;
                break;
            case Kind.MoveLocalY:
                from = new Vector3(0, transform.localPosition.y, 0);
                break;
            case Kind.Scale:
                from = transform.localScale;
                break;
            case Kind.Alpha:
                graphics = target.GetComponentsInChildren<Graphic>();
                fromAlphas = Array.ConvertAll(graphics, g => g.color.a);
                break;
        }
    }

    private void Apply(float ratio)
    {
        float eased = easeOutQuad ? 1 - (1 - ratio) * (1 - ratio) : ratio;
        Transform transform = target.transform;
        switch (kind)
        {
            case Kind.Move:
                transform.position = Vector3.LerpUnclamped(from, to, eased);
                break;
            case Kind.MoveSpline:
                transform.position = _optional.spline.point(eased);
                break;
            case Kind.MoveLocalY:
                Vector3 local = transform.localPosition;
                transform.localPosition = new Vector3(local.x, from.y + (to.y - from.y) * eased, local.z);
                break;
            case Kind.Scale:
                transform.localScale = Vector3.LerpUnclamped(from, to, eased);
                break;
            case Kind.Alpha:
                for (int i = 0; i < graphics.Length; i++)
                {
                    Color color = graphics[i].color;
                    color.a = fromAlphas[i] + (to.x - fromAlphas[i]) * eased;
                    graphics[i].color = color;
                }
                break;
        }
    }

    internal void Complete()
    {
        if (onComplete != null)
        {
            onComplete();
        }
        if (destroyOnComplete)
        {
            UnityEngine.Object.Destroy(target);
        }
    }
}

/// <summary>Tweens appended run one after another.</summary>
public class LTSeq
{
    private readonly List<LTDescr> appended = new List<LTDescr>();
    private float totalTime;
    private bool toggleValue = true;

    /// <summary>Setting it false cancels the sequence's tweens.</summary>
    public bool toggle
    {
        get { return toggleValue; }
        set
        {
            toggleValue = value;
            if (!value)
            {
                appended.ForEach(LeanTween.Cancel);
            }
        }
    }

    public LTSeq append(LTDescr tween)
    {
        tween.delay += totalTime;
        totalTime = tween.delay + tween.time;
        appended.Add(tween);
        return this;
    }
}

/// <summary>A Catmull-Rom path through its inner points; the first and last are control points only.</summary>
public class LTSpline
{
    private readonly Vector3[] pts;

    public LTSpline(params Vector3[] pts)
    {
        this.pts = (Vector3[])pts.Clone();
    }

    /// <summary>
    /// Each segment between inner points gets an equal share of ratio here, so the speed along the
    /// path changes with segment length. LeanTween's own LTSpline by default maps ratio by distance
    /// along the path instead.
    /// </summary>
    public Vector3 point(float ratio)
    {
        int segments = pts.Length - 3;
        float scaled = Mathf.Clamp01(ratio) * segments;
        int index = Math.Min((int)scaled, segments - 1);
        float t = scaled - index;
        Vector3 p0 = pts[index], p1 = pts[index + 1], p2 = pts[index + 2], p3 = pts[index + 3];
        return 0.5f * (2 * p1 + (p2 - p0) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (t * t) + (3 * p1 - p0 - 3 * p2 + p3) * (t * t * t));
    }

    public void gizmoDraw(float t = -1f)
    {
        for (int i = 0; i < 20; i++)
        {
            Gizmos.DrawLine(point(i / 20f), point((i + 1) / 20f));
        }
    }
}
