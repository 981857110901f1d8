/*
 * Sends Bakuhatu to the object named MainCube when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Bakuhatsu01 : MonoBehaviour
{

    /// <summary>
    /// Blocks repeat messages while the Player stays inside; OnTriggerExit clears it so the next
    /// entry fires again.
    /// </summary>
    bool triger01;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if(!triger01)
            {
                triger01 = true;
                GameObject.Find("MainCube").SendMessage("Bakuhatu");
            }
        }
    }

    void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if (triger01)
            {
                triger01 = false;
            }
        }
    }
}
