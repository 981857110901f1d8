/*
 * Fades this sprite out over two seconds on the first primary mouse press. The flag stops a held
 * button from restarting the fade every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class navigation : MonoBehaviour
{


    // 一度押されたかチェック
    private bool fastTriger = false;

	void Update ()
	{
		if (Input.GetMouseButton(0) && fastTriger == false)
		{
			fastTriger = true;
			GetComponent<SpriteRenderer> ().DOFade (0, 2);
		}


	}
}
