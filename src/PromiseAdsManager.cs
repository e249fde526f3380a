using UnityEngine;

public class PromiseAdsManager : IntegerMoreGames {
	public static PromiseAdsManager Instance;
	public IntegerPopupAd PopupAd;
	[HideInInspector]
	public bool NeedMoreGames;

	void Awake () {
		Instance = this;
	}

	//A bought "no ads" lasts
	void Start () {
		if(PlayerPrefs.GetString("NoAds")=="true"){
			RemoveAds();
		}
	}

	//Hide the popup ad
	public void RemoveAds () {
		PopupAd.gameObject.SetActive(false);
	}
}
