/*
 * Destroys its own game object DeleteTime seconds after Start, using a delayed Invoke.
 */
using UnityEngine;
public class OBJDeleter : MonoBehaviour {

	// 時間を入力する
	public float DeleteTime;

	// 最初に呼ばれるメソッド
	void Start(){
		// chien()メソッドを指定の時間後に実行する
		Invoke("chien", DeleteTime);
	}

	// オブジェクトを消滅させるメソッド
	void chien(){
		Destroy(gameObject);
	}
}
