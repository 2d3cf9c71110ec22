using UnityEngine;

/// <summary>
/// Wobbles its object a few degrees back and forth to mark it as live.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.RotateTo(gameObject, iTween.Hash("z", 5f, "time", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
