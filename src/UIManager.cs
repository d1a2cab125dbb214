/*
 * Keeps the level objects and sets the static instance once Start runs.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager instance;
	public GameObject[] Levels;

	void Start()
	{
		instance = this;
	}
}
