using UnityEngine;

/// <summary>
/// Wanders its transform around its starting local position along smooth Perlin noise.
/// </summary>
public class NoiseAround : MonoBehaviour
{
    public float amplitude = 0.2f;
    public float frequency = 0.5f;

    private Vector3 startPos;

    void Start()
    {
        startPos = transform.localPosition;
    }

    void Update()
    {
        float t = Time.time * frequency;
        // PerlinNoise lies in 0..1; moving it to -1..1 centres the wander on the start.
        Vector3 offset = new Vector3(Mathf.PerlinNoise(t, 0f), Mathf.PerlinNoise(0f, t), Mathf.PerlinNoise(t, t)) * 2f - Vector3.one;
        transform.localPosition = startPos + offset * amplitude;
    }
}
