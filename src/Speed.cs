/*
 * On first Player trigger entry, plays the sound named in Sound01 and sends MainCube the message
 * named in sb01, then bounces 3 units upward in local space over 2 s while fading out 0.02 alpha
 * per frame before destroying itself.
 */
using DG.Tweening;
using UnityEngine;


public class Speed : MonoBehaviour
{
    bool triger01;
    Renderer rend;
    public string sb01;
    public string Sound01;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if (!triger01)
            {
                triger01 = true;
                GameObject.Find("SoundManegers").SendMessage(Sound01);
                GameObject.Find("MainCube").SendMessage(sb01);
                // The target is the current local y plus 3, so the rise is relative to where the
                // object stands.
                transform.DOLocalMove(new Vector3(transform.localPosition.x, transform.localPosition.y+3, transform.localPosition.z), 2).SetEase(Ease.OutElastic);

            }
        }
    }

    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        if (triger01)
        {
            //透明度を初期化
            Color color = rend.material.color;
            //フェードさせる処理
            if (color.a > 0f)
            {
                // 少しずつ値を小さくしていく
                color.a -= 0.02F;
                rend.material.color = color;
            }
            //完全に透明なら消去
            else
            {
                // Only this object is destroyed; its parent stays.
                Destroy(gameObject);

            }

        }
    }

}
