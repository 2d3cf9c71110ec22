using UnityEngine;

/// <summary>
/// One object for the whole run, kept across scene loads: the car colour chosen in the painting
/// scene (ps: 1 purple, 2 red, 3 blue), pslected, and the start position of a drag handle (pos).
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	public int ps;
	public int pslected;
	public Vector3 pos;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameObject("GameManager").AddComponent<GameManager>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
}
