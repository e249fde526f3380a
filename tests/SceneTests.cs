using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SceneTests : IDisposable {
	IntegerInApps inApps;
	PromiseAdsManager ads;
	StringWriter output;

	public SceneTests() {
		PlayerPrefs.SetString("NoAds", "");
		Start();
	}

	void Start() {
		Program.Build("../../../../src/Ads.xml");
		inApps = GameObject.FindObjectOfType<IntegerInApps>();
		ads = PromiseAdsManager.Instance;
	}

	public void Dispose() {
		GoogleBilling.purchaseSucceededEvent -= inApps.purchaseSucessEvent;
	}

	string Run(params string[] lines) {
		Console.SetOut(output = new StringWriter());
		Array.ForEach(lines, Program.Frame);
		return output.ToString();
	}

	void Buy(int sku) {
		GoogleBilling.ReportPurchase(inApps.allSkus[sku]);
	}

	[Fact]
	public void PurchasesGrantTheirGoods() {
		int[] gold = { 20, 40, 60, 80, 150 };
		for(int i=0;i<5;i++){
			int before = StaticVariables.totalGameGold;
			Buy(i+1);
			Assert.Equal(before+gold[i], PlayerPrefs.GetInt("TotalGold"));
		}
		GarageUIController garage = GarageUIController._garageUi;
		StoreUIController store = GameObject.FindObjectOfType<StoreUIController>();
		Buy(6);
		Assert.False(garage.CarLocks[4].activeSelf || store.AllCarsButton.activeSelf);
		Buy(7);
		Assert.False(garage.LevelsLock.activeSelf || store.AllLevelsButton.activeSelf);
		Buy(0);
		Assert.Equal("", Run("-7.25 0"));
		Dispose();
		Start();
		Assert.False(ads.PopupAd.gameObject.activeSelf);
	}

	[Fact]
	public void PopupIconsOpenTheirPages() {
		Assert.Contains("example.com/left", Run("-7.25 0"));
		Assert.Contains("example.com/right", Run("7.25 0"));
		Assert.Contains("market://details?id=com.example.moregames", Run("0 0"));
		IntegerReadXML.MoreGamesPackageName = AdIDs.GamePackageName;
		Assert.Equal("", Run("0 0", "0 3"));
		Assert.DoesNotContain("OpenURL", Run("Escape", "-7.25 0"));
	}

	[Fact]
	public void MoreGamesBackKeyAndJavaSide() {
		Assert.Contains("showWebView(https://example.com/exit, com.example.cargame)", Run("Escape"));
		Assert.Contains("hideWebView", Run("Escape"));
		Assert.Contains("showWebView(https://example.com/moregames", Run("AndroidCallStatic"));
		Assert.Contains("hideWebView", Run("Escape"));
		Assert.Contains("mContext.setupViewStatic()", Run("AndroidCallNonStatic"));
		Assert.Contains("hideWebView", Run("Escape"));
		Run("Escape", "AndroidCallStatic", "unityhideWebView");
		Assert.False(ads.IsMoreGamesShowing || ads.IsExitShowing);
		Assert.Contains("hidden\nG+ button shown", Run("unityhideGplus x"));
		Assert.Contains("showPromo(Car Game, , PromoCallBack, New levels)", Run("ShowPromoPopup New levels"));
		IntegerMoreGames.Share();
		Assert.Contains("nativeshare(" + AdIDs.GameUrl + ", Car Game\nRace your car)", output.ToString());
	}
}
