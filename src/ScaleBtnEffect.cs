using UnityEngine;

/// <summary>
/// Makes its object pulse. The tween starts in Awake, so an iTween.Pause right after AddComponent
/// holds it.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Awake () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
