using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Simulates a mechanical vibration shake to a transform.
/// </summary>
public class PeriodicShake : MonoBehaviour
{
    public bool test;
    public float duration = 0.5f;
    public float speed = 3f;
    public float magnitude = 0.1f;

    // Where the camera was when the running shake began.
    bool shaking;
    Vector3 originalCamPos;

    /// <summary>
    /// Begins the shake.
    /// </summary>
	public void PlayShake()
	{
		// Stops any running shake, and puts the camera back, so a new one restarts from the
		// beginning instead of overlapping.
		StopAllCoroutines();
		if (shaking) Camera.main.transform.position = originalCamPos;
		StartCoroutine("Shake");
	}

    // TEST
    private void Update()
    {
        // Set from the Inspector, and cleared at once so each tick fires one shake.
        if (test)
        {
            test = false;
            PlayShake();
        }
    }

    /// <summary>
    /// Shake this instance.
    /// </summary>
	IEnumerator Shake() {
		float elapsed = 0.0f;
		// Random phases make each shake follow a different path.
		float randomStartX = Random.Range(-1000.0f, 1000.0f);
        float randomStartY = Random.Range(-1000.0f, 1000.0f);

        originalCamPos = Camera.main.transform.position;
        shaking = true;

		while (elapsed < duration) {
			elapsed += Time.deltaTime;

			float percentComplete = elapsed / duration;         

			// Full strength until 75% of the duration has passed, then a linear fade to zero. At
			// 87.5% it is 0.5.
			float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);

            // Sine Movement
            float x = Mathf.Sin(randomStartX + percentComplete * speed);
			float y = Mathf.Cos(randomStartY + percentComplete * speed);

			x *= magnitude * damper;
			y *= magnitude * damper;
                        
			Camera.main.transform.position = originalCamPos + new Vector3(x, y, 0);

			yield return null;
		}

		// The last frame can overshoot the duration, so the exact original position is put back
		// here.
		Camera.main.transform.position = originalCamPos;
		shaking = false;
	}
}
