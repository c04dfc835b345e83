/// <summary>
/// The drag of a decoration onto the sandwich, where it stays; the sixth and last one ends the
/// decorating.
/// </summary>
public class ItemsOfSandwich : PastaDrag {

	protected override void Start () {
		DropOn ("bread", GameManager.Instance.ItemssCount == 6 ? "GridOut" : "PlateOut", "SandwichDec");
	}
}
