/*
 * Handles the ad-removal purchase object. It removes itself at start if ads are already disabled,
 * or right after a completed purchase.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoneyPlus : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key has never been saved, so the object stays until the flag
        // is stored as 1.
        int foo = PlayerPrefs.GetInt("DisableAds");
        if (foo == 1)
        {
            Destroy(gameObject);
    		}

    }

    public void PurchaseComplete()
    {
        // SE Play
        GameObject.Find("SoundManegers").SendMessage("SE_001");
        GameObject.Find("commons").SendMessage("DisableAds");

        Destroy(gameObject);
    }

    public void PurchaseFailed()
    {
        // 失敗もSE鳴らすてみた
        GameObject.Find("SoundManegers").SendMessage("SE_001");

    }

}
