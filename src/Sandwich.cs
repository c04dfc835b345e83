/*
 * Runs a two-slice bread step as a chain of timers and tween-completion callbacks. Each slice's
 * move ends by making the next object draggable, and the second slice's move enables a button.
 * That button's handler plays steam, swaps both slices' sprites, moves them and then makes them
 * draggable again. The callback names passed to iTween "oncomplete" and to Invoke are looked up by
 * string on this GameObject, so renaming one of these methods breaks the chain without any compile
 * error. Objects are fetched by name each time with GameObject.Find, which finds only active
 * objects.
 */
using UnityEngine;

public class Sandwich : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{

		// The 0.2 second delay runs AddDragB1 after the scene's first frames. "bread" must exist
		// and be active by then, or AddComponent is called on a null result.
		Invoke ("AddDragB1",0.2f);


	}
	private void AddDragB1()
	{
        GameObject.Find("bread").AddComponent<ItemsThrowDrag>();
        GameObject.Find ("bread").AddComponent<ScaleBtnEffect>();
	}
		public void Move1()
		{
			
			// Only y is tweened, so x stays where it is. When the 1 second move ends, iTween calls
			// AddDragB2 on this object, which makes bread2 the next draggable item.
			iTween.MoveTo(GameObject.Find("bread1a"),iTween.Hash("y",-0.68f,"time",1f,"easetype",iTween.EaseType.spring
				,"oncomplete","AddDragB2","oncompletetarget",gameObject));
		GameObject.Find("task2").GetComponent<AudioSource> ().Play();
        GameObject.Find ("task").GetComponent<AudioSource>().Play();
		GameObject.Find ("Particle2").GetComponent<ParticleSystem> ().Play ();
		}

		private void AddDragB2()
		{
        GameObject.Find("bread2").AddComponent<ItemsThrowDrag>();
        GameObject.Find ("bread2").AddComponent<ScaleBtnEffect>();
		}
	public void Move2()
	{
        GameObject.Find ("task1").GetComponent<AudioSource> ().Play();
        GameObject.Find ("task").GetComponent<AudioSource> ().Play();
		GameObject.Find ("Particle1").GetComponent<ParticleSystem> ().Play ();

		// The completion callback is BtnTrue, so the button becomes usable only after the second
		// slice has landed at y -0.68.
		iTween.MoveTo(GameObject.Find("bread2a"),iTween.Hash("y",-0.68f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","BtnTrue","oncompletetarget",gameObject));
	
	}
	private void BtnTrue()
	{
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=true;
		// Alpha 1 makes the arrow hint visible, and clickBtn sets it back to 0.
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);

	}
	private void clickBtn()
	{
		// The button is disabled before the move starts, so it stays inactive while the 3 second
		// OffBtn timer runs.
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("btn"),iTween.Hash("x",2.39f,"y",-1.15f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","","oncompletetarget",gameObject));
		Invoke ("OffBtn", 3f);


	}
	private void OffBtn()
	{
		GameObject.Find ("Steam").GetComponent<ParticleSystem>().Play ();


		// Both slices switch to the sprite named "b1" from their own collection, which requires
		// that name to exist in each collection.
		GameObject.Find ("bread2a").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("bread2a").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("b1"));
		GameObject.Find ("bread1a").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("bread1a").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("b1"));
		iTween.MoveTo(GameObject.Find("bread2a"),iTween.Hash("x",1.74f,"y",-0.19f,"time",1f,"delay",1f,"easetype",iTween.EaseType.easeInOutCirc
			,"oncomplete","","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("bread1a"),iTween.Hash("x",2.16f,"y",-0.12f,"time",1f,"delay",1.6f,"easetype",iTween.EaseType.easeInOutCirc
			,"oncomplete","","oncompletetarget",gameObject));
		// 2.6 seconds lets bread1a finish its 1.6 second delay and 1 second move before it
		// becomes draggable again.
		Invoke("AddDragB11",2.6f);	

	}
	private void AddDragB11()
	{
        GameObject.Find ("bread1a").AddComponent<ItemsThrowDrag>();
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	public void AddDragB22()
	{
		// Mirrors AddDragB11 for bread2a and shows the same Arrow2 hint.
		GameObject.Find ("bread2a").AddComponent<ItemsThrowDrag>();
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	public void NextCome()
	{
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",3.50f,"y",-2.33f,"time",5f,"easetype",iTween.EaseType.spring
			,"oncomplete","","oncompletetarget",gameObject));
	}
	private void clickNext()
	{
		// Loads scene index 10 in build order, so reordering the build settings changes where this
		// goes.
		Application.LoadLevel(10);

	}

	void Update()
	{
		// Orientation is reassigned every frame to keep the screen in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
