// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of scripts. Lifecycle methods
// (Awake, Start, Update ...) are found by name and called by Engine; coroutines and Invoke
// run on the stand-in clock.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool onEnabledCalled;
        internal bool started;
        internal System.Reflection.MethodInfo[] methods;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = Engine.CallByName(this, methodName, value);
            return r is IEnumerator ? Engine.StartCoroutine(this, (IEnumerator)r, methodName) : null;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutines(this, c => c.routine == routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.StopCoroutines(this, c => c == routine);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, c => c.methodName == methodName);
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this, c => true);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // A repeat rate of zero or less makes this entry fire only once, because RunInvokes
            // drops any entry whose rate is not above zero. Unity instead rejects such a rate and
            // schedules nothing.
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(i => i.owner == (object)this);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName);
        }

        public bool IsInvoking()
        {
            return Engine.invokes.Exists(i => i.owner == (object)this);
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.invokes.Exists(i => i.owner == (object)this && i.method == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
