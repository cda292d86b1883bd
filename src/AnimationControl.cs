using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dictates the state the animation between at a given time.
/// </summary>
public class AnimationControl : MonoBehaviour {

    /// <summary>
    /// Empty means no animation bool is currently set.
    /// </summary>
    string currentAnimation = string.Empty;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Sets the animations.
    /// </summary>
    /// <param name="animationName">Animation name.</param>
    public void SetAnimation(string animationName) {
        // Clears the previous bool first so at most one animation bool is true at a time.
        if (currentAnimation != string.Empty) {
            GetComponent<Animator>().SetBool(currentAnimation, false);
        }

        GetComponent<Animator>().SetBool(animationName, true);

        currentAnimation = animationName;
    }

    /// <summary>
    /// Sets the animation idle.
    /// </summary>
    public void SetAnimationIdle() {
        // Leaves currentAnimation unchanged, so the next SetAnimation clears the same bool again
        // before setting its own.
        if (currentAnimation != string.Empty) {
            GetComponent<Animator>().SetBool(currentAnimation, false);
        }
    }

    /// <summary>
    /// Sets and Generates a random Death animation from choices of numerical order.
    /// </summary>
    /// <param name="numOfClips">Number of clips.</param>
    public void SetDeathAnimation(int numOfClips) {
        // The int overload excludes the upper bound, so 3 clips gives 0, 1 or 2.
        int death = Random.Range(0, numOfClips);
        string animationName = "Death";

        Debug.Log(death);

        // The Animator reads the Death integer to pick which clip plays.
        GetComponent<Animator>().SetInteger(animationName, death);
    }

}
