/*
 * Applies the shared candy button animation to this object on Start.
 */
using UnityEngine;

public class BrainAnimation : MonoBehaviour
{
    void Start()
    {
        SharedAnimations.CandyButton(this.gameObject);
    }
}
