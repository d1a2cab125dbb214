/*
 * Builds a scene by hand (ten levels, each with a lock and three hidden stars; a SoundManger whose
 * AudioSource fields are filled by reflection; and a wall carrying a Hit). It sends Start to the
 * UI and sound objects, then treats each argument as a colon-separated move and prints its
 * outcome.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		GameObject ui = new("UIManager");
		UIManager uiManager = ui.AddComponent<UIManager>();
		uiManager.Levels = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			uiManager.Levels[i] = new("Level" + (i + 1));
			LevelEditor editor = uiManager.Levels[i].AddComponent<LevelEditor>();
			editor.levelLock = new("Lock");
			editor.stars = new GameObject[3];
			for (int s = 0; s < 3; s++)
			{
				editor.stars[s] = new("Star");
				editor.stars[s].SetActive(false);
			}
		}
		GameObject sound = new("SoundManger");
		SoundManger soundManger = sound.AddComponent<SoundManger>();
		// GetFields returns public fields only. Each matching field gets an AudioSource on its own
		// object named after the field, which is the name the playing list prints.
		FieldInfo[] sources = typeof(SoundManger).GetFields().Where(f => f.FieldType == typeof(AudioSource)).ToArray();
		foreach (FieldInfo source in sources)
		{
			source.SetValue(soundManger, new GameObject(source.Name).AddComponent<AudioSource>());
		}
		GameObject wall = new("Wall");
		wall.transform.position = new(4, 0, 2);
		wall.transform.localScale = new(2, 3, 1);
		wall.AddComponent<Hit>().DestroyedObject = new("Debris");
		ui.SendMessage("Start");
		sound.SendMessage("Start");

		foreach (string move in args)
		{
			string[] part = move.Split(':');
			if (part[0] == "menu")
			{
				DataManager.OnStart(int.Parse(part[1]));
				foreach (GameObject level in uiManager.Levels)
				{
					LevelEditor editor = level.GetComponent<LevelEditor>();
					Console.WriteLine(level.name + (editor.levelLock.activeSelf ? " locked" : " open") + ", stars " + editor.stars.Count(s => s.activeSelf));
				}
			}
			else if (part[0] == "win")
			{
				Console.WriteLine("next level " + DataManager.OnLevelComplete(int.Parse(part[1]), "Level" + part[1], int.Parse(part[2])));
			}
			else if (part[0] == "hit")
			{
				// The force lies on x alone, so its length equals the parsed number, for example
				// 12.5 for hit:12.5.
				wall.SendMessage("OnCollisionEnter", new Collision { impactForceSum = new(float.Parse(part[1]), 0, 0) });
				GameObject debris = GameObject.Find("Debris(Clone)");
				// The wall reads false once destroyed, and debris is only dereferenced in that
				// branch, so a null Find result while the wall stands is never touched.
				Console.WriteLine(wall ? "wall stands" : "wall broken, debris at " + debris.transform.position + " scale " + debris.transform.localScale);
			}
			else if (part[0] == "sound")
			{
				PlayerPrefs.SetString("SOUND", part[1]);
			}
			else
			{
				// The move must exactly name a public parameterless SoundManger method, otherwise
				// GetMethod gives null and Invoke throws.
				typeof(SoundManger).GetMethod(move).Invoke(SoundManger.instance, null);
				Console.WriteLine("playing:" + string.Concat(sources.Where(f => ((AudioSource)f.GetValue(soundManger)).isPlaying).Select(f => " " + f.Name)));
			}
		}
	}
}
