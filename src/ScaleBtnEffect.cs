using UnityEngine;

/// <summary>
/// Press feedback: the item grows a little while it is held.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	Vector3 scale;

	void Start () {
		scale = transform.localScale;
	}

	void OnMouseDown () {
		transform.localScale = scale * 1.1f;
	}

	void OnMouseUp () {
		transform.localScale = scale;
	}
}
