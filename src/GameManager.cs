/// <summary>
/// The one object that lives across scene loads: the chosen level, the step counters and the
/// passenger's answers that the levels read and write.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager();

	public int SelectionJ;
	public int ItemssCount;
	public int ItemssCount2;
	public int itemsCounter2;
	public int BagsCounter;
	public int solvep;
	public int CounterK;
	// keyboard reads its Length before anything is typed, so it starts empty.
	public string concatName = string.Empty;
	public string Customer_Name;
	public string PassportNo;
	public string SeatNo;
	public string CusName;
	public string TravelTo;
	public string Weight;
	public string Price;
	public bool PanToStove;
	public bool PanToPlate;
}
