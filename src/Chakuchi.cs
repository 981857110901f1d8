/*
 * Sends Cyakuchi to MainCube on every collision with a Player-tagged object.
 */
using UnityEngine;

public class Chakuchi : MonoBehaviour
{

    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Player")
        {
            GameObject.Find("MainCube").SendMessage("Cyakuchi");
        }

    }
}
