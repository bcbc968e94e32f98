// Stand-in for the Standard Assets script Joystick, the on-screen stick: tocando is true while it is touched,
// which the engine's part sets.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick : MonoBehaviour
    {
        public bool tocando;
    }
}
