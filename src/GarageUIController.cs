using UnityEngine;

public class GarageUIController : MonoBehaviour {
	public static GarageUIController _garageUi;
	public GameObject[] CarLocks;
	public GameObject LevelsLock;

	void Awake () {
		_garageUi = this;
	}

	//Lock each car still locked ("1_0_..", a flag a car), and the levels unless all are unlocked
	public void CheckUnlocks () {
		string[] cars = StaticVariables.unlockedCarString.Split('_');
		for(int i=0;i<CarLocks.Length;i++){
			CarLocks[i].SetActive(i>=cars.Length || cars[i]!="1");
		}
		LevelsLock.SetActive(StaticVariables.unlockedAllLevels!="true");
	}
}
