/*
 * Shared flags for mini-game and pause state, read across scripts.
 */
using UnityEngine;

public static class Global
{
	public static bool isInMiniGame = false;
	public static bool isInPause = false;

}
