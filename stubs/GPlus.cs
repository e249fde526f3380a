// Stand-in of the Google+ button plug-in, not the plug-in: no button, it prints shown / hidden.
public class GPlus {
	public static GPlus Instance = new GPlus();
	public void Show() => System.Console.WriteLine("G+ button shown");
	public void Hide() => System.Console.WriteLine("G+ button hidden");
}
