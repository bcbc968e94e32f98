// Stand-in for the Standard Assets script FirstPersonController: only the run speed that src/ sets; movement
// and mouse look are not rebuilt.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        public float m_RunSpeed;
    }
}
