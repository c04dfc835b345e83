/*
 * Handles one on-screen key. The key object's own name decides what a press does. OnAlphasClick
 * appends that name to GameManager.Instance.concatName (up to 10 characters), removes the last
 * character for Backspace, or checks the typed text on Enter. Enter walks a fixed sequence of
 * answers gated by solvep. A match plays sounds and particles, advances the visible "words" child,
 * bumps CounterK and solvep, and clears the input. A mismatch clears the input, vibrates and shows
 * a retry prompt.
 */
using UnityEngine;
using System.Collections;

public class keyboard : MonoBehaviour {

	string space;
	string Bspace;

	void Start () {
		GameManager.Instance.solvep = 1;
		GameManager.Instance.CounterK = 0;

		// Points the button at its own object, so its click message reaches this script.
		this.gameObject.GetComponent<tk2dButton> ().targetObject = this.gameObject;

	}
	
	// Update is called once per frame
	void Update () {



	}

	IEnumerator OnAlphasClick()
	{
		// Waiting zero seconds still suspends the coroutine once, so the key takes effect when it
		// resumes, not inside the click call.
		yield return new WaitForSeconds(0);
		if (this.gameObject.transform.name != "Space" && this.gameObject.transform.name != "Backspace" && this.gameObject.transform.name != "Enter") {

			///this part for alphabets only
			if (GameManager.Instance.concatName.Length < 10) {
				GameManager.Instance.concatName = GameManager.Instance.concatName + this.gameObject.transform.name;
				GameObject.Find ("NameTxt").GetComponent<tk2dTextMesh> ().text = GameManager.Instance.concatName;

			}


		} 
		//BackSpace code
		else if (this.gameObject.transform.name == "Backspace") {
			// string.Remove(Length - 1) would throw on an empty string, so Backspace with no input
			// does nothing.
			if (GameManager.Instance.concatName.Length > 0) {
			GameManager.Instance.concatName = GameManager.Instance.concatName.Remove (GameManager.Instance.concatName.Length - 1);
			GameObject.Find ("NameTxt").GetComponent<tk2dTextMesh> ().text = GameManager.Instance.concatName;
			
			}
					
		}

		//Enter Code
		else if (this.gameObject.transform.name == "Enter") {
			
			// Each branch needs both the matching text and the matching solvep, so answers must
			// come in order. For example, typing the PassportNo value while solvep is 1 falls
			// through to the retry branch.
			if (GameManager.Instance.concatName == GameManager.Instance.Customer_Name && GameManager.Instance.solvep == 1) {
				
				
				
				GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
				// Hides "words" child CounterK and shows child CounterK + 1. The sixth step shows
				// child 6, so "words" needs seven children.
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK++;
				GameManager.Instance.solvep++;
				
				// CounterK was just incremented from 0, so the name info is hidden once the name
				// is taken.
				if(GameManager.Instance.CounterK == 1){
				GameObject.Find("NameInfo").SetActive(false);
				}

				if(GameManager.Instance.CounterK == 2){
				GameObject.Find("TicketInfo").SetActive(true);
				}
				
				
				// Only the stored input is cleared here; NameTxt is not rewritten until the next
				// key press.
				GameManager.Instance.concatName = string.Empty;
				
				
			}
			
			else if (GameManager.Instance.concatName == GameManager.Instance.PassportNo && GameManager.Instance.solvep == 2) {
				Debug.Log (" Passport no done");
				
				GameObject.Find ("task1").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
				// Swaps passport for ticket by alpha alone; both objects stay active.
				GameObject.Find ("openPassport").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find ("Ticket").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK+=1;
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			} else if (GameManager.Instance.concatName == GameManager.Instance.SeatNo && GameManager.Instance.solvep == 3) {
				Debug.Log (" Seat no done");
				
				GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK+=1;
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			}

			
			
			else if (GameManager.Instance.concatName == GameManager.Instance.CusName && GameManager.Instance.solvep == 4) {
				Debug.Log (" name done");
				
				GameObject.Find ("task3").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK+=1;
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			}
			
			
			
			else if (GameManager.Instance.concatName == GameManager.Instance.TravelTo && GameManager.Instance.solvep == 5) {
				Debug.Log (" Destination done");
			
				
				GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Particle4").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK+=1;
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			}
			
			
			else if (GameManager.Instance.concatName == GameManager.Instance.Weight && GameManager.Instance.solvep == 6) {
				Debug.Log (" Weight done");
				
				GameObject.Find("task1").GetComponent<AudioSource>().Play();
				GameObject.Find("task").GetComponent<AudioSource>().Play();
				GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK).gameObject.SetActive (false);
				GameObject.Find ("words").transform.GetChild (GameManager.Instance.CounterK+1).gameObject.SetActive (true);
				GameManager.Instance.CounterK+=1;
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			}
			
			
			else if (GameManager.Instance.concatName == GameManager.Instance.Price && GameManager.Instance.solvep == 7) {
				Debug.Log (" Price done & End Robin :p");
				
				// On the last step the ticket is hidden and TicketingCounter.TicketOn is called.
				// "words" does not advance here, and solvep becomes 8, which no branch matches, so
				// every later Enter goes to the retry branch.
				GameObject.Find("Ticket").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("TicketingCounter").GetComponent<TicketingCounter>().TicketOn();
				GameObject.Find("task2").GetComponent<AudioSource>().Play();
				GameObject.Find("task").GetComponent<AudioSource>().Play();
				GameObject.Find("Particle2").GetComponent<ParticleSystem>().Play();
				
				GameManager.Instance.concatName = string.Empty;
				GameManager.Instance.solvep+=1;
				
				
			}
			
			else {
				// Runs for any mismatch, including a right answer given out of order. solvep is
				// left as it is, so the same step can be tried again.
				GameManager.Instance.concatName = string.Empty;
				Handheld.Vibrate ();
				
				GameObject.Find ("NameTxt").GetComponent<tk2dTextMesh>().text = "Enter Again";
			}
		}
		
	}
}
