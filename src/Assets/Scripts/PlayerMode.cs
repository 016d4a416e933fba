/*
 * Names the player states, from landing and running through the death states to game over.
 */
using UnityEngine;

[System.Serializable]
public enum PlayerMode
{
	Land,
	Run,
	Jump,
	Roll,
	Die_Trip,
	Die_Head,
	DeathFall,
	GAME_OVER
}
