/*
 * Makes a ball and wire pulse, spin and change colour at random intervals, but only while
 * GameController.isAscending is true.
 */
using UnityEngine;

public class BallTalk : MonoBehaviour
{
    public RotationAxis ballRa;
    public NoiseAround ballNoise;
    private Vector3 ballStrScl,wireStrScl;

    public GameObject ball;
    public GameObject wire;

    private Material matBall;

    public Color[] colWires;
    public Color[] colors;

    float spin = 10000;

    public void Start()
    {
        ballStrScl = ball.transform.localScale;
        wireStrScl = wire.transform.localScale;
        // Runs ballTalk every 4 seconds after a 2 second delay.
        InvokeRepeating("ballTalk",2,4);
    }

    public void Update()
    {
        ballRa.speed = spin * Time.deltaTime;
        // The spin decays by 0.9999 per frame: after 10000 frames it is about 37% of its start.
        spin *= 0.9999f;
    }

    public void ballTalk()
    {
        if (GameController.isAscending == false) return;
        LeanTween.scale(ball, ballStrScl * 1.3f, 0.2f).setEaseInCirc().setLoopPingPong(1);
        LeanTween.scale(wire, wireStrScl * 1.5f, 0.4f).setEaseInCirc().setLoopPingPong(1);
        // The int overload returns -10000 up to 9999.
        spin = UnityEngine.Random.Range(-10000,10000);
        RandomColor();
    }

    public void RandomColor()
    {
        // The int Range excludes its maximum, so the index is always valid. An empty array throws
        // here.
        Color color = colors[UnityEngine.Random.Range(0, colors.Length)];
        LeanTween.color(this.gameObject,color,0.7f);
        
        Color colorWire = colWires[UnityEngine.Random.Range(0, colWires.Length)];
        LeanTween.color(wire, colorWire, 1f);

    }
}
