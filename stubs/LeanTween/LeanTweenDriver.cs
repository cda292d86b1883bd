// Stand-in for LeanTween's hidden engine object: its Update advances every running tween.
// The tweens live with this object, so when it is destroyed they go with it.
using System.Collections.Generic;
using UnityEngine;

public class LeanTweenDriver : MonoBehaviour
{
    internal readonly List<LTDescr> tweens = new List<LTDescr>();

    void Update()
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            if (!d.done)
            {
                d.Step();
            }
        }
        tweens.RemoveAll(d => d.done);
    }
}
