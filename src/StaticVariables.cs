using UnityEngine;

public class StaticVariables {
	public static int totalGameGold = PlayerPrefs.GetInt("TotalGold");
	public static string unlockedCarString = PlayerPrefs.GetString("UnlockedCars","1_0_0_0_0_");
	public static string unlockedAllLevels = PlayerPrefs.GetString("UnlockedAllLevels");
}
