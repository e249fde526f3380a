/*
 * Grants in-game rewards when a Google billing purchase succeeds. Start initializes billing with
 * the key and subscribes the success handler, which matches the product id against allSkus by
 * index. Gold packs add to the shared StaticVariables total and save it under TotalGold. Unlock
 * purchases write a saved string, reload it into StaticVariables, refresh the garage screen if one
 * exists and send After to the Store-tagged object.
 */
using UnityEngine;

public class IntegerInApps : MonoBehaviour {
	public string[] allSkus;
	public string key;
	private static IntegerInApps _instance;
    public static IntegerInApps Instance
    {
        get
        {
            // Finds the scene instance on first access and caches it; stays null while no such
            // component exists.
            if(_instance == null)
            {
                _instance = GameObject.FindObjectOfType<IntegerInApps>();
            }
            return _instance;
        }
    }
	
	void Start () {
		GoogleBilling.init(key);
		GoogleBilling.purchaseSucceededEvent += purchaseSucessEvent;
	}
	
	public void purchaseSucessEvent (GooglePurchase purchase) {
		Debug.Log("Purchased successfully");				
		
		// Each branch checks one allSkus index in order, so the inspector array must reach the
		// index being compared; an id matching no entry grants nothing.
		if(purchase.productId==allSkus[0]){
			PlayerPrefs.SetString("NoAds","true");
			PromiseAdsManager.Instance.RemoveAds();
		}else if(purchase.productId==allSkus[1]){
			// Example: a total of 100 becomes 120 and is saved at once, so the reward survives a
			// restart.
			StaticVariables.totalGameGold+=20;
			PlayerPrefs.SetInt("TotalGold",StaticVariables.totalGameGold);
		}else if(purchase.productId==allSkus[2]){
			StaticVariables.totalGameGold+=40;
			PlayerPrefs.SetInt("TotalGold",StaticVariables.totalGameGold);
		}else if(purchase.productId==allSkus[3]){
			StaticVariables.totalGameGold+=60;
			PlayerPrefs.SetInt("TotalGold",StaticVariables.totalGameGold);
		}else if(purchase.productId==allSkus[4]){
			StaticVariables.totalGameGold+=80;
			PlayerPrefs.SetInt("TotalGold",StaticVariables.totalGameGold);
		}else if(purchase.productId==allSkus[5]){
			StaticVariables.totalGameGold+=150;
			PlayerPrefs.SetInt("TotalGold",StaticVariables.totalGameGold);
		}else if(purchase.productId==allSkus[6]){
			PlayerPrefs.SetString("UnlockedCars","1_1_1_1_1_");
			// Reading the value back keeps the static copy identical to what was stored.
			StaticVariables.unlockedCarString=PlayerPrefs.GetString("UnlockedCars");
			if(GarageUIController._garageUi!=null){
				GarageUIController._garageUi.CheckUnlocks();
			}
			GameObject.FindGameObjectWithTag("Store").SendMessage("After");
		}else if(purchase.productId==allSkus[7]){
			PlayerPrefs.SetString("UnlockedAllLevels","true");
			StaticVariables.unlockedAllLevels=PlayerPrefs.GetString("UnlockedAllLevels");
			if(GarageUIController._garageUi!=null){
				GarageUIController._garageUi.CheckUnlocks();
			}
			GameObject.FindGameObjectWithTag("Store").SendMessage("After");
		}
	}
}
