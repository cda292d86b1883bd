using UnityEngine;

/// <summary>
/// Like Singleton, and a second copy removes itself when it starts, so there is only ever one.
/// </summary>
public class PerfectSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return _instance;
        }
    }

    public virtual void Start()
    {
        if (instance != this)
        {
            Destroy(this);
        }
    }
}
