// Stand-in for LeanTween's LTDescr: one tween or delayed call, with the chained settings the game
// uses (ease, delay, ping-pong, time scale, completion).
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class LTDescr
{
    public int id;
    internal GameObject owner;
    internal bool done;
    readonly Object target;
    readonly float time;
    readonly Action begin;
    readonly Action<float> apply;
    LeanTweenType ease = LeanTweenType.linear;
    Action onComplete;
    float delay;
    float passed;
    bool started;
    int legs = 1;
    bool ignoreTimeScale;
    bool destroyOnComplete;

    internal LTDescr(int id, Object target, GameObject owner, float time, Action begin, Action<float> apply)
    {
        this.id = id;
        this.target = target;
        this.owner = owner;
        this.time = time;
        this.begin = begin;
        this.apply = apply;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    public LTDescr setEaseOutQuad()
    {
        return setEase(LeanTweenType.easeOutQuad);
    }

    public LTDescr setEaseInQuad()
    {
        return setEase(LeanTweenType.easeInQuad);
    }

    public LTDescr setEaseOutExpo()
    {
        return setEase(LeanTweenType.easeOutExpo);
    }

    public LTDescr setEaseInCirc()
    {
        return setEase(LeanTweenType.easeInCirc);
    }

    public LTDescr setEaseOutSine()
    {
        return setEase(LeanTweenType.easeOutSine);
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    // Each loop is a leg there and a leg back; -1 loops for ever.
    public LTDescr setLoopPingPong(int loops)
    {
        legs = loops < 0 ? -1 : Math.Max(1, loops * 2);
        return this;
    }

    public LTDescr setIgnoreTimeScale(bool useUnScaledTime)
    {
        ignoreTimeScale = useUnScaledTime;
        return this;
    }

    public LTDescr setDestroyOnComplete(bool doesDestroy)
    {
        destroyOnComplete = doesDestroy;
        return this;
    }

    internal void Step()
    {
        if ((!ReferenceEquals(target, null) && !target) || (!ReferenceEquals(owner, null) && !owner))
        {
            done = true;
            return;
        }
        passed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (passed < delay)
        {
            return;
        }
        if (!started)
        {
            started = true;
            if (begin != null)
            {
                begin();
            }
        }
        float t = time > 0f ? (passed - delay) / time : 0f;
        bool finished = time <= 0f || (legs > 0 && t >= legs);
        int leg = finished ? Math.Max(legs, 1) - 1 : (int)t;
        float r = finished ? 1f : t - leg;
        if (apply != null)
        {
            apply(Ease(leg % 2 == 1 ? 1f - r : r));
        }
        if (!finished)
        {
            return;
        }
        done = true;
        if (onComplete != null)
        {
            onComplete();
        }
        if (destroyOnComplete && owner)
        {
            Object.Destroy(owner);
        }
    }

    float Ease(float r)
    {
        switch (ease)
        {
            case LeanTweenType.easeOutQuad:
                return 1f - (1f - r) * (1f - r);
            case LeanTweenType.easeInQuad:
                return r * r;
            case LeanTweenType.easeInOutQuad:
                return r < 0.5f ? 2f * r * r : 1f - 2f * (1f - r) * (1f - r);
            case LeanTweenType.easeOutExpo:
                return r >= 1f ? 1f : 1f - (float)Math.Pow(2.0, -10.0 * r);
            case LeanTweenType.easeInCirc:
                return 1f - (float)Math.Sqrt(1.0 - r * r);
            case LeanTweenType.easeOutSine:
                return (float)Math.Sin(r * Math.PI / 2.0);
            // Any other ease type runs linear here, whereas LeanTween gives each its own curve,
            // such as easeOutBounce or easeInOutSine.
            default:
                return r;
        }
    }
}
