/// <summary>
/// The drag of the sandwich cooking scene's items onto the stove and the pan.
/// </summary>
public class TicketingDrag : PastaDrag {

	protected override void Start () {
		switch (name) {
		case "Lighter": DropOn ("Stove", "PanCome", "SandwichMaking"); break;
		case "Pan": DropOn ("Stove", "AddDragOil", "SandwichMaking"); break;
		case "Oil": DropOn ("Pan", "OilRotate", "SandwichMaking"); break;
		case "kbab1": DropOn ("Pan", "Salt1", "SandwichMaking"); break;
		case "salt": DropOn ("Pan", "SaltR", "SandwichMaking"); break;
		case "paper": DropOn ("Pan", "PaperR", "SandwichMaking"); break;
		}
	}
}
