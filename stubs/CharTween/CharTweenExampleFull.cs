// Stand-in for the CharTween package's example text animation: there is no rendering here, so
// kicking it off changes nothing.
using UnityEngine;

namespace CharTween.Examples
{
    public class CharTweenExampleFull : MonoBehaviour
    {
        public void KickItOff()
        {
        }
    }
}
