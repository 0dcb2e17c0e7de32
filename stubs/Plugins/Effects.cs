// Stand-ins for the camera effects (standard assets' MotionBlur and SmoothFollow): plain
// components whose enabled flag the game switches; nothing is drawn or followed here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour { }
}

public class SmoothFollow : MonoBehaviour { }
