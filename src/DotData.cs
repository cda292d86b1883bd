/*
 * Holds an integer index and an alive flag that starts true.
 */
using UnityEngine;

public class DotData : MonoBehaviour
{
    public int index;
    public bool alive = true;
 
}
