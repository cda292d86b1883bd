// Stand-in for Unity's UnityEngine.UI layout components (CanvasScaler, layout groups) as
// plain settings; the CanvasScaler computes the root canvas's scale factor from the screen.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode
        {
            ConstantPixelSize = 0,
            ScaleWithScreenSize = 1,
            ConstantPhysicalSize = 2
        }

        public ScaleMode uiScaleMode = ScaleMode.ConstantPixelSize;
        public Vector2 referenceResolution = new Vector2(800f, 600f);
        public float matchWidthOrHeight;
        public float scaleFactor = 1f;

        protected override void OnEnable()
        {
            Handle();
        }

        protected virtual void Update()
        {
            Handle();
        }

        void Handle()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas || canvas.renderMode == RenderMode.WorldSpace)
            {
                return;
            }
            // ConstantPhysicalSize falls through and applies scaleFactor as ConstantPixelSize
            // does; Unity derives that mode's factor from the screen DPI.
            float s = scaleFactor;
            if (uiScaleMode == ScaleMode.ScaleWithScreenSize && referenceResolution.x > 0f && referenceResolution.y > 0f)
            {
                float w = (float)System.Math.Log(Screen.width / referenceResolution.x, 2);
                float h = (float)System.Math.Log(Screen.height / referenceResolution.y, 2);
                s = Mathf.Pow(2f, Mathf.Lerp(w, h, matchWidthOrHeight));
            }
            canvas.scaleFactor = s;
            transform.localScale = new Vector3(s, s, s);
        }
    }

    public abstract class LayoutGroup : UIBehaviour
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 spacing;
    }
}
