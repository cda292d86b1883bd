/*
 * Hides its own GameObject when the component first starts.
 */
using UnityEngine;

public class DebugHIdeGameObject : MonoBehaviour
{
    void Start()
    {
        // Children and this object's components stop running too.
        gameObject.SetActive(false);
    }
}
