/// <summary>
/// The drag of the items that are thrown onto their place at the end of a step.
/// </summary>
public class ItemsThrowDrag : PastaDrag {

	protected override void Start () {
		if (name == "FryPan") DropOn ("Fplate", "LastRotate");
	}
}
