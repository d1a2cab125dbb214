/*
 * Saves each level's progress in PlayerPrefs as a JSON DataStore under keys "Lvl1", "Lvl2" and so
 * on, and shows that progress on the level-select buttons. If the "LevelCompleted" key is missing,
 * OnStart seeds records for levels 1 to 10. Only OnLevelComplete writes that key. The static ds
 * and data fields hold the last record handled.
 */
using JsonFx.Json;
using UnityEngine;

//SaveAndLoadData
public class DataManager
{
	public static DataStore ds;
	public static string data;
	public static void OnStart(int currentLevel)
	{
		if (PlayerPrefs.HasKey("LevelCompleted"))
		{
			int j = 1;
			for (; j <= currentLevel - 1; j++)
			{
				string s = PlayerPrefs.GetString("Lvl" + j);
				ds = JsonReader.Deserialize<DataStore>(s);
				UIManager.instance.Levels[j - 1].GetComponent<LevelEditor>().levelLock.SetActive(false);
				for (int i = 0; i < ds.star; i++)
				{
					UIManager.instance.Levels[j - 1].GetComponent<LevelEditor>().stars[i].SetActive(true);
				}
			}
			// j equals currentLevel here, so this unlocks the button at index currentLevel-1. For
			// example, 4 unlocks and stars levels 1 to 3, then unlocks index 3.
			if (currentLevel <= 10)
			{
				UIManager.instance.Levels[j - 1].GetComponent<LevelEditor>().levelLock.SetActive(false);
			}
		}
		else
		{
			ds = new DataStore(1, false, false, 0);
			data = JsonWriter.Serialize(ds);
			PlayerPrefs.SetString("Lvl1", data);
			UIManager.instance.Levels[0].GetComponent<LevelEditor>().levelLock.SetActive(false);
			for (int j = 2; j <= 10; j++)
			{
				ds = new DataStore(j, true, false, 0);
				data = JsonWriter.Serialize(ds);
				PlayerPrefs.SetString("Lvl" + j, data);

			}
		}
	}
	public static int OnLevelComplete(int currentLevel, string currentLevelName, int starsCollected)
	{
		// Keeps the text from the sixth character on, so a name like "Level3" gives "3" and the
		// key "Lvl3".
		string levelNumber = currentLevelName.Substring(5);
		currentLevelName = "Lvl" + levelNumber;
		string fetchedData = PlayerPrefs.GetString(currentLevelName);
		ds = JsonReader.Deserialize<DataStore>(fetchedData);
		// A first completion stores the stars and writes an open record for the next level, and
		// the method then returns currentLevel+1. Otherwise the returned value is unchanged.
		if (ds.isLevelCompleted == false)
		{
			PlayerPrefs.SetInt("LevelCompleted", currentLevel);
			ds = new DataStore(currentLevel, false, true, starsCollected);
			data = JsonWriter.Serialize(ds);
			PlayerPrefs.SetString("Lvl" + currentLevel, data);
			currentLevel += 1;
			ds = new DataStore(currentLevel, false, false, 0);
			data = JsonWriter.Serialize(ds);
			PlayerPrefs.SetString("Lvl" + currentLevel, data);
		}
		else if (ds.star < starsCollected)
		{
			// On a replay, the record is rewritten only when the new star count beats the stored
			// one.
			ds = new DataStore(int.Parse(levelNumber), false, true, starsCollected);
			data = JsonWriter.Serialize(ds);
			PlayerPrefs.SetString("Lvl" + int.Parse(levelNumber), data);
		}

		PlayerPrefs.Save();
		return currentLevel;

	}

}
