/*
 * Builds the main-menu intro entirely in Start by queuing iTween tweens: the logo springs into
 * place, two blast images flash briefly in turn, the four buttons slide to their marker objects
 * together, and the fish and balloon loop between their placed spots and markers. Marker objects
 * are read only for their positions, once, when the tweens are created.
 */
using UnityEngine;

public class menuAnim : MonoBehaviour
{

    string rewardedVideo;
    public GameObject logo;
    public GameObject logoPosition;
    public GameObject blastImage1;
    public GameObject blastImage2;
    public GameObject play;
    public GameObject playPosition;
    public GameObject more;
    public GameObject morePosition;
    public GameObject share;
    public GameObject sharePosition;
    public GameObject likeUs;
    public GameObject likeUsPosition;
    public GameObject Tree1;
    public GameObject balloon;
    public GameObject balloonPosition;
    public GameObject fish;
    public GameObject fishPosition;
    public GameObject sky;

    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(logo, iTween.Hash("x", logoPosition.transform.position.x, "y", logoPosition.transform.position.y, "easeType", iTween.EaseType.easeOutElastic, "time", 5f, "Delay", 0f));
        // This runs alongside the MoveTo because it changes scale, not position, giving a slight
        // 0.02 pulse while the logo lands.
        iTween.ScaleAdd(logo, iTween.Hash("x", 0.02, "y", 0.02, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.7f));

        iTween.ScaleAdd(Tree1, iTween.Hash("x", 0.15, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "Delay", 0.3f));

        // FadeFrom starts the image invisible and fades it up at 0.5 s; the FadeTo at 0.6 s hides
        // it again, so each blast shows for about a tenth of a second, the second one 0.3 s later.
        iTween.FadeFrom(blastImage1, iTween.Hash("alpha", 0f, "time", 0.01f, "Delay", 0.5f));
        iTween.FadeTo(blastImage1, iTween.Hash("alpha", 0f, "time", 0.01f, "Delay", 0.6f));

        iTween.FadeFrom(blastImage2, iTween.Hash("alpha", 0f, "time", 0.01f, "Delay", 0.8f));
        iTween.FadeTo(blastImage2, iTween.Hash("alpha", 0f, "time", 0.01f, "Delay", 0.9f));

        // All four buttons share the 2-second delay and duration, so they arrive together at the
        // 4-second mark.
        iTween.MoveTo(play, iTween.Hash("x", playPosition.transform.position.x, "y", playPosition.transform.position.y, "time", 2f, "Delay", 2f));
        iTween.MoveTo(more, iTween.Hash("x", morePosition.transform.position.x, "y", morePosition.transform.position.y, "time", 2f, "Delay", 2f));
        iTween.MoveTo(share, iTween.Hash("x", sharePosition.transform.position.x, "y", sharePosition.transform.position.y, "time", 2f, "Delay", 2f));
        iTween.MoveTo(likeUs, iTween.Hash("x", likeUsPosition.transform.position.x, "y", likeUsPosition.transform.position.y, "time", 2f, "Delay", 2f));

        iTween.MoveTo(fish, iTween.Hash("x", fishPosition.transform.position.x, "y", fishPosition.transform.position.y, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 5f, "Delay", 0f));
        iTween.MoveTo(balloon, iTween.Hash("x", balloonPosition.transform.position.x, "y", balloonPosition.transform.position.y, "easeType", iTween.EaseType.easeInQuad, "loopType", iTween.LoopType.pingPong, "time", 12f, "Delay", 0f));

    }

    // Update is called once per frame
    void Update()
    {
    }
}
