/*
 * Spawns the Imagebc prefab at giraffePosition on start, and again whenever the static destroybool
 * is set, clearing it so each request makes one copy.
 */
using UnityEngine;

public class gifanimation : MonoBehaviour
{
    public GameObject Imagebc;
    public Vector3 giraffePosition;
    public static bool destroybool;

    // Use this for initialization
    void Start()
    {
        Instantiate(Imagebc, giraffePosition, transform.rotation);
    }

    void Update()
    { if (destroybool) 
        {
            destroybool = false;
            Instantiate(Imagebc, giraffePosition, transform.rotation);
        } 

    }
   
}
