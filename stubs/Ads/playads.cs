// Stand-in for the AdMob plug-in's Java class com.example.googleplayplugin.playads, which AdmobInterstitial drives
// through AndroidJavaObject: an interstitial is loaded for an id, shown once (a log line), and then it is gone.
namespace com.example.googleplayplugin
{
	public class playads
	{
		string loaded;

		public void playintads(string id)
		{
			loaded = id;
		}

		public bool isInterstitialLoaded()
		{
			return loaded != null;
		}

		public void displayInterstitial()
		{
			UnityEngine.Debug.Log("interstitial " + loaded + " shown");
			loaded = null;
		}
	}
}
