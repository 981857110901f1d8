/*
 * Each frame, moves this object to the MainCube's x and z and half a unit above its y, so it
 * follows the cube.
 */
using UnityEngine;

public class Shadoumove : MonoBehaviour
{
    private GameObject MainCube;


    void Start()
    {
        MainCube = GameObject.Find("MainCube");
    }

    // Update is called once per frame
    void Update()
    {

        float posx = MainCube.transform.position.x;
        float posy = MainCube.transform.position.y + 0.5f;
        float posz = MainCube.transform.position.z;

        transform.position = new Vector3(posx, posy, posz);

    }
}
