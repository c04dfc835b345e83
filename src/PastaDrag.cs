using UnityEngine;

/// <summary>
/// Drag and drop of an item onto its place; ItemsThrowDrag, TicketingDrag and ItemsOfSandwich drag the
/// same way. Dropped on its place, the component goes and the step is sent to the scene's controller;
/// dropped anywhere else, the item goes back to where it stood.
/// </summary>
public class PastaDrag : MonoBehaviour {

	string place;
	string step;
	string controller;
	Vector3 start;

	// Use this for initialization
	protected virtual void Start () {
		switch (name) {
		case "Lighter": DropOn ("Stove", "PanCome"); break;
		// The pan is dragged twice: to the stove, then, once AddDragPan2 has raised PanToPlate, to the plate.
		case "Pan": if (GameManager.Instance.PanToPlate) DropOn ("plate", "PRotate"); else DropOn ("Stove", "JugCome"); break;
		case "Jug": DropOn ("Pan", "JugRotate"); break;
		case "Bowl": DropOn ("Pan", "BRotate"); break;
		case "FryPan": DropOn ("Stove", "OilCome"); break;
		case "Oil": DropOn ("FryPan", "OilRotate"); break;
		case "B5": DropOn ("FryPan", "MRotate"); break;
		case "plate": DropOn ("FryPan", "plateRotate"); break;
		case "B1": DropOn ("FryPan", "M2Rotate"); break;
		case "B2": DropOn ("FryPan", "M3Rotate"); break;
		case "B3": DropOn ("FryPan", "M4Rotate"); break;
		case "B4": DropOn ("FryPan", "M5Rotate"); break;
		case "Katchup": DropOn ("FryPan", "KRotate"); break;
		}
	}

	protected void DropOn (string place, string step, string controller = "PastaMaking")
	{
		this.place = place;
		this.step = step;
		this.controller = controller;
	}

	void OnMouseDown () {
		start = transform.position;
	}

	void OnMouseDrag () {
		Vector3 pointer = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (pointer.x, pointer.y, transform.position.z);
	}

	void OnMouseUp () {
		if (place != null && GetComponent<Collider> ().bounds.Intersects (GameObject.Find (place).GetComponent<Collider> ().bounds)) {
			Destroy (this);
			GameObject.Find (controller).SendMessage (step);
		} else {
			iTween.MoveTo (gameObject, iTween.Hash ("x", start.x, "y", start.y, "time", 0.5f, "easetype", iTween.EaseType.linear,
				"oncomplete", "", "oncompletetarget", gameObject));
		}
	}
}
