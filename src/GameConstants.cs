/*
 * Static fields shared across scenes for the whole run; soomlaInit keeps the store from being
 * initialized twice.
 */
using UnityEngine;

public static class GameConstants {

	public static bool animalPicked;
	public static bool soomlaInit;
	public static int enviormentNo =1;
}
