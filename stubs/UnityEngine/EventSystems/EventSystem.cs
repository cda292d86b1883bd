// Stand-in for Unity's UnityEngine.EventSystems.EventSystem, UIBehaviour and the input modules.
// No raycasts: the stand-in-only Click/Drag feeders name the object under the pointer and the
// events reach handlers the way Unity's ExecuteEvents does (nearest handler up the parents).
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
    }

    public abstract class PointerInputModule : BaseInputModule
    {
        public const int kMouseLeftId = -1;

        protected PointerEventData GetLastPointerEventData(int id)
        {
            PointerEventData p = id == kMouseLeftId ? EventSystem.pointer : null;
            // A raycast never hits an object that has gone inactive since it was under the pointer.
            if (p != null && p.pointerEnter != null && !p.pointerEnter.activeInHierarchy)
            {
                p.pointerEnter = null;
                p.pointerCurrentRaycast = new RaycastResult();
            }
            return p;
        }
    }

    public class StandaloneInputModule : PointerInputModule
    {
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;
        static readonly Queue<Action> steps = new Queue<Action>();
        internal static PointerEventData pointer;
        GameObject m_Selected;

        public static EventSystem current
        {
            get { return s_Current != null ? s_Current : null; }
            set { s_Current = value; }
        }

        public BaseInputModule currentInputModule
        {
            get { return GetComponent<BaseInputModule>(); }
        }

        public GameObject currentSelectedGameObject
        {
            get { return m_Selected != null ? m_Selected : null; }
        }

        protected override void OnEnable()
        {
            s_Current = this;
        }

        protected override void OnDisable()
        {
            if (s_Current == this)
            {
                s_Current = null;
            }
        }

        public bool IsPointerOverGameObject()
        {
            return IsPointerOverGameObject(PointerInputModule.kMouseLeftId);
        }

        /// <summary>
        /// In this stub only the mouse-left id can give true, and any other id, such as a touch's,
        /// gives false, unlike Unity, which asks the current input module about that pointer.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId)
        {
            return pointerId == PointerInputModule.kMouseLeftId && pointer != null && pointer.pointerEnter != null;
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData data)
        {
            if (selected == m_Selected)
            {
                return;
            }
            GameObject old = m_Selected;
            // In this stub the new selection is stored before OnDeselect runs, so deselect
            // handlers already see the new currentSelectedGameObject; Unity runs OnDeselect while
            // the old object is still selected and stores the new one afterwards.
            m_Selected = selected;
            Execute<IDeselectHandler>(old, h => h.OnDeselect(data));
            Execute<ISelectHandler>(selected, h => h.OnSelect(data));
        }

        // ---- stand-in-only pointer feeders ----

        /// <summary>Stand-in only: a mouse click on target at the screen centre.</summary>
        public static void Click(GameObject target)
        {
            Click(target, new Vector2(Screen.width / 2f, Screen.height / 2f));
        }

        /// <summary>Stand-in only: press on target at the next frame's input phase, release and
        /// click at the frame after.</summary>
        public static void Click(GameObject target, Vector2 screenPosition)
        {
            steps.Enqueue(() => Press(target, screenPosition));
            steps.Enqueue(() => Release(target));
        }

        /// <summary>Stand-in only: press on target (a UI object at its place, any other at the
        /// screen centre), then steps frames of dragging by delta each, then end drag and release
        /// (no click).</summary>
        public static void Drag(GameObject target, Vector2 delta, int steps)
        {
            Vector2 start = target == null ? Vector2.zero : target.transform is RectTransform
                ? (Vector2)target.transform.position : new Vector2(Screen.width / 2f, Screen.height / 2f);
            EventSystem.steps.Enqueue(() => Press(target, start));
            for (int i = 0; i < steps; i++)
            {
                EventSystem.steps.Enqueue(() => DragStep(delta));
            }
            EventSystem.steps.Enqueue(() => Release(target));
        }

        internal static void DeliverQueued()
        {
            if (steps.Count > 0)
            {
                steps.Dequeue()();
            }
        }

        internal static void ResetQueue()
        {
            steps.Clear();
            pointer = null;
            s_Current = null;
        }

        static void Press(GameObject target, Vector2 pos)
        {
            PointerEventData p = Pointer();
            p.delta = pos - p.position;
            p.position = pos;
            Input.SetMouse(pos, 0, true);
            if (target == null)
            {
                return;
            }
            p.pointerCurrentRaycast = new RaycastResult { gameObject = target, screenPosition = pos };
            p.pointerPressRaycast = p.pointerCurrentRaycast;
            EnterExit(p, target);
            p.eligibleForClick = true;
            p.delta = Vector2.zero;
            p.dragging = false;
            p.pressPosition = pos;
            EventSystem es = current;
            if (es != null)
            {
                GameObject sel = Handler<ISelectHandler>(target);
                if (sel != es.currentSelectedGameObject)
                {
                    es.SetSelectedGameObject(null, p);
                }
            }
            GameObject press = ExecuteHierarchy<IPointerDownHandler>(target, h => h.OnPointerDown(p));
            if (press == null)
            {
                press = Handler<IPointerClickHandler>(target);
            }
            float now = Time.unscaledTime;
            p.clickCount = press == p.rawPointerPress && now - p.clickTime < 0.3f ? p.clickCount + 1 : 1;
            p.clickTime = now;
            p.pointerPress = press;
            p.rawPointerPress = target;
            p.pointerDrag = Handler<IDragHandler>(target);
        }

        static void DragStep(Vector2 delta)
        {
            PointerEventData p = Pointer();
            p.position += delta;
            p.delta = delta;
            Input.SetMouse(p.position, 0, null);
            if (p.pointerDrag == null)
            {
                return;
            }
            // In this stub the first step begins the drag however small delta is, unlike Unity,
            // which waits until the pointer has moved past the event system's pixel drag
            // threshold.
            if (!p.dragging)
            {
                Execute<IBeginDragHandler>(p.pointerDrag, h => h.OnBeginDrag(p));
                p.dragging = true;
                p.eligibleForClick = false;
                if (p.pointerPress != p.pointerDrag)
                {
                    Execute<IPointerUpHandler>(p.pointerPress, h => h.OnPointerUp(p));
                    p.pointerPress = null;
                    p.rawPointerPress = null;
                }
            }
            Execute<IDragHandler>(p.pointerDrag, h => h.OnDrag(p));
        }

        static void Release(GameObject target)
        {
            PointerEventData p = Pointer();
            p.delta = Vector2.zero;
            Input.SetMouse(p.position, 0, false);
            Execute<IPointerUpHandler>(p.pointerPress, h => h.OnPointerUp(p));
            GameObject up = Handler<IPointerClickHandler>(target);
            if (p.pointerPress != null && p.pointerPress == up && p.eligibleForClick)
            {
                Execute<IPointerClickHandler>(p.pointerPress, h => h.OnPointerClick(p));
            }
            p.eligibleForClick = false;
            p.pointerPress = null;
            p.rawPointerPress = null;
            if (p.pointerDrag != null && p.dragging)
            {
                Execute<IEndDragHandler>(p.pointerDrag, h => h.OnEndDrag(p));
            }
            p.dragging = false;
            p.pointerDrag = null;
        }

        static PointerEventData Pointer()
        {
            if (pointer == null)
            {
                pointer = new PointerEventData(current) { pointerId = PointerInputModule.kMouseLeftId };
            }
            return pointer;
        }

        static void EnterExit(PointerEventData p, GameObject target)
        {
            if (p.pointerEnter == target)
            {
                return;
            }
            List<GameObject> oldChain = Chain(p.pointerEnter), newChain = Chain(target);
            foreach (GameObject go in oldChain)
            {
                if (newChain.Contains(go))
                {
                    break;
                }
                Execute<IPointerExitHandler>(go, h => h.OnPointerExit(p));
            }
            p.pointerEnter = target;
            foreach (GameObject go in newChain)
            {
                if (oldChain.Contains(go))
                {
                    break;
                }
                Execute<IPointerEnterHandler>(go, h => h.OnPointerEnter(p));
            }
        }

        static List<GameObject> Chain(GameObject go)
        {
            List<GameObject> list = new List<GameObject>();
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
            {
                list.Add(t.gameObject);
            }
            return list;
        }

        static List<T> Handlers<T>(GameObject go) where T : class
        {
            List<T> list = new List<T>();
            if (go == null || !go.activeInHierarchy)
            {
                return list;
            }
            foreach (Component c in go.GetComponents<Component>())
            {
                Behaviour b = c as Behaviour;
                if (c is T && (b == null || b.isActiveAndEnabled))
                {
                    list.Add(c as T);
                }
            }
            return list;
        }

        /// <summary>The nearest object from go up its parents with a handler of T.</summary>
        static GameObject Handler<T>(GameObject go) where T : class
        {
            for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
            {
                if (Handlers<T>(t.gameObject).Count > 0)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        static bool Execute<T>(GameObject go, Action<T> call) where T : class
        {
            List<T> list = Handlers<T>(go);
            foreach (T h in list)
            {
                try
                {
                    call(h);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return list.Count > 0;
        }

        static GameObject ExecuteHierarchy<T>(GameObject go, Action<T> call) where T : class
        {
            GameObject h = Handler<T>(go);
            Execute(h, call);
            return h;
        }
    }
}
