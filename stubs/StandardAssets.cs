// Small working replacements for the two standard assets the scripts call: MouseLook, which the scripts only
// enable and disable (this stand-in has no mouse), and ImageEffects' distortion helper.
using UnityEngine;

public class MouseLook : MonoBehaviour {}

public static class ImageEffects {
	// Puts angle, center and radius on the material and blits source to destination through it.
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius) {
		material.SetFloat("_Angle", angle);
		material.SetVector("_Center", center);
		material.SetVector("_Radius", radius);
		Graphics.Blit(source, destination, material);
	}
}
