// A plain stand-in for the FPS graph asset: a behaviour that the scripts enable and disable; it draws nothing,
// as this stand-in has no renderer.
using UnityEngine;

public class FPSGraphC : MonoBehaviour {}
