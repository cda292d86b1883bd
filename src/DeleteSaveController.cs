/*
 * Clears item and achievement data, sets the time scale to 1, and two seconds later loads the Main
 * scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeleteSaveController : MonoBehaviour {


	// Use this for initialization
	void Start () 
    {	       
        ItemInfo.Clean();
        Achievement.Clean();
       
        Time.timeScale = 1;
        LeanTween.delayedCall(2, () =>
        {
            restart();
        });
	}

    void restart()
    {
        SceneManager.LoadSceneAsync("Main");
    }
}
