using UnityEngine;

/// <summary>
/// The spoon stirs: while it is held over the fry pan, the way it goes is added up, and after 5 units
/// the stirring is done. Released, the spoon stays where it is.
/// </summary>
public class SpoonDrag : MonoBehaviour {

	float stirred;

	void OnMouseDrag () {
		Vector3 before = transform.position;
		Vector3 pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (pointer.x, pointer.y, before.z);
		if (GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("FryPan").GetComponent<Collider> ().bounds)) {
			stirred += Vector3.Distance (before, transform.position);
		}
		if (stirred >= 5) {
			Destroy (this);
			GameObject.Find ("PastaMaking").SendMessage ("SpoonOut");
		}
	}
}
