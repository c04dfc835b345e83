/*
 * Fades a WaterSpot sprite each time the object named MopCollider enters its trigger, lowering
 * alpha by 0.07. Once alpha is no longer above 0, the spot's box collider is switched off.
 */
using UnityEngine;

public class MopCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	void OnTriggerExit(Collider other)
	{
		
	}
	
	void OnTriggerEnter(Collider other)
	{
			
		if(this.gameObject.name == "MopCollider" && other.tag == "WaterSpot")
		{

			Debug.Log("ehehheh");
			if(other.GetComponent<tk2dSprite>().color.a > 0)
			{
				other.GetComponent<tk2dSprite>().color=new Color(1,1,1,other.GetComponent<tk2dSprite>().color.a-0.07f);
			}
			else
			{
				other.GetComponent<BoxCollider>().enabled=false;
			}
		}
	}
					
				
			   
	
	// Update is called once per frame
	void Update () {
	
	}
}
