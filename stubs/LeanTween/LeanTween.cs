// Stand-in for the LeanTween tweening package (global namespace): the static calls the game makes.
// Each call makes an LTDescr that the hidden "~LeanTween" object advances every frame on the
// engine clock; a tween whose target was destroyed is dropped.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class LeanTween
{
    static LeanTweenDriver driver;
    static int lastId;

    static LeanTweenDriver Driver()
    {
        if (!driver)
        {
            GameObject go = new GameObject("~LeanTween");
            Object.DontDestroyOnLoad(go);
            driver = go.AddComponent<LeanTweenDriver>();
        }
        return driver;
    }

    static LTDescr Add(Object target, GameObject owner, float time, Action begin, Action<float> apply)
    {
        LTDescr d = new LTDescr(++lastId, target, owner, time, begin, apply);
        Driver().tweens.Add(d);
        return d;
    }

    public static void init(int maxSimultaneousTweens)
    {
        // maxSimultaneousTweens is ignored, so this stub has no tween limit, unlike LeanTween's
        // fixed pool.
        Driver();
    }

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        return Add(null, null, delayTime, null, null).setOnComplete(callback);
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return Add(gameObject, gameObject, time, null, r => callOnUpdate(from + (to - from) * r));
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = Vector3.zero;
        return Add(t, gameObject, time, () => from = t.position, r => t.position = from + (to - from) * r);
    }

    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time)
    {
        Vector3 from = Vector3.zero;
        return Add(rectTrans, rectTrans.gameObject, time, () => from = rectTrans.anchoredPosition3D,
            r => rectTrans.anchoredPosition3D = from + (to - from) * r);
    }

    public static LTDescr moveX(RectTransform rectTrans, float to, float time)
    {
        float from = 0f;
        return Add(rectTrans, rectTrans.gameObject, time, () => from = rectTrans.anchoredPosition.x, r =>
        {
            Vector2 p = rectTrans.anchoredPosition;
            p.x = from + (to - from) * r;
            rectTrans.anchoredPosition = p;
        });
    }

    public static LTDescr moveY(RectTransform rectTrans, float to, float time)
    {
        float from = 0f;
        return Add(rectTrans, rectTrans.gameObject, time, () => from = rectTrans.anchoredPosition.y, r =>
        {
            Vector2 p = rectTrans.anchoredPosition;
            p.y = from + (to - from) * r;
            rectTrans.anchoredPosition = p;
        });
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        float from = 0f;
        return Add(t, gameObject, time, () => from = t.localPosition.y, r =>
        {
            Vector3 p = t.localPosition;
            p.y = from + (to - from) * r;
            t.localPosition = p;
        });
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        Vector3 from = Vector3.zero;
        return Add(t, gameObject, time, () => from = t.localScale, r => t.localScale = from + (to - from) * r);
    }

    public static LTDescr size(RectTransform rectTrans, Vector2 to, float time)
    {
        Vector2 from = Vector2.zero;
        return Add(rectTrans, rectTrans.gameObject, time, () => from = rectTrans.sizeDelta,
            r => rectTrans.sizeDelta = from + (to - from) * r);
    }

    // Fades the colour alpha of the UI graphic (Image, Text ...) on the rect's object.
    public static LTDescr alpha(RectTransform rectTrans, float to, float time)
    {
        UnityEngine.UI.Graphic g = rectTrans.GetComponent<UnityEngine.UI.Graphic>();
        float from = 0f;
        return Add(rectTrans, rectTrans.gameObject, time, () => from = g ? g.color.a : 0f, r =>
        {
            if (!g)
            {
                return;
            }
            Color c = g.color;
            c.a = from + (to - from) * r;
            g.color = c;
        });
    }

    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float to, float time)
    {
        float from = 0f;
        return Add(canvasGroup, canvasGroup.gameObject, time, () => from = canvasGroup.alpha,
            r => canvasGroup.alpha = from + (to - from) * r);
    }

    // Tints the object's sprite or its renderer's material.
    public static LTDescr color(GameObject gameObject, Color to, float time)
    {
        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        Renderer renderer = gameObject.GetComponent<Renderer>();
        Color from = Color.white;
        return Add(gameObject, gameObject, time, () =>
        {
            if (sprite)
            {
                from = sprite.color;
            }
            else if (renderer)
            {
                from = renderer.material.color;
            }
        }, r =>
        {
            Color c = from + (to - from) * r;
            if (sprite)
            {
                sprite.color = c;
            }
            else if (renderer)
            {
                renderer.material.color = c;
            }
        });
    }

    public static void cancel(GameObject gameObject)
    {
        if (!driver)
        {
            return;
        }
        foreach (LTDescr d in driver.tweens)
        {
            if (ReferenceEquals(d.owner, gameObject))
            {
                d.done = true;
            }
        }
        driver.tweens.RemoveAll(d => d.done);
    }

    public static void cancel(RectTransform rect)
    {
        cancel(rect.gameObject);
    }

    public static void cancel(int uniqueId)
    {
        if (!driver)
        {
            return;
        }
        foreach (LTDescr d in driver.tweens)
        {
            if (d.id == uniqueId)
            {
                d.done = true;
            }
        }
        driver.tweens.RemoveAll(d => d.done);
    }
}
