/*
 * One-shot guide trigger; the fade tween targets the navinavi02 sprite, so it keeps running after
 * this object is destroyed.
 */
using DG.Tweening;
using UnityEngine;

public class navisc01 : MonoBehaviour
{
    bool triger01;

    void OnTriggerEnter(Collider collision)
    {
        //ボール（プレイヤー）が触れたらnavinavi02をフェードインし、自身のオブジェクトを削除
        if (collision.gameObject.tag == "Player")
        {
            if (!triger01)
            {
                triger01 = true;
                // GameObject.Find only returns active objects, so navinavi02 must be active in the
                // scene.
                var navi = GameObject.Find("navinavi02");
                navi.GetComponent<SpriteRenderer>().DOFade(1, 2);
                Destroy(gameObject);
            }
        }
    }
}
