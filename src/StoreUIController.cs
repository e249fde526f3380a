using UnityEngine;

//The store, on the object tagged Store
public class StoreUIController : MonoBehaviour {
	public GameObject AllCarsButton;
	public GameObject AllLevelsButton;

	//Hide the buy buttons of what is owned now
	void After () {
		AllCarsButton.SetActive(StaticVariables.unlockedCarString.Contains("0"));
		AllLevelsButton.SetActive(StaticVariables.unlockedAllLevels!="true");
	}
}
