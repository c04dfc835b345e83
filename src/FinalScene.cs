/*
 * Runs an end sequence as a chain of tween callbacks: Start moves D1 and D2 along x, D2's tween
 * then calls DoorOpen, which walks CharacterBack for 6 seconds with its animation playing. That
 * walk's completion calls WalkDone, which hides Ch and 1.3 seconds later calls BtnCome. BtnCome
 * brings in the Home, Reply and Rate objects, plays sounds and particles, zeroes three GameManager
 * counters and shows an ad.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class FinalScene : MonoBehaviour {

	// Use this for initialization
	  public GameObject Ch;
	void Start () {

		iTween.MoveTo(GameObject.Find("D1"), iTween.Hash("x",-1.33f, "time",0.5f, "easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));
		// Only this tween names a completion method, so DoorOpen runs once; both tweens last 0.5
		// s, so they finish together.
		iTween.MoveTo(GameObject.Find("D2"), iTween.Hash("x",1.51f, "time",0.5f, "easetype",iTween.EaseType.linear,"oncomplete", "DoorOpen", "oncompletetarget",gameObject));


	}
	void DoorOpen()
	{

		// The x and y targets are local to the parent because isLocal is true.
		iTween.MoveTo(GameObject.Find("CharacterBack"), iTween.Hash( "x", -0.07f,"y",0.33f,"time",6f,"isLocal",true,
			"easetype",iTween.EaseType.linear,"oncomplete","WalkDone","oncompletetarget",gameObject));

		// The Animator is enabled before Play, so the walk clip runs during the 6 second move.
		GameObject.Find ("CharacterBack").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("CharacterBack").GetComponent<Animator> ().Play ("CharacterBack1");

	}
	void WalkDone()
	{
		Ch.SetActive (false);
		// Invoke finds BtnCome by its name, so renaming that method breaks this call.
		Invoke ("BtnCome", 1.3f);
	}
	void BtnCome()
	{
		// Unlike in Start, these D1 and D2 targets are local coordinates.
		iTween.MoveTo(GameObject.Find("D1"), iTween.Hash("x",-0.52f, "time",0.5f, "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("D2"), iTween.Hash("x",0.66f, "time",0.5f, "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));

		iTween.MoveTo(GameObject.Find("Home"), iTween.Hash("x",-1.89f,"y",-2.1f,  "time",0.2f, "easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("Reply"), iTween.Hash("x",-0.22f,"y",-2.1f, "time",0.2f, "easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("Rate"), iTween.Hash("x",1.52f,"y",-2.1f,  "time",0.2f, "easetype",iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget",gameObject));


		GameObject.Find ("task3").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("task").GetComponent<AudioSource> ().Play ();


		GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle4").GetComponent<ParticleSystem> ().Play ();

		GameManager.Instance.BagsCounter = 0;
		GameManager.Instance.itemsCounter2 = 0;
		GameManager.Instance.ItemssCount2 = 0;


		TsAdsManager.ShowChartboost ();

	}
	void clickHome()
	{
		Application.LoadLevel (0);
	}
	void clickReply()
	{
		Application.LoadLevel (1);
	}
	void clickRate()
	{
		TsAdsManager.RateUs ();

	}
	// Update is called once per frame
	void Update () {
		// The orientation is set again on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
