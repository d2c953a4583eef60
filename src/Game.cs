using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using System;
using Assets.Scripts;
public class Game : MonoBehaviour
{
    private const string AdUnitIdI = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
#if UNITY_ANDROID
    private InterstitialAd _interstitial;
    private AdRequest _requestI;
#endif
    private bool _adClosed;

    // Use this for initialization
    void Start()
    {

#if UNITY_ANDROID
        _interstitial = new InterstitialAd(AdUnitIdI);
        _requestI = new AdRequest.Builder().Build();
        _interstitial.AdClosing += HandleAdClosed;
        _interstitial.LoadAd(_requestI);
#endif
        GameObject.Find("ScanPanel").GetComponent<RectTransform>().anchoredPosition = new Vector2(Screen.width, 0);
        GameObject.Find("ScanButton").GetComponent<Button>().onClick.AddListener(() => 
        {
            GameObject.Find("ScanPanel").GetComponent<BrainScaner>().Run(); 
        });
        GameObject.Find("BackButton").GetComponent<Button>().onClick.AddListener(() =>
        {
            Application.LoadLevel("SelectSex");
        });
        GameObject.Find("RescanButton").GetComponent<Button>().onClick.AddListener(() =>
        {
            GameObject.Find("ScanPanel").GetComponent<BrainScaner>().ResetScanner();
            _adClosed = false;
        });
    }

    void Update()
    {
#if UNITY_ANDROID
        if (!_adClosed && _interstitial.IsLoaded())
        {
            _interstitial.Show();
        }
#endif
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        _adClosed = true;
#if UNITY_ANDROID
        _interstitial.Destroy();
        _interstitial = new InterstitialAd(AdUnitIdI);
        _requestI = new AdRequest.Builder().Build();
        _interstitial.AdClosing += HandleAdClosed;
        _interstitial.LoadAd(_requestI);
#endif
    }

    void OnDestroy()
    {
#if UNITY_ANDROID
        if (_interstitial != null)
        {
            _interstitial.Destroy();
        }
#endif
    }
}
