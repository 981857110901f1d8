/*
 * Totals the gems saved for Stage1 to Stage15, shows the sum in targetText1 when the scene starts,
 * then sends SE_013 to SoundManegers.
 */
using UnityEngine;
using UnityEngine.UI;           //UIに関するライブラリです。
using DG.Tweening;              //DOTweenを使うのに必要です。
using UnityEngine.SceneManagement;

public class Endegg : MonoBehaviour
{
    public Text targetText1;
    private int scores = 0;
    private AudioSource m_MyAudioSource;
    void Start()
    {

        dataloading();
        GameObject.Find("SoundManegers").SendMessage("SE_013");

    }

    void dataloading()
    {
        for (int i = 1; i <= 15; i++)
        {
            string loadStage = "Stage" + i;

            int LoadHouseki = PlayerPrefs.GetInt(loadStage);

            // Only stored values 1 to 5 count, so a gemless clear saved as 10 and an unplayed
            // stage reading 0 add nothing; the total is at most 75.
            switch (LoadHouseki)
            {
                case 1:
                    scores = scores + 1;
                    break;
                case 2:
                    scores = scores + 2;
                    break;
                case 3:
                    scores = scores + 3;
                    break;
                case 4:
                    scores = scores + 4;
                    break;
                case 5:
                    scores = scores + 5;
                    break;
                default:
                    break;
            }
        }
        targetText1.text = scores.ToString();
    }


}
