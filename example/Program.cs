// Plays the Unity host: builds the scene, starts it, runs a frame per input line.
using System;
using UnityEngine;

public class Program {
	static GameObject ads;
	static IntegerPopupAd popup;

	public static void Main(string[] args) {
		Build(args[0]);
		for(string line; (line = Console.ReadLine()) != null;){
			Frame(line);
		}
	}

	//The Unity scene, in place of the one before
	public static void Build(string xmlURL) {
		GameObject.All.Clear();
		ads = new GameObject();
		PromiseAdsManager manager = ads.AddComponent<PromiseAdsManager>();
		IntegerInApps inApps = ads.AddComponent<IntegerInApps>();
		inApps.allSkus = new[] { "noads", "gold20", "gold40", "gold60", "gold80", "gold150", "allcars", "alllevels" };
		ads.AddComponent<IntegerReadXML>().XmlURL = xmlURL;
		manager.PopupAd = popup = new GameObject().AddComponent<IntegerPopupAd>();
		popup.PopupCamera = new GameObject().AddComponent<Camera>();
		foreach(GameObject icon in new[] { popup.LeftIcon = new GameObject(), popup.RightIcon = new GameObject(), popup.MoreGames = new GameObject() }){
			icon.AddComponent<Collider>();
		}
		GarageUIController garage = new GameObject().AddComponent<GarageUIController>();
		garage.CarLocks = Array.ConvertAll(new int[5], car => new GameObject());
		garage.LevelsLock = new GameObject();
		StoreUIController store = new GameObject { tag = "Store" }.AddComponent<StoreUIController>();
		store.AllCarsButton = new GameObject();
		store.AllLevelsButton = new GameObject();
		ads.SendMessage("Start");
	}

	//"x y" touches there, "Escape" presses back, "Message [text]" is sent to the ads object
	public static void Frame(string line) {
		string[] words = line.Split(' ', 2);
		float x = 0, y = 0;
		bool touch = words.Length==2 && float.TryParse(words[0], out x) & float.TryParse(words[1], out y);
		Input.touches = touch ? new[] { new Touch { position = new Vector2 { x = x, y = y } } } : new Touch[0];
		Input.keyDown = line=="Escape" ? KeyCode.Escape : KeyCode.None;
		if(!touch && line!="Escape"){
			ads.SendMessage(words[0], words.Length>1 ? words[1] : null);
		}
		ads.SendMessage("Update");
		popup.gameObject.SendMessage("Update");
	}
}
