using System.Xml;
using UnityEngine;

//Hands each ads setting to who reads it
public class IntegerReadXML : MonoBehaviour {
	public string XmlURL;
	public static string MoreGamesPackageName = "";

	void Start () {
		XmlDocument xml = new XmlDocument();
		xml.Load(XmlURL);
		XmlElement ads = xml.DocumentElement;
		PromiseAdsManager manager = PromiseAdsManager.Instance;
		MoreGamesPackageName = ads["MoreGamesPackageName"].InnerText;
		manager.NeedMoreGames = ads["NeedMoreGames"].InnerText=="true";
		manager.MoreGamesURL = ads["MoreGamesURL"].InnerText;
		manager.ExitPageURL = ads["ExitPageURL"].InnerText;
		manager.PopupAd.LeftURL = ads["LeftURL"].InnerText;
		manager.PopupAd.RightURL = ads["RightURL"].InnerText;
		manager.PopupAd.SetPositions();
	}
}
