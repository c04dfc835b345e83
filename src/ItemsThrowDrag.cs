/// <summary>
/// The drag of the items that are thrown onto their place at the end of a step.
/// </summary>
public class ItemsThrowDrag : PastaDrag {

	protected override void Start () {
		switch (name) {
		case "FryPan": DropOn ("Fplate", "LastRotate"); break;
		case "bread": DropOn ("Toaster", "Move1", "Sandwich"); break;
		case "bread2": DropOn ("Toaster", "Move2", "Sandwich"); break;
		case "bread1a": DropOn ("plate", "AddDragB22", "Sandwich"); break;
		case "bread2a": DropOn ("plate", "NextCome", "Sandwich"); break;
		// The fried meat goes to the sandwich.
		case "kbab1": DropOn ("bread", "NextCome", "SandwichMaking"); break;
		}
	}
}
