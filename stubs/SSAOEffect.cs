// Stand-in for the SSAO image effect of Unity's standard assets; rendering is not rebuilt.
using UnityEngine;

public class SSAOEffect : MonoBehaviour
{
}
