// Stand-in for Unity's Standard Assets image and cinematic effects: camera components that are
// only switched on and off.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Antialiasing : MonoBehaviour { }
    public class Bloom : MonoBehaviour { }
    public class ScreenSpaceAmbientObscurance : MonoBehaviour { }
    public class ScreenSpaceAmbientOcclusion : MonoBehaviour { }
    public class ColorCorrectionCurves : MonoBehaviour { }
    public class EdgeDetection : MonoBehaviour { }
    public class CreaseShading : MonoBehaviour { }
}

namespace UnityStandardAssets.CinematicEffects
{
    public class DepthOfField : MonoBehaviour { }
    public class MotionBlur : MonoBehaviour { }
}
