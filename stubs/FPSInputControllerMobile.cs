// Stand-in for FPSInputControllerMobile, the mobile first-person input of Unity's standard assets: gamecntroler only
// switches it on and off, and there is no touch screen here.
using UnityEngine;

public class FPSInputControllerMobile : MonoBehaviour {
}
