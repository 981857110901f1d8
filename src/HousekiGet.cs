/*
 * Collectible that, on its first Player trigger entry, plays SE_006, sends Housekiget to MainCube
 * and tweens up to local y = 3 over 2 seconds with an elastic ease, while Update fades it out.
 */
using DG.Tweening;
using UnityEngine;

public class HousekiGet : MonoBehaviour
{
    bool triger01;
    Renderer rend;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if (!triger01)
            {
                triger01 = true;
                GameObject.Find("SoundManegers").SendMessage("SE_006");
                GameObject.Find("MainCube").SendMessage("Housekiget");
                transform.DOLocalMove(new Vector3(transform.localPosition.x, 3, transform.localPosition.z) , 2).SetEase(Ease.OutElastic);

            }
        }
    }

    void Start()
    {
            rend = GetComponent<Renderer>();
    }

    void Update()
    {
        // Fading starts in the same frame as the tween, so the object rises and vanishes together.
        if (triger01)
        {
            //透明度を初期化
            Color color = rend.material.color;
            //フェードさせる処理
            if (color.a > 0f)
            {
                // 少しずつ値を小さくしていく
                color.a -= 0.02F;
                // Alpha falls 0.02 per frame, so from 1 it reaches zero in about 50 frames, under
                // a second at 60 fps.
                rend.material.color = color;
            }
            //完全に透明なら消去
            else
            {
                // The parent is destroyed, taking this object with it, so this object must have a
                // parent.
                Destroy(transform.parent.gameObject);

            }

        }
    }
}
