// Stand-in for Unity's UnityEngine.RectTransform and RectTransformUtility: anchors, pivot,
// size and anchored position over the Transform's local position (no layout pass).
namespace UnityEngine
{
    /// <summary>
    /// Derives rect, anchored position and edge offsets from the stored anchors, pivot and size
    /// delta plus the Transform's local position, reading the parent's rect for the anchor
    /// reference point.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        [SerializeField]
        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        [SerializeField]
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        [SerializeField]
        Vector2 m_SizeDelta = new Vector2(100f, 100f);
        [SerializeField]
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        Rect ParentRect
        {
            get
            {
                RectTransform p = parent as RectTransform;
                return p != null ? p.rect : new Rect(0f, 0f, 0f, 0f);
            }
        }

        Vector2 AnchorReference
        {
            get
            {
                Rect r = ParentRect;
                Vector2 a = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
                return r.min + Vector2.Scale(r.size, a);
            }
        }

        // A root screen-space canvas covers the screen (in canvas units), as Unity drives it.
        public Rect rect
        {
            get
            {
                Canvas canvas = GetComponent<Canvas>();
                Vector2 size = canvas != null && canvas.renderMode != RenderMode.WorldSpace && canvas.isRootCanvas
                    ? new Vector2(Screen.width, Screen.height) / canvas.scaleFactor
                    : m_SizeDelta + Vector2.Scale(ParentRect.size, m_AnchorMax - m_AnchorMin);
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 anchoredPosition
        {
            get { return (Vector2)localPosition - AnchorReference; }
            set
            {
                Vector2 p = AnchorReference + value;
                localPosition = new Vector3(p.x, p.y, localPosition.z);
            }
        }

        public Vector3 anchoredPosition3D
        {
            get
            {
                Vector2 a = anchoredPosition;
                return new Vector3(a.x, a.y, localPosition.z);
            }
            set
            {
                anchoredPosition = value;
                Vector3 l = localPosition;
                localPosition = new Vector3(l.x, l.y, value.z);
            }
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        /// <summary>
        /// Unity stores the anchored position and moves the object when anchors change; here
        /// localPosition is stored, so these setters leave the object in place and change
        /// anchoredPosition instead.
        /// </summary>
        public Vector2 anchorMin
        {
            get { return m_AnchorMin; }
            set { m_AnchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_AnchorMax; }
            set { m_AnchorMax = value; }
        }

        public Vector2 pivot
        {
            get { return m_Pivot; }
            set { m_Pivot = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                m_SizeDelta -= offset;
                anchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                m_SizeDelta += offset;
                anchoredPosition += Vector2.Scale(offset, m_Pivot);
            }
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>Screen point to the rect's local plane: through the camera's ray, or directly
        /// for a screen-space overlay (cam null), where world units are screen pixels.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (cam == null)
            {
                world = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            }
            else
            {
                Ray ray = cam.ScreenPointToRay(screenPoint);
                Vector3 normal = rect.rotation * Vector3.back;
                float denom = Vector3.Dot(ray.direction, normal);
                if (Mathf.Abs(denom) < 1e-6f)
                {
                    return false;
                }
                float dist = Vector3.Dot(rect.position - ray.origin, normal) / denom;
                world = ray.GetPoint(dist);
            }
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
