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
