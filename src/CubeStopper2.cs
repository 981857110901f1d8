/*
 * Trigger-based one-shot notifier: on Player entry it sends MainCube the method name held in cb01,
 * and re-arms on exit.
 */
using UnityEngine;

public class CubeStopper2 : MonoBehaviour
{

    bool triger01;
    /// <summary>
    /// Method name sent to MainCube, set per instance in the Inspector.
    /// </summary>
    public string cb01;

    void OnTriggerEnter(Collider collision)
    {

        if (collision.gameObject.tag == "Player")
        {
            if (!triger01)
            {
                triger01 = true;
                GameObject.Find("MainCube").SendMessage(cb01);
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
