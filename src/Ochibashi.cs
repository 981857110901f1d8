/*
 * Collapsing platform: the first Player collision plays SE_009, Chien1 runs 0.1 s later, and
 * Chien2 runs 0.5 s after that, so the fade-out begins about 0.6 s after contact.
 */
using UnityEngine;

public class Ochibashi : MonoBehaviour
{

    bool triger01;
    /// <summary>
    /// Set only by Chien2; Update fades the object only while this is true.
    /// </summary>
    bool isFall;
    Renderer rend;

    void Start()
    {
        rend = GetComponent<Renderer>();

    }

    void Update()
    {
        if (isFall)
        {
            //透明度を初期化
            Color color = rend.material.color;
            //フェードさせる処理
            if (color.a > 0f)
            {
                // 少しずつ値を小さくしていく
                color.a -= 0.04F;
                // At 0.04 per frame, an alpha of 1 reaches zero in about 25 frames.
                rend.material.color = color;
            }
            //完全に透明なら消去
            else
            {
                Destroy(gameObject);

            }
            
        }

    }
	void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if(!triger01)
            {
                triger01 = true;
                GameObject.Find("SoundManegers").SendMessage("SE_009");
                Invoke("Chien1", 0.1f);
            }

        }
    }

    /// <summary>
    /// Clears every Rigidbody constraint so the platform can fall and tumble, then gives it a
    /// random impulse torque.
    /// </summary>
    void Chien1()
    {

        //rigidを有効化
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        //ランダムな値を生成
        float randomx= Random.value - 0.5F;
        // Each component lies in -0.5 to 0.5 and is doubled below, giving torque in -1 to 1 per
        // axis.
        float randomy = Random.value - 0.5F;
        float randomz = Random.value - 0.5F;
        //ランダムな値でトルクを加える
        GetComponent<Rigidbody>().AddTorque(new Vector3(randomx*2, randomy*2, randomz*2), ForceMode.Impulse);
        Invoke("Chien2", 0.5f);
    }

    void Chien2()
    {
        isFall = true;
    }

}
