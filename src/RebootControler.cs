/*
 * Restores normal time scale, then loads the Main scene asynchronously after a two-second delay.
 */
using UnityEngine;


public class RebootControler : MonoBehaviour
{
    void Start()
    {
        Time.timeScale = 1;
        LeanTween.delayedCall(2, () =>
        {

            restart();
        });
    }

    void restart()
    {
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Main");
    }

}
