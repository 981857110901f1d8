/*
 * Keeps the camera at a fixed offset above MainCube and sends it Rakka once when its y drops below
 * -1.
 */
using UnityEngine;

public class CameraTsuijyu : MonoBehaviour {

    GameObject MainCube;
    bool triger01;
	void Start () {

        MainCube = GameObject.Find("MainCube");

    }
	
	// Update is called once per frame
	void Update () {

        //カメラとプレイヤーのポジション変更
        float adx= MainCube.transform.position.x - 9.5F;
        float adz = MainCube.transform.position.z - 9.5F;
        // Tracking stops once MainCube reaches y = -2 or lower, so the camera holds still while
        // the cube falls away.
        if (MainCube.transform.position.y > -2)
        {
            transform.position= new Vector3(adx, 14, adz);
        }
        //落下したら一度だけ通知
        if (MainCube.transform.position.y < -1)
        {
            // Never cleared, so Rakka is sent at most once in this component's lifetime.
            if (!triger01)
            {
                triger01 = true;
                MainCube.SendMessage("Rakka");
            }

        }

    }
}
