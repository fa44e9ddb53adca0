/*
 * Cycles sprite frames at 20 per second while iTween moves the object toward x = distance. Each
 * respawnTime delay ends by snapping the object back to snakePosition. A true static Back flag
 * starts another delay and is then cleared.
 */
using UnityEngine;
using System.Collections;


	public class SnakeAnimation : MonoBehaviour {
	private GameObject Imagebc;
	public GameObject snakePosition;

	public Sprite[] frames;
	private float framesPerSecond = 20;
	private bool beingHandled;
	private bool cobool = false;
	public int distance;
	public int time;
	public float respawnTime;
	public static bool Back = false;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		if (Back) {
						StartCoroutine (HandleIt ());
						Back = false;
				} 

		Imagebc = gameObject;
		// With 8 frames at 1.3 s, 26 % 8 = 2, so frame 2 is shown.
		int index = (int)((Time.time * framesPerSecond) % frames.Length);
		Imagebc.GetComponent<SpriteRenderer>().sprite = frames[index];


		iTween.MoveUpdate(Imagebc, iTween.Hash("x",distance,"easeType" , iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time",time,"Delay",0));



		// cobool lets only one delay run per cycle; clearing it after the reset starts the next
		// one.
		if(cobool == false)
		{
			cobool = true;
			StartCoroutine(HandleIt());
		}
		
		if(beingHandled == true)
		{
			beingHandled = false;

			Imagebc.transform.position = snakePosition.transform.position;
			cobool=false;
		}
	}
	
	IEnumerator HandleIt()
	{
		yield return new WaitForSeconds(respawnTime);
		beingHandled = true;
	}
}
