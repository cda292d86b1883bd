/*
 * At start, keeps one of two figures at random and destroys the other.
 */
using UnityEngine;

public class ManOrWoman : MonoBehaviour {

	public GameObject man;
	public GameObject woman;

	void Start () {
		// Integer Range excludes 2, giving 0 or 1.
		if( Random.Range(0,2) == 0 )
		{
			man.SetActive(false);
			woman.SetActive(true);
			Destroy(man.gameObject);
			man = null;
		}
		else
		{
			man.SetActive(true);
			woman.SetActive(false);
			Destroy(woman.gameObject);
			woman = null;
		}
	}
}
