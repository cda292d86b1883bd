using UnityEngine;

/// <summary>
/// Base for a component of which the game uses one: instance finds the one in the scene, or makes a
/// GameObject with it when there is none (a destroyed one counts as none).
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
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
}
