/*
 * Relays the player entering and leaving this trigger to the object named MainCube, sending it the
 * method name in callmezot01 on entry and the one in callmezot02 on exit.
 */
using UnityEngine;

public class Kabe : MonoBehaviour
{

    public string callmezot01;
    public string callmezot02;

    void OnTriggerEnter(Collider collision)
    {
// 衝突してきた相手のゲームオブジェクトのタグが "Player" だったらば
            if (collision.gameObject.tag == "Player")
            {

        // GameObject のパフォーマンスはアレだが、呼んでみた @泣いた
        GameObject.Find("MainCube").SendMessage(callmezot01);

		}
    }


    void OnTriggerExit(Collider collision)
    {
// 衝突してきた相手のゲームオブジェクトのタグが "Player" だったらば
            if (collision.gameObject.tag == "Player")
            {

        // GameObject のパフォーマンスはアレだが、呼んでみた @泣いた
        GameObject.Find("MainCube").SendMessage(callmezot02);

		}
    }
}
