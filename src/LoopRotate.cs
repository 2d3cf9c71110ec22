using UnityEngine;

/// <summary>
/// Spins its object without end through iTween, so iTween.Pause and iTween.Resume on the object
/// stop and restart it.
/// </summary>
public class LoopRotate : MonoBehaviour {

	void Start () {
		iTween.RotateBy(gameObject, iTween.Hash("z", -1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}
}
