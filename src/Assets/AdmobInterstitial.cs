/*
 * Loads an interstitial ad through an Android Java plugin object when the component awakes. It
 * then polls each frame and shows the ad the first time the plugin reports it loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial : MonoBehaviour
{

	[NonSerialized]
	static AdmobInterstitial s_Controller;
	static   AndroidJavaObject jo;
	static int iTime;
	[NonSerialized]
	public static string InterUnit_Id;
	public bool canDisplayAd=true;
	public string interstitialId;
	
	

	public virtual void Awake()
{
		InterUnit_Id=this.interstitialId;

s_Controller = this;
		
		
		
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads",InterUnit_Id);
	}

	public virtual void Update(){
		if (jo.Call<bool>("isInterstitialLoaded")&& canDisplayAd)
			{
				// Cleared before display, so later frames never show the ad again while the plugin
				// still reports it loaded.
				canDisplayAd=false;
			jo.Call("displayInterstitial");


			}
	}



}
