using UnityEngine;

/// <summary>
/// Bridge to the Android plugin. The flags record which native web view is open so the back button
/// knows what to close.
/// </summary>
public class IntegerMoreGames : MonoBehaviour {

	[HideInInspector]
	public bool IsMoreGamesShowing;
	[HideInInspector]
	public bool IsExitShowing;
	[HideInInspector]
	public string MoreGamesURL;
	[HideInInspector]
	public string ExitPageURL;
	[HideInInspector]
	public string GameObjName;
	// Use this for initialization
	void Start () {
	}
	
	//Call this method from unity to use webview to show more games
	public void AndroidCallNonStatic()
	{
			using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
			{	
				using(AndroidJavaObject attach = call.GetStatic<AndroidJavaObject>("mContext"))
					attach.Call("setupViewStatic");
			}
			// This is set so the next Escape press closes the view instead of opening the exit
			// page.
			IsMoreGamesShowing = true;
	}
	
	//Call this method from unity to launch browser inside Java
	public void AndroidCallStatic()
	{
		using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
		{
			call.CallStatic("showWebView",MoreGamesURL,AdIDs.GamePackageName); 
		}
		IsMoreGamesShowing = true;
	}
	
    void OnGUI()
    {
    }

	//Call this method from unity to launch native share dialog
	public static void Share()
	{
		using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
		{
			call.CallStatic("nativeshare",AdIDs.GameUrl,AdIDs.GameName+"\n"+AdIDs.Description); 
		}
	}

	//Call this method from unity to show rate popup with rating
	public void ShowRatePopup()
	{
		Debug.Log("Showing Rate popup");
			using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
			{
				// Native code answers by object name, so GameObjName must name the object that
				// carries RateCallBack.
				call.CallStatic("showRatePopup",AdIDs.GameName,GameObjName,"RateCallBack"); 
			}
	}
	
	//Call this method from unity to show promo popup
	public void ShowPromoPopup(string Description)
	{
		Debug.Log("Showing Rate popup");
			using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
			{
				call.CallStatic("showPromo",AdIDs.GameName,GameObjName,"PromoCallBack",Description);
			}
	}
	//Call this method from unity to show toast message
	public void ShowToast(string message){
		Debug.Log("Showing Rate popup");
			using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
			{
				call.CallStatic("showToastMessage",message);
			}
	}

	//Native Message receiving functions
	private void unityhideWebView(string str)
	{
		print("---unityhidewebview---");
		IsMoreGamesShowing = false;
		IsExitShowing = false;
	}
	
	private void  unityhideGplus(string str)
	{
		print("---unity hide gplus---");
		// Invoke uses method names, so renaming HideGplus or ShowGplus silently stops them. The
		// hide runs at 2 s and the show at 2.5 s.
		Invoke("HideGplus",2);
		Invoke("ShowGplus",2.5f);
	}
	
	//Call this method from unity to show Gplus
	public void ShowGplus() {
		GPlus.Instance.Show();
	}
	
	//Call this method from unity to hide Gplus
	public void HideGplus() {
		GPlus.Instance.Hide();
	}

	
	//Handle back button on Android (Escape key in Unity) and show or hide the exit page
	void Update () {
		// Escape closes the more-games view first, then the exit page, and otherwise opens the
		// exit page. A second press closes it again.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			print("---pluginTest backSPace pressed");
			using (AndroidJavaClass call = new AndroidJavaClass("com.bribevia.moregames.webViewClass")) 
			{
				if(IsMoreGamesShowing){
					call.CallStatic("hideWebView"); 
					IsMoreGamesShowing = false;
				}else if(IsExitShowing){
					Debug.Log ("Is Showing already.. hiding now");
					call.CallStatic("hideWebView"); 
					IsExitShowing = false;
				}else{
					Debug.Log ("Is hide already.. showing now");
					call.CallStatic("showWebView",ExitPageURL,AdIDs.GamePackageName); 
					IsExitShowing = true;
				}
			}
    }
	}
}
