/*
 * Cycles the frames sprites at 35 per second while iTween moves the object toward wormDestination
 * on x, y and z over 13 seconds; every 23 seconds Update snaps it back to wormPosition, using the
 * flag that HandleIt raises.
 */
using UnityEngine;
using System.Collections;

public class wormAnimation : MonoBehaviour
{
    GameObject Imagebc;
    public GameObject wormPosition;
    public GameObject wormDestination;
    public Sprite[] frames;
    bool beingHandled;
    bool cobool;
    public static bool WormBack;
    float framesPerSecond = 35f;

    void Start()
    {

    }

    void Update()
    {
        // Setting the static WormBack from elsewhere starts an extra 23-second wait alongside the
        // regular one.
        if (WormBack)
        {
            StartCoroutine(HandleIt());
            WormBack = false;
        }

        Imagebc = gameObject;
        int index = (int)((Time.time * framesPerSecond) % frames.Length);
        Imagebc.GetComponent<SpriteRenderer>().sprite = frames[index];
        iTween.MoveUpdate(Imagebc, iTween.Hash("x", wormDestination.transform.position.x, "y", wormDestination.transform.position.y, "z", wormDestination.transform.position.z, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 13.0f, "Delay", 0f));
        if (!cobool)
        {
            cobool = true;
            StartCoroutine(HandleIt());
        }

        if (beingHandled)
        {
            beingHandled = false;
            Imagebc.transform.position = wormPosition.transform.position;
            cobool = false;
        }



    }


    IEnumerator HandleIt()
    {
        yield return new WaitForSeconds(23);
        beingHandled = true;
    }
}
