using UnityEngine;

/// <summary>
/// Shows that an item can be used: its scale pulses until iTween.Stop is called on it.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "time", 0.5f,
			"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
