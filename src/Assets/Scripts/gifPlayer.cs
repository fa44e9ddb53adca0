/*
 * Animates its own object by swapping sprites from frames at six per second while iTween slides it
 * toward x = -12, and every 15 seconds snaps it back to giraffePosition so the walk repeats; the
 * HandleIt coroutine only raises a flag that Update consumes on a later frame.
 */
using UnityEngine;
using System.Collections;

public class gifPlayer : MonoBehaviour
{
    GameObject Imagebc;
    public GameObject giraffePosition;
    public Sprite[] frames;
    bool beingHandled;
    bool cobool;
    public static bool giraffeBack;
   
    float framesPerSecond = 6f;

    void Start()
    {
        
    }

    void Update()
    {
        if (giraffeBack)
        {
            StartCoroutine(HandleIt());
            giraffeBack = false;
        }
       
        Imagebc = gameObject;
        // The index follows elapsed time, not a counter: at Time.time 2.5 with 8 frames, 2.5 × 6 =
        // 15 and 15 % 8 gives 7.
        int index = (int)((Time.time * framesPerSecond) % frames.Length);
        Imagebc.GetComponent<SpriteRenderer>().sprite = frames[index];
        iTween.MoveUpdate(Imagebc, iTween.Hash("x", -12, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 14f, "Delay", 0f));

        if (!cobool)
        {
            cobool = true;
            StartCoroutine(HandleIt());
        }

        if (beingHandled)
        {
            beingHandled = false;
            Imagebc.transform.position = giraffePosition.transform.position;
            // Clearing cobool lets the next frame start a new 15-second wait.
            cobool = false;
        }

       

    }
    

    IEnumerator HandleIt()
    {
        yield return new WaitForSeconds(15);
        beingHandled = true;
    }
}
