/*
 * Stretches its object to Y scale 10 over 0.5 s on start, while Update fades its alpha by 0.01 per
 * frame and destroys the object once transparent, about 100 frames from full opacity.
 */
using DG.Tweening;
using UnityEngine;

public class Pre001 : MonoBehaviour
{
    Renderer rend;

    void Start()
    {
        transform.DOScaleY(10f, 0.5f);
        rend = GetComponent<Renderer>();


    }

    void Update()
    {
        //透明度を初期化
        Color color = rend.material.color;

        //フェードさせる処理
        if (color.a > 0f)
        {
            // 少しずつ値を小さくしていく
            color.a -= 0.01F;
            rend.material.color = color;
        }
        //完全に透明なら消去
        else
        {
            Destroy(gameObject);

        }
    }
}
