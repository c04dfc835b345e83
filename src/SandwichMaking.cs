/*
 * Walks the cooking step through a fixed sequence: lighter, pan, oil pour, plate and meat, salt,
 * paper, and finally meat that can be thrown. Most stages end by attaching TicketingDrag and a
 * scale effect to the next object. Within a stage, iTween completion callbacks and Invoke timers
 * chain the steps, and both name their targets by string on this GameObject, so a renamed method
 * stops the sequence without a compile error. The only shared state is in the scene objects, which
 * are looked up by name.
 */
using UnityEngine;

public class SandwichMaking : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{
		// The 0.3 second delay lets the scene's objects start before the lighter becomes
		// draggable.
		Invoke ("AddDragLighter",0.3f);


	}
	private void AddDragLighter()
	{
        GameObject.Find("Lighter").AddComponent<TicketingDrag>();
        GameObject.Find ("Lighter").AddComponent<ButtonEffect>();
	}
	public void PanCome()
	{
		// Moves only x, to 5.99. On completion, AddDragPan makes the pan the next draggable item.
		iTween.MoveTo(GameObject.Find("Lighter"),iTween.Hash("x",5.99f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","AddDragPan","oncompletetarget",gameObject));
		GameObject.Find("task1").GetComponent<AudioSource> ().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();
	}
	private void AddDragPan()
    {
        GameObject.Find("Pan").AddComponent<TicketingDrag>();
        GameObject.Find ("Pan").AddComponent<ScaleBtnEffect>();
	}
	public void AddDragOil()
	{
        GameObject.Find("Oil").AddComponent<TicketingDrag>();
        GameObject.Find ("Oil").AddComponent<ScaleBtnEffect>();

	}
	public void OilRotate()
	{
		// Tilts the bottle to -52.9 degrees on z. Pouring starts only when this rotation
		// completes.
		iTween.RotateTo(GameObject.Find("Oil"),iTween.Hash("z",-52.9f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","OilStart","oncompletetarget",gameObject));

	}
	private void OilStart()
	{
		GameObject.Find ("OilParticle").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("PouringSound").GetComponent<AudioSource> ().Play();
		// The OilL scale starts after a 1 second delay and runs for 2 seconds, so it reaches 1 by
		// 1 at about 3 seconds. OilBack stops the stream and the sound at 1.8 seconds, so the
		// scale keeps running after the stream stops.
		iTween.ScaleTo(GameObject.Find("OilL"),iTween.Hash("x",1f,"y",1f,"time",2f,"delay",1f,"easetype",iTween.EaseType.spring
            , "oncomplete", "", "oncompletetarget", gameObject));
		Invoke ("OilBack", 1.8f);


	}
	private void OilBack()
    {
        GameObject.Find ("OilParticle").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("PouringSound").GetComponent<AudioSource> ().Stop();
        // The 1 second delay holds the tilt before the bottle turns back to 0. Completion leads to
        // OilOut, then PlateCome, then AddDragkbab.
        iTween.RotateTo(GameObject.Find("Oil"),iTween.Hash("z",0f,"time",1f,"delay",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","OilOut","oncompletetarget",gameObject));
		GameObject.Find ("task3").GetComponent<AudioSource>().Play ();
		GameObject.Find ("task").GetComponent<AudioSource>().Play();
		GameObject.Find ("Particle3").GetComponent<ParticleSystem> ().Play ();
	}
	private void OilOut()
	{
		// Moves the bottle to x -6.2 after 0.3 seconds, and then PlateCome runs.
		iTween.MoveTo(GameObject.Find("Oil"),iTween.Hash("x",-6.2f,"time",1f,"delay",0.3f,"easetype",iTween.EaseType.spring
			,"oncomplete","PlateCome","oncompletetarget",gameObject));
	
	}
	private void PlateCome()
	{
		iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",-1.86f,"y",-1.81f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","AddDragkbab","oncompletetarget",gameObject));
	}
	public void AddDragkbab()
	{
        GameObject.Find("kbab1").AddComponent<TicketingDrag>();
        GameObject.Find ("kbab1").AddComponent<ScaleBtnEffect>();
	}
	public void Salt1()
	{
        GameObject.Find("salt").AddComponent<TicketingDrag>();
        GameObject.Find ("salt").AddComponent<ScaleBtnEffect>();

	}
	public void SaltR()
	{
		// Follows the same tilt, shake and return pattern as the paper below. The salt rotates to
		// -90, AddS punches y by 0.5 for half a second, and SaltRB rotates it back.
		iTween.RotateTo(GameObject.Find("salt"),iTween.Hash("z",-90f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","AddS","oncompletetarget",gameObject));
	}
	private void AddS()
	{
		iTween.PunchPosition(GameObject.Find("salt"),iTween.Hash("y",0.5f,"time",0.5f,
			"oncomplete", "SaltRB","oncompletetarget",gameObject));
		GameObject.Find ("saltP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("tick").GetComponent<AudioSource> ().Play ();
	
	}
	public void SaltRB()
	{
		GameObject.Find ("saltP").GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo(GameObject.Find("salt"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.spring
            , "oncomplete", "", "oncompletetarget", gameObject));

		// The 2 second delay lets the 1 second rotation back finish before the salt moves to x
		// 4.07, y -1.93. Its completion makes the paper draggable through Paper1.
		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("x",4.07f,"y",-1.93f,"time",1f,"delay",2f,"easetype",iTween.EaseType.spring
			,"oncomplete","Paper1","oncompletetarget",gameObject));
		GameObject.Find ("task4").GetComponent<AudioSource>().Play ();
		GameObject.Find ("task").GetComponent<AudioSource>().Play();
		GameObject.Find ("Particle4").GetComponent<ParticleSystem> ().Play ();
	}
	public void Paper1()
	{
        GameObject.Find("paper").AddComponent<TicketingDrag>();
        GameObject.Find ("paper").AddComponent<ScaleBtnEffect>();
	}
	public void PaperR()
	{
		iTween.RotateTo(GameObject.Find("paper"),iTween.Hash("z",-90f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","AddS2","oncompletetarget",gameObject));
	}
	private void AddS2()
	{
		iTween.PunchPosition(GameObject.Find("paper"),iTween.Hash("y",0.5f,"time",0.5f,
			"oncomplete", "PaperRB","oncompletetarget",gameObject));
		GameObject.Find ("blackP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("tick").GetComponent<AudioSource> ().Play ();
	}
	public void PaperRB()
	{
		GameObject.Find ("blackP").GetComponent<ParticleSystem> ().Stop ();
		iTween.RotateTo(GameObject.Find("paper"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.spring
            , "oncomplete", "", "oncompletetarget", gameObject));

		// Delayed 2 seconds like the salt. KbabDrag runs when the paper arrives.
		iTween.MoveTo(GameObject.Find("paper"),iTween.Hash("x",4.12f,"y",-1.13f,"time",1f,"delay",2f,"easetype",iTween.EaseType.spring
			,"oncomplete","KbabDrag","oncompletetarget",gameObject));
		// Switches kbab1 to the "fried-meat" sprite right away, before the paper has finished
		// moving.
		GameObject.Find ("kbab1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("kbab1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("fried-meat"));
		GameObject.Find ("task1").GetComponent<AudioSource> ().Play ();
        GameObject.Find ("task").GetComponent<AudioSource>().Play();
	}
	private void KbabDrag()
	{
        // ItemsThrowDrag is added on top of the TicketingDrag and ScaleBtnEffect from AddDragkbab,
        // and nothing here removes the earlier components.
        GameObject.Find("kbab1").AddComponent<ItemsThrowDrag>();
        GameObject.Find ("kbab1").AddComponent<ScaleBtnEffect>();
	}
	public void NextCome()
	{
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",3.50f,"y",-2.33f,"time",5f,"easetype",iTween.EaseType.spring
			,"oncomplete","","oncompletetarget",gameObject));
	}
	private void clickNext()
	{
		// Loads scene index 11 in build order.
		Application.LoadLevel(11);
	}

	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
