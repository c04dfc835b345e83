using UnityEngine;

/// <summary>
/// The airport ticketing level: the passenger set in the scene is handed to GameManager, whose values
/// keyboard checks the player's answers against.
/// </summary>
public class TicketingCounter : MonoBehaviour {

	public AccountName Customer;
	public string PassportNo;
	public string SeatNo;
	public string TravelTo;
	public string Weight;
	public string Price;

	// Use this for initialization
	void Start () {
		// keyboard asks for the name twice, so both fields get it.
		GameManager.Instance.Customer_Name = Customer.ToString ();
		GameManager.Instance.CusName = Customer.ToString ();
		GameManager.Instance.PassportNo = PassportNo;
		GameManager.Instance.SeatNo = SeatNo;
		GameManager.Instance.TravelTo = TravelTo;
		GameManager.Instance.Weight = Weight;
		GameManager.Instance.Price = Price;
	}

	/// <summary>
	/// Called by keyboard once the last answer is right.
	/// </summary>
	public void TicketOn()
	{
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",3.50f,"y",-2.33f,"time",5f,"easetype",iTween.EaseType.spring
			,"oncomplete","","oncompletetarget",gameObject));
	}

	void clickNext()
	{
		Application.LoadLevel(9);
	}

	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
