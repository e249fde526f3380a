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
}
