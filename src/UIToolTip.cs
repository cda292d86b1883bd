using UnityEngine;

/// <summary>
/// The HUD's tooltip object; UIManager keeps a reference to it.
/// </summary>
public class UIToolTip : MonoBehaviour
{
}
