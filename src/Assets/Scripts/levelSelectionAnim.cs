/*
 * Starts endless looping iTween animations on the level-selection title, level objects and shark,
 * all fire-and-forget from Start; pingPong looping swings each object between its starting value
 * and the added offset and back. Scale pulses last under a second, while position drifts run 4 to
 * 16 seconds, and small per-object delays keep the pulses out of step.
 */
using UnityEngine;

public class levelSelectionAnim : MonoBehaviour
{

    public GameObject title;
    public GameObject firstlevel_1;
    public GameObject firstlevel_2;
    public GameObject firstlevel_3;
    public GameObject firstlevel_4;
    public GameObject firstlevel_5;
    public GameObject secondlevel_1;
    public GameObject secondlevel_2;
    public GameObject thirdlevel_1;
    public GameObject thirdlevel_2;
    public GameObject thirdlevel_3;
    public GameObject thirdlevel_4;
    public GameObject thirdlevel_5;
    public GameObject thirdlevel_6;
    public GameObject thirdlevel_7;
    public GameObject fourthlevel_1;
    public GameObject fourthlevel_2;
    public GameObject fourthlevel_5;
    public GameObject shark;

    // Use this for initialization
    void Start()
    {

        // ScaleAdd grows the title by 0.15 on x and y over one second, then reverses; elastic
        // easing gives each swing an overshooting bounce.
        iTween.ScaleAdd(title, iTween.Hash("x", 0.15, "y", 0.15, "easeType", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong, "time", 1f, "Delay", 0f));
      
        iTween.ScaleAdd(firstlevel_1, iTween.Hash("x", 0.15, "y", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0f));
        // This move shares the 0.4-second cycle of the pulse above but waits 9 seconds, so the
        // first level only starts bobbing diagonally after that; no easeType is given, so iTween's
        // default easing applies.
        iTween.MoveAdd(firstlevel_1, iTween.Hash("x", -0.15, "y", -0.15, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 9F));
       
        iTween.MoveAdd(firstlevel_2, iTween.Hash("x", 0.15, "loopType", iTween.LoopType.pingPong, "time", 1.5f, "Delay", 0f));

        // Delays of 0.1, 0.2 and 0.4 seconds on the pulses for levels 3, 4 and 5 offset their
        // cycles so they do not beat in step.
        iTween.ScaleAdd(firstlevel_3, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.6f, "Delay", 0.1f));

        iTween.ScaleAdd(firstlevel_4, iTween.Hash("x", 0.05, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.7f, "Delay", 0.2f));
        // Level 4 both pulses fast and drifts half a unit down-left over 9 seconds; the two tweens
        // run side by side because one changes scale and the other position.
        iTween.MoveAdd(firstlevel_4, iTween.Hash("x", -0.5, "y", -0.5, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 9f, "Delay", 0f));

        iTween.ScaleAdd(firstlevel_5, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.4f));

        iTween.ScaleAdd(secondlevel_1, iTween.Hash("x", 0.1, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.7f, "Delay", 0.3f));
        // Moves are relative: secondlevel_1 travels from its placed position to one unit right
        // over 10 seconds and back, so moving it in the scene moves its whole path.
        iTween.MoveAdd(secondlevel_1, iTween.Hash("x", 1, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 10f, "Delay", 0f));

        iTween.ScaleAdd(secondlevel_2, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.6f, "Delay", 0.1f));

        iTween.ScaleAdd(thirdlevel_1, iTween.Hash("x", 0.2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        iTween.MoveAdd(thirdlevel_1, iTween.Hash("x", -2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 10f, "Delay", 0f));

        iTween.ScaleAdd(thirdlevel_2, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        // This is the largest drift here: 3 units on both axes over 11 seconds.
        iTween.MoveAdd(thirdlevel_2, iTween.Hash("x", 3, "y", 3, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 11f, "Delay", 0f));

        iTween.ScaleAdd(thirdlevel_3, iTween.Hash("x", 0.2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        iTween.MoveAdd(thirdlevel_3, iTween.Hash("y", -2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 9f, "Delay", 0f));

        iTween.ScaleAdd(thirdlevel_4, iTween.Hash("x", 0.2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        iTween.MoveAdd(thirdlevel_4, iTween.Hash("x", 1, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 4f, "Delay", 0f));

        iTween.ScaleAdd(thirdlevel_5, iTween.Hash("x", 0.2, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        // At 16 seconds per leg this is the slowest loop, so a full round trip takes 32 seconds.
        iTween.MoveAdd(thirdlevel_5, iTween.Hash("y", 3, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 16f, "Delay", 0f));

        iTween.ScaleAdd(thirdlevel_6, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));
        iTween.ScaleAdd(thirdlevel_7, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));


        iTween.ScaleAdd(fourthlevel_1, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.6f, "Delay", 0.1f));

        iTween.ScaleAdd(fourthlevel_2, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.6f, "Delay", 0.2f));

        iTween.ScaleAdd(fourthlevel_5, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.1f));

        // The shark swims 3 units left and back on a 10-second leg, with no scale pulse.
        iTween.MoveAdd(shark, iTween.Hash("x", -3, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 10f, "Delay", 0f));

    }

    // Update is called once per frame
    void Update()
    {
    }
}
