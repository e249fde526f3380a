/*
 * Runs a popup of three tappable icons seen through PopupCamera. Update raycasts the first touch
 * into the scene and opens the URL tied to the icon it hits. SetPositions applies any supplied
 * textures and mirrors the left and right icons to the screen edges. Taps are ignored while the
 * ads manager reports the more-games or exit page showing.
 */
using UnityEngine;

public class IntegerPopupAd : MonoBehaviour {
	public Camera PopupCamera;
	public GameObject LeftIcon;
	public GameObject RightIcon;
	public GameObject MoreGames;
	[HideInInspector]
	public string LeftURL;
	[HideInInspector]
	public string RightURL;
	[HideInInspector]
	public string PublisherName;
	[HideInInspector]
	public Texture2D LeftIconTexture;
	[HideInInspector]
	public Texture2D RightIconTexture;
	[HideInInspector]
	public Texture2D MoreGamesIconTexture;
	[HideInInspector]
	public float offSet = 0.25f;
	Ray ray;
	RaycastHit hit;
	Vector3 touchPosition;
	float height;
	float width;
	string moreGamesURL="market://details?id={0}";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PromiseAdsManager.Instance.IsMoreGamesShowing || PromiseAdsManager.Instance.IsExitShowing){
			return;
		}
		if(Input.touchCount>0){
			touchPosition = Input.GetTouch(0).position;
			ray = PopupCamera.ScreenPointToRay(touchPosition);
			if(Physics.Raycast(ray,out hit)){
				// The hit only counts on the frame GetMouseButtonDown reports a press.
				if(Input.GetMouseButtonDown(0)){
					if(hit.collider.gameObject==LeftIcon){
						Application.OpenURL(LeftURL);
					}else if(hit.collider.gameObject==RightIcon){
						Application.OpenURL(RightURL);
					}else if(hit.collider.gameObject==MoreGames && PromiseAdsManager.Instance.NeedMoreGames){
						
						// Opens a store listing only for a configured package name longer than
						// three characters that differs from this game's own.
						if(IntegerReadXML.MoreGamesPackageName.Length>3 &&IntegerReadXML.MoreGamesPackageName!=AdIDs.GamePackageName){
							string url = "market://details?id="+IntegerReadXML.MoreGamesPackageName;
							Application.OpenURL(url);
						}
					}else{
						
					}
				}
			}
		}
	}
	
	//Set textues appropriately for popup
	public void  SetPositions() {
		// Orthographic size is half the view height, so size 5 at aspect 1.5 gives a visible area
		// of 10 by 15 world units.
		height = PopupCamera.orthographicSize * 2;
		width = PopupCamera.aspect * height;
		if(LeftIconTexture!=null){
			LeftIcon.renderer.material.mainTexture = LeftIconTexture;
		}
		if(RightIconTexture!=null){
			RightIcon.renderer.material.mainTexture = RightIconTexture;
		}
		if(MoreGamesIconTexture!=null){
			MoreGames.renderer.material.mainTexture = MoreGamesIconTexture;
		}
		
		Vector3 newPosition = LeftIcon.transform.position;
	
		// With width 15, scale 2 and offSet 0.25, x = 7.5 - 1 - 0.25 = 6.25, leaving the icon's
		// edge offSet inside the right border.
		newPosition.x = (width / 2) - ((LeftIcon.transform.localScale.x / 2)) - offSet;

		RightIcon.transform.position = newPosition;
		
		// Negating x mirrors the position to the left edge, so both icons keep the left icon's
		// original y and z.
		newPosition.x = newPosition.x * -1;
		LeftIcon.transform.position = newPosition;
	}
}
