using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The event system's input module, also telling which object is under a pointer.
/// </summary>
public class StandaloneInputModuleV2 : StandaloneInputModule
{
    /// <summary>
    /// The object under the mouse.
    /// </summary>
    public GameObject GameObjectUnderPointer()
    {
        return GameObjectUnderPointer(kMouseLeftId);
    }

    /// <summary>
    /// The object the last event of that pointer (a touch id or a mouse id) hit; null when the
    /// pointer has no event yet.
    /// </summary>
    public GameObject GameObjectUnderPointer(int pointerId)
    {
        PointerEventData data = GetLastPointerEventData(pointerId);
        if (data == null)
        {
            return null;
        }
        if (data.pointerCurrentRaycast.gameObject)
        {
            return data.pointerCurrentRaycast.gameObject;
        }
        return data.pointerEnter;
    }
}
