/*
 * Holds a level's lock and star objects, which the menu output reads.
 */
using UnityEngine;

public class LevelEditor : MonoBehaviour
{
	public GameObject levelLock;
	public GameObject[] stars;
}
