// Small working replacements for the two NGUI classes the scripts call (NGUI is an asset-store package that no
// registry serves): a label's text, and a tween of a widget's alpha over frames.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class TweenAlpha : MonoBehaviour {
	public float alpha = 1;
	float from, to, duration, elapsed;

	// Puts (or reuses) a TweenAlpha on go, moving alpha from where it stands; a duration of 0 sets it at once.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		var tween = go.GetComponent(typeof(TweenAlpha)) as TweenAlpha ?? go.AddComponent<TweenAlpha>();
		tween.from = tween.alpha;
		tween.to = alpha;
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = duration > 0;
		if (duration <= 0) tween.alpha = alpha;
		return tween;
	}

	void Update() {
		elapsed += Time.deltaTime;
		alpha = from + (to - from) * System.Math.Min(1, elapsed / duration);
		enabled = elapsed < duration;
	}
}
