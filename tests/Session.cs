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

	public GameObject Find(string path) { return Player.Find(path); }

	public T Get<T>(string path) { return Player.Find(path).GetComponent<T>(); }
}
