/*
 * Drives Program.Main with scripted moves and checks the printed console text, starting each run
 * from cleared PlayerPrefs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	static string Run(params string[] moves)
	{
		// The stub's prefs live in a static dictionary, so earlier tests would otherwise leak
		// saves into this one.
		PlayerPrefs.DeleteAll();
		StringWriter output = new();
		Console.SetOut(output);
		Program.Main(moves);
		return output.ToString();
	}

	[Fact]
	public void FirstStartOpensOnlyLevelOne()
	{
		string output = Run("menu:1");
		Assert.Contains("Level1 open, stars 0", output);
		Assert.Single(output.Split('\n'), line => line.Contains("open"));
	}

	[Fact]
	public void CompletionKeepsBestStarsAndOpensNextLevel()
	{
		string output = Run("menu:1", "win:1:2", "win:1:3", "win:1:1", "menu:2", "win:2:1", "win:3:1", "win:4:1", "win:5:1", "win:6:1", "win:7:1", "win:8:1", "win:9:1", "menu:10", "win:10:2", "menu:11");
		// Level1 won with 2, 3, then 1 stars reports next level 2 only the first time and keeps 3
		// stars.
		Assert.Contains("next level 2\nnext level 1\nnext level 1\nLevel1 open, stars 3\nLevel2 open, stars 0\nLevel3 locked", output);
		Assert.Contains("Level10 open, stars 0", output);
		Assert.Contains("Level9 open, stars 1\nLevel10 open, stars 2", output);
	}

	[Fact]
	public void WallBreaksOnlyAboveTwelve()
	{
		// A force of exactly 12 leaves the wall standing; 12.5 breaks it, and the debris copies
		// the wall's position and scale.
		Assert.Equal("wall stands\nwall broken, debris at (4, 0, 2) scale (2, 3, 1)\n", Run("hit:12", "hit:12.5"));
	}

	[Fact]
	public void SoundPlaysOnlyWhileOn()
	{
		string output = Run("bgloopPlay", "EngineSound", "sound:ON", "bgloopPlay", "EngineSound", "GameOverSound", "bgloopStop");
		Assert.Equal("playing:\nplaying:\nplaying: bgLoop\nplaying: engineSound bgLoop\nplaying: crackSound crowdSound hitSound bgLoop\nplaying: crackSound crowdSound hitSound\n", output);
	}
}
