//The game's settings (placeholders)
public class AdIDs {
	public static string GamePackageName = "com.example.cargame";
	public static string GameUrl = "https://example.com/cargame";
	public static string GameName = "Car Game";
	public static string Description = "Race your car";
}
