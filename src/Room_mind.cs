/*
 * Keeps room, loot, monster, door, chest, trap and hunting-monster tables in static fields, and
 * updates them each frame from flags on mind. During a hunting quest it frees the slot of a
 * reported dead monster. When a quest starts with a new quest or player, it resets every table.
 */
using System;

[System.Serializable]
public class Room_mind : UnityEngine.MonoBehaviour {
	[System.NonSerialized]
	public static int monsterCount;
	[System.NonSerialized]
	public static bool[,] room_info = new bool[21,16];
	[System.NonSerialized]
	public static bool[,] room_loot = new bool[21,21];
	[System.NonSerialized]
	public static bool[,] room_monster = new bool[21,21];
	[System.NonSerialized]
	public static float[,] room_monster_respawn = new float[21,21];
	[System.NonSerialized]
	public static bool[,] doors = new bool[21,11];
	[System.NonSerialized]
	public static bool[,] chests = new bool[21,11];
	[System.NonSerialized]
	public static int[] hunting_monster = new int[20];
	[System.NonSerialized]
	public static bool[] hunting_monster_alive = new bool[20];
	[System.NonSerialized]
	public static bool[,] traps = new bool[21,11];

	public virtual void Start () {
	}

	public virtual void Update () {
		if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4") {
			// monsterNumberIsDead is 1-based and 0 means nothing pending; only values within
			// 1..20 pass, matching the 20-entry arrays (e.g. 3 clears index
			// 2).
			if (mind.monsterNumberIsDead > 0 && mind.monsterNumberIsDead <= hunting_monster.Length) {
				hunting_monster[mind.monsterNumberIsDead - 1] = 0;
				hunting_monster_alive[mind.monsterNumberIsDead - 1] = false;
				monsterCount -= 1;
				// Zeroing the number counts each death once; otherwise monsterCount would drop
				// again every frame.
				mind.monsterNumberIsDead = 0;
			}
		}
		if (mind.questStart) {
			// Tables are kept when the same quest and player reload; questStart is cleared on both
			// paths.
			if (mind.playerActiveQuest != mind.playerLastQuest || mind.lastLoadedPlayerNumber != mind.playerNumber) {
				monsterCount = 0;
				for (var a = 0; a < 21; a++) {
					// Index 0 of this dimension is never reset, here and in room_info below.
					for (var i = 1; i < 11; i++) {
						doors[a, i] = false;
						chests[a, i] = true;
						traps[a, i] = true;
					}
					for (var x = 1; x < 16; x++) {
						room_info[a, x] = true;
					}
					for (var y = 0; y < 21; y++) {
						room_loot[a, y] = true;
						room_monster[a, y] = true;
						room_monster_respawn[a, y] = 0;
					}
				}
				for (var z = 0; z < 20; z++) {
					hunting_monster[z] = 0;
					hunting_monster_alive[z] = false;
				}
				mind.questStart = false;
				return;
			}
			mind.questStart = false;
		}
	}

	public virtual void Main () {
	}
}
