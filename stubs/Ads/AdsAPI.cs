// Stand-in for the game's ad service: asking for an ad only says so.
public class AdsAPI
{
	public static readonly AdsAPI Instance = new AdsAPI();

	public void MainMenuAD()
	{
		UnityEngine.Debug.Log("ad asked for");
	}
}
