using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the program does, on a desktop with time running, and reads what the game logs.
public abstract class Play
{
	protected StringWriter log = new StringWriter();

	protected Play()
	{
		// Each test gets its own log; with parallel runs off, the tests share the static state
		// this constructor resets.
		Console.SetOut(log);
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.WindowsPlayer;
		// Static, so it would otherwise carry over from the previous test.
		menubtns.shootdeactive = true;
		Program.Setup();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return (T)Program.Get(name).GetComponent(typeof(T));
	}

	protected static bool Shown(string name)
	{
		return Program.Get(name).activeInHierarchy;
	}

	// A full-power shot, what happens on the table, then the balls rest and the turn's second runs out.
	protected static void Shoot(params string[] events)
	{
		// Twenty-five held frames reach full power.
		Do("send menubtns BallShootDown", "frames 25", "send menubtns BallShootUp");
		Do(events);
		// 52 frames are just over one second.
		Do("rest", "frames 52");
	}
}
