// The levels, built in code as the scenes would hold them (scenes are not written): the objects that the scripts find
// by name or are linked to, with the components they use. Clips and textures are blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	// The objects of the level loaded last, hidden ones too.
	public static List<GameObject> made = new List<GameObject>();

	public static void Build(string level)
	{
		// Objects of the previous level are already destroyed by the load, so Hide and Link search
		// only this level's objects.
		made.Clear();
		if (level == "MainMenu")
			MainMenu();
		else if (level == "game")
			Game();
		else
			Credits();
		// Link runs last, since a field may name any object of the level.
		Link();
	}

	static void MainMenu()
	{
		Make("menucam", typeof(Camera), typeof(menu), typeof(AudioSource), typeof(Animation)).tag = "MainCamera";
		Make("white", typeof(Rigidbody));
		Make("MainMenuMusic", typeof(MainMenuMusic), typeof(AudioSource));
		Make("MenuSoundOnOff", typeof(MenuSoundOnOff), typeof(AudioSource));
		Make("soundOnBtn");
		Make("soundOffBtn");
		Make("Button_Click_Listener", typeof(Button_Click_Listener));
		Make("quitPanel");
		Make("creditsButton", typeof(creditsButton));
		((AdmobInterstitial)Make("AdmobInterstitial", typeof(AdmobInterstitial)).GetComponent(typeof(AdmobInterstitial))).interstitialId = "pool-interstitial";
		Hide("quitPanel");
	}

	static void Game()
	{
		GameObject cam = Make("Main Camera", typeof(Camera), typeof(MouseOrbit));
		cam.tag = "MainCamera";
		MouseOrbit orbit = (MouseOrbit)cam.GetComponent(typeof(MouseOrbit));
		orbit.enabled = false;
		foreach (string name in new string[] { "cue", "cuehelp" }) {
			Transform t = Make(name, typeof(Renderer)).transform;
			t.parent = cam.transform;
			t.localPosition = new Vector3(0, 0, 11.2f);
			t.localEulerAngles = new Vector3(0, 270, 0);
		}
		GameObject white = Make("white", typeof(whiteball), typeof(Rigidbody), typeof(AudioSource), typeof(LineRenderer), typeof(Collider));
		((whiteball)white.GetComponent(typeof(whiteball))).cam = cam.transform;
		orbit.target = white.transform;
		// StartGame racks the balls before they keep their start positions.
		((StartGame)Make("StartGame", typeof(StartGame)).GetComponent(typeof(StartGame))).cam = cam;
		for (int i = 1; i <= 15; i++) {
			// Tags: 1 to 7 ball_solid, 8 8ball, 9 to 15 ball_strip.
			Make(i.ToString(), typeof(otherBalls), typeof(Rigidbody), typeof(AudioSource), typeof(Collider)).tag = i < 8 ? "ball_solid" : i == 8 ? "8ball" : "ball_strip";
			Make(i + "_icon", typeof(GUITexture), typeof(Animation));
		}
		foreach (string name in new string[] { "abyss", "room", "table", "Cylinder", "borders" })
			Make(name, typeof(Collider));
		Make("camtop", typeof(Camera));
		Make("trigono", typeof(Animation));
		Make("whitereset", typeof(Renderer));
		Make("GameMusic", typeof(GameMusic), typeof(AudioSource));
		Make("Button_Click_Listener", typeof(Button_Click_Listener));
		Make("menubtns", typeof(menubtns));
		Make("shootBtn");
		Make("forceSlider", typeof(Slider));
		Make("GameOver", typeof(GameOver));
		Make("Music", typeof(Music));
		Make("ResultSoundPlayer", typeof(ResultSoundPlayer), typeof(AudioSource));
		Make("onpause_guiwindow");
		Make("gameover_guiwindow");
		foreach (string name in new string[] { "player1", "player2", "solid", "strip", "ball8", "ballinhand", "foultexture", "player1win", "player2win", "guibar", "cueballposition", "level_guitexture" })
			Make(name, typeof(GUITexture));
		((GUITexture)GameObject.Find("level_guitexture").GetComponent(typeof(GUITexture))).pixelInset = new Rect(0, 0, 600, 480);
		Hide("onpause_guiwindow", "gameover_guiwindow", "player2", "ballinhand", "foultexture", "player1win", "player2win");
	}

	static void Credits()
	{
		Make("creditsMenu", typeof(creditsMenu));
		Make("MainMenuMusic", typeof(MainMenuMusic), typeof(AudioSource));
	}

	static GameObject Make(string name, params Type[] components)
	{
		GameObject o = new GameObject(name);
		foreach (Type type in components)
			o.AddComponent(type);
		made.Add(o);
		return o;
	}

	/// <summary>
	/// Each name must have been made in this level, or Find gives null and SetActive throws.
	/// </summary>
	static void Hide(params string[] names)
	{
		foreach (string name in names)
			made.Find(o => o.name == name).SetActive(false);
	}

	// Links each empty public field of the scripts as the scene would: a blank clip or texture, else the object
	// named after the field, else, for a field of a script's type, the object that holds that script.
	static void Link()
	{
		// Value-type fields are never null, so only unset references get linked.
		foreach (GameObject o in made)
			foreach (Component script in o.GetComponents(typeof(MonoBehaviour)))
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.GetValue(script) == null)
						field.SetValue(script, Linked(field.Name, field.FieldType));
	}

	static object Linked(string name, Type type)
	{
		if (type == typeof(AudioClip) || type == typeof(Texture2D)) {
			// The blank is named after the field, so a test can tell which clip was given.
			UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
			blank.name = name;
			return blank;
		}
		// By name first; failing that, and only for a script type, the first object holding that
		// script.
		GameObject o = made.Find(m => m.name == name) ?? made.Find(m => type.IsSubclassOf(typeof(MonoBehaviour)) && m.GetComponent(type) != null);
		// A GameObject field gets the object itself; any other type gets that object's component
		// of the type, or null if it has none.
		return o == null || type == typeof(GameObject) ? o : o.GetComponent(type);
	}
}
