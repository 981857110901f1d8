/*
 * Persistent ad controller: the first instance survives scene loads, resets the AdViewCT and
 * ReviewCT counters, loads a bottom smart banner that is shown or hidden by the DisableAds
 * preference, and preloads an interstitial. Later copies destroy themselves. Each closed
 * interstitial is destroyed and replaced by a newly loading one, so one can be ready for the next
 * RequestBannerINTSHOW call. IntShow, bannarShow, bannarHide and DisableAds have no callers in
 * this class; being private, they can be reached from outside only by message, such as
 * SendMessage.
 */
using UnityEngine;

public class commons : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene loads and tells later instances that the first one already
    /// exists.
    /// </summary>
    static bool created = false;

    //Google AdMob
    public static GameObject Commons = null;
    private GoogleMobileAds.Api.BannerView bannerView;
    private GoogleMobileAds.Api.InterstitialAd interstitial;


    void Awake()
    {

        Application.targetFrameRate = 60;

        //起動時に一回のみ実行するようにフラグで管理
        if (!created)
        {
            // These counters are reset once a launch, by the first instance only, so the copies in
            // later scenes keep counting falls and clears.
            PlayerPrefs.SetInt("AdViewCT", 0);//インテを画面に出す操作を0に
            PlayerPrefs.SetInt("ReviewCT", 0);


            //オブジェクトを破壊させない
            DontDestroyOnLoad(this);
            created = true;

            //バナー広告のインスタンス
            RequestBannerDefo();//ロード
            // GetInt returns 0 for a missing key, so ads stay on unless DisableAds was stored as
            // 1.
            int adsofdeps = PlayerPrefs.GetInt("DisableAds");//広告削除でいるかどうかの判断
            if (adsofdeps == 1)
            {
                // RequestBannerDefo must run first, since it creates bannerView.
                bannerView.Hide();
            }
            else
            {
                bannerView.Show();
            }
            //インタースティシャル広告
            RequestBannerINTLOAD();//ロード

        }
        //複製されたら死ぬ
        else
        {
            // Removes the duplicate GameObject so only the first instance keeps handling ads.
            Destroy(gameObject);
        }

    }

    //インタースティシャル広告
    private void RequestBannerINTLOAD()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        // Initialize an InterstitialAd.
        this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
        

        // Create an empty ad request.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);

        // Subscribed on each new InterstitialAd, so every loaded ad reports its close to
        // HandleAdClosed.
        this.interstitial.OnAdClosed += HandleAdClosed;
    }

    // ロードインターシャル広告を表示する
    public void RequestBannerINTSHOW()
    {
        // Nothing is shown or queued if the ad has not finished loading.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
    }

    //インターシャル広告を閉じたときのアクション
    private void HandleAdClosed(object sender, System.EventArgs e)
    {
            // Releases the shown ad; the next call replaces the field with a fresh, loading one.
            interstitial.Destroy();//広告破壊
            RequestBannerINTLOAD();
        
    }


    //バナー広告
    private void RequestBannerDefo()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        this.bannerView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        this.bannerView.LoadAd(request);
    }

    //インテを出す
    private void IntShow()
    {
        // Interstitials are skipped entirely when DisableAds is 1.
        int adsofdeps = PlayerPrefs.GetInt("DisableAds");
        if (adsofdeps != 1)
        {
            RequestBannerINTSHOW();
        }

    }

    //広告を出す
    private void bannarShow()
    {

        int adsofdeps = PlayerPrefs.GetInt("DisableAds");
        if (adsofdeps != 1)
        {
            this.bannerView.Show();
        }

    }

    //広告を消す
    private void bannarHide()
    {
        // Hides the banner whatever DisableAds holds, unlike bannarShow.
        this.bannerView.Hide();
    }

    //広告削除
    private void DisableAds()
    {
        // Persisting the flag keeps the banner hidden on later launches, since Awake reads it.
        PlayerPrefs.SetInt("DisableAds", 1);

        bannerView.Hide();
    }


}
