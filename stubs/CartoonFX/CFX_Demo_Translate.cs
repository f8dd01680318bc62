// Stand-in for the particle-effect pack's demo mover: an empty behaviour, as the game only turns
// it off.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour {
}
