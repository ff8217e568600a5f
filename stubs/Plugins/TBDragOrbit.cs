// Stand-in for FingerGestures' TBDragOrbit camera orbit: a plain component that the game only enables and disables.
using UnityEngine;

public class TBDragOrbit : MonoBehaviour
{
}
