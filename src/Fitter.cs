/*
 * On first contact with a Player-tagged object, plays SE_012 through SoundManegers and reparents
 * this object under MainCube so it moves with it.
 */
using UnityEngine;

public class Fitter : MonoBehaviour
{

    /// <summary>
    /// Never reset, so the sound and reparenting happen at most once.
    /// </summary>
    bool triger01;
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if (!triger01)
            {
                triger01 = true;
                GameObject.Find("SoundManegers").SendMessage("SE_012");
                GameObject maincube = GameObject.Find("MainCube");
                //rootをつける
                gameObject.transform.parent = maincube.transform;
            }
        }
    }
}
