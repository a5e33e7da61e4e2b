using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and empty prefs, and lays out its screen with the host's commands.
public abstract class Game : IDisposable
{
	// A level (scene "7") as its scripts need it: car 3 of two, the camera, banner, pause button and panels.
	protected const string Level = "call Application.LoadLevel 7; new Camera MainCamera; add Camera CamSmoothFollow; new Banner banner; add Banner BannerScript;"
		+ "new PauseBtn pauseButton; add PauseBtn Image; add PauseBtn PauseButton; new PausePanel; set PauseBtn.PauseButton.buttons PausePanel; new Lose lose; new Win win;"
		+ "new Cars; add Cars InGameCarChooser; new Car0 - Cars; new CoM - Car0; new Car3 - Cars; new CoM - Car3; add Car3 CarControl; add Car3 CarAccident; add Car3 Rigidbody";

	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		GameServicesInitialize.loadMe = true;
		GooglePlayManager.instance.unlocked.Clear();
		GoogleMobileAd.interstitialLoaded = false;
		GoogleMobileAd.getBanners().Clear();
		levelPass.onYes = levelPass.arkaYes = false;
		Console.SetOut(output);
	}

	public void Dispose() { Console.SetOut(console); }

	// Runs host commands, split at ";", and returns what they printed.
	protected string Run(string commands)
	{
		int from = output.GetStringBuilder().Length;
		Host host = new Host();
		foreach (string line in commands.Split(';')) host.Run(line);
		return output.ToString().Substring(from);
	}

	protected static GameObject Find(string name) { return Engine.objects.Last(go => go.name == name); }
	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static int Count(string text, string part) { return text.Split(part).Length - 1; }
}
