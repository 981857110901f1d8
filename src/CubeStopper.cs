/*
 * Sends Cubestop to MainCube when a Player-tagged object starts touching this collider, and not
 * again until that contact ends.
 */
using UnityEngine;

public class CubeStopper : MonoBehaviour {

    bool triger01;


    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Player")
        {
            if(!triger01)
            {
                triger01 = true;
                GameObject.Find("MainCube").SendMessage("Cubestop");
            }
            



        }

    }
    void OnCollisionExit(Collision collision)
    {

        if (collision.gameObject.tag == "Player")
        {
            // Re-arms the stopper so the next fresh contact sends Cubestop again.
            if (triger01)
            {
                triger01 = false;
            }
            
        }

    }
}
