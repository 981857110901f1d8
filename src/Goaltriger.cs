/*
 * On the first entry of a Player-tagged collider, sends the message named in callmezot to
 * MainCube; triger01 latches so each trigger fires once.
 */
using UnityEngine;
using DG.Tweening;

public class Goaltriger : MonoBehaviour
{
   private bool triger01 = false;
    public string callmezot;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player" && triger01 == false)
        {
            triger01 = true;
            GameObject.Find("MainCube").SendMessage(callmezot);


        }
    }

   
}
