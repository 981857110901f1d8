/*
 * Spins its object about the Y axis at RotateY degrees per second.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour
{
    public float RotateY;//inspectorから値をいれる

	void Update ()
    {
        //オブジェクトを回転

        transform.Rotate(new Vector3(0f, RotateY, 0f)* Time.deltaTime);
    }
}
