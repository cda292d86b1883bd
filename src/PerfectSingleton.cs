/// <summary>
/// Like Singleton, and a second copy removes itself when it starts, so there is only ever one.
/// </summary>
public class PerfectSingleton<T> : Singleton<T> where T : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        if (instance != this)
        {
            Destroy(this);
        }
    }
}
