// Stand-in for the stock follow-camera script. The game only switches it on, so it does nothing.
using UnityEngine;

public class SmoothFollowCS : MonoBehaviour
{
}
