using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide scene, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start of the player with preferences in memory, its answers and log kept for the test.</summary>
class Session
{
	public readonly StringWriter Output = new StringWriter();
	public readonly StringWriter Log = new StringWriter();
	public readonly Player Player;

	public Session(RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
	{
		Player = new Player(Output, Log, null, platform);
	}

	public Session Load(string scene)
	{
		Assert.True(Player.Load(scene));
		return this;
	}

	/// <summary>Runs the commands and gives what the player answered to them.</summary>
	public string Run(params string[] commands)
	{
		Output.GetStringBuilder().Clear();
		Player.Run(commands);
		return Output.ToString();
	}

	/// <summary>Loads a level and taps its mission box away, as a player starting it does.</summary>
	public Session Play(string scene)
	{
		Load(scene);
		Run("wait 0.1", "click \"Canvas/Mission Box\"", "click \"Canvas/Mission Box\"", "wait 0.1");
		return this;
	}

	public game_script Game { get { return Get<game_script>("Main Camera"); } }

	/// <summary>Presses Switch until the named vehicle is selected.</summary>
	public Session SwitchTo(string vehicle)
	{
		for (int i = 0; i < Game.vehicles.Length && Game.vehicles[Game.vehicleindex].name != vehicle; i++)
			Run("click \"Canvas/Control button/Switch\"");
		Assert.Equal(vehicle, Game.vehicles[Game.vehicleindex].name);
		Run("wait 0.1");
		return this;
	}

	public GameObject Find(string path) { return Player.Find(path); }

	public T Get<T>(string path) { return Player.Find(path).GetComponent<T>(); }
}
