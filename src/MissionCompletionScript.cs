/*
 * Decides each frame whether the current mission is won. Update reads the mission number stored
 * under the PlayerPrefs key "currentmission" and tests only that mission's block. When every
 * character assigned in the inspector for that mission reports dead, it raises the shared static
 * flags General.complete and General.damageOff. Missions 4 and 11 also require Mission4.explode to
 * be false. The flags are only ever set to true here and never cleared, and a mission number
 * outside 1 to 30 matches no block. The number of characters each mission tests matches the
 * numberOfTargets that Raycasting assigns for that mission, so the two must be changed together.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds one slot per character that must die: a single field for one-target missions, and Char1 to
/// CharN for the others, up to five for mission 30.
/// </summary>
public class MissionCompletionScript : MonoBehaviour {
	/// <summary>
	/// Only the fields of the running mission are read, so slots for other missions may stay
	/// unassigned; an empty slot for the current mission would throw a NullReferenceException once
	/// its check is reached.
	/// </summary>
	public CharacterGenericHandler mission1Char;
	public CharacterGenericHandler mission2Char;
	public CharacterGenericHandler mission3Char1;
	public CharacterGenericHandler mission3Char2;
	public CharacterGenericHandler mission3Char3;
	public CharacterGenericHandler mission4Char;
	public CharacterGenericHandler mission5Char;
	public CharacterGenericHandler mission6Char1;
	public CharacterGenericHandler mission6Char2;
	public CharacterGenericHandler mission6Char3;
	public CharacterGenericHandler mission7Char1;
	public CharacterGenericHandler mission7Char2;
	public CharacterGenericHandler mission8Char1;
	public CharacterGenericHandler mission8Char2;
	public CharacterGenericHandler mission8Char3;
	public CharacterGenericHandler mission9Char;
	public CharacterGenericHandler mission10Char1;
	public CharacterGenericHandler mission10Char2;
	public CharacterGenericHandler mission10Char3;
	public CharacterGenericHandler mission11Char;
	public CharacterGenericHandler mission12Char1;
	public CharacterGenericHandler mission12Char2;
	public CharacterGenericHandler mission13Char1;
	public CharacterGenericHandler mission13Char2;
	public CharacterGenericHandler mission13Char3;
	public CharacterGenericHandler mission14Char1;
	public CharacterGenericHandler mission14Char2;
	public CharacterGenericHandler mission15Char1;
	public CharacterGenericHandler mission15Char2;
	public CharacterGenericHandler mission16Char;
	public CharacterGenericHandler mission17Char;
	public CharacterGenericHandler mission18Char1;
	public CharacterGenericHandler mission18Char2;
	public CharacterGenericHandler mission19Char1;
	public CharacterGenericHandler mission19Char2;
	public CharacterGenericHandler mission20Char;
	public CharacterGenericHandler mission21Char1;
	public CharacterGenericHandler mission21Char2;
	public CharacterGenericHandler mission22Char1;
	public CharacterGenericHandler mission22Char2;
	public CharacterGenericHandler mission23Char1;
	public CharacterGenericHandler mission23Char2;
	public CharacterGenericHandler mission23Char3;
	public CharacterGenericHandler mission24Char;
	public CharacterGenericHandler mission25Char1;
	public CharacterGenericHandler mission25Char2;
	public CharacterGenericHandler mission26Char1;
	public CharacterGenericHandler mission26Char2;
	public CharacterGenericHandler mission27Char1;
	public CharacterGenericHandler mission27Char2;
	public CharacterGenericHandler mission28Char1;
	public CharacterGenericHandler mission28Char2;
	public CharacterGenericHandler mission28Char3;
	public CharacterGenericHandler mission29Char1;
	public CharacterGenericHandler mission29Char2;
	public CharacterGenericHandler mission29Char3;
	public CharacterGenericHandler mission30Char1;
	public CharacterGenericHandler mission30Char2;
	public CharacterGenericHandler mission30Char3;
	public CharacterGenericHandler mission30Char4;
	public CharacterGenericHandler mission30Char5;

	// Update is called once per frame
	void Update () {
		// Each block fetches the stored value again and is independent of the others; since the
		// value can equal only one number, at most one block matches per frame.
		if (PlayerPrefs.GetInt ("currentmission") == 1 ) {
			// One-target missions (1, 2, 5, 9, 16, 17, 20, 24) complete as soon as that
			// character's dead flag is true, and the flags are then set again on every later
			// frame.
			if (mission1Char.dead) {
				// Both flags are static, so other scripts can read them without holding a
				// reference to this component.
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 2 ) {
			if (mission2Char.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 3) {
			// With && the later characters are only read while the earlier ones are dead, so Char2
			// is checked only once Char1 is dead, and completion needs all three.
			if (mission3Char1.dead && mission3Char2.dead && mission3Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 4) {
			// Mission 4 is won only if its character is dead while Mission4.explode is still
			// false; while explode is true the kill alone does not complete it here.
			if (mission4Char.dead && Mission4.explode == false) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 5) {
			if (mission5Char.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 6) {
			if (mission6Char1.dead && mission6Char2.dead && mission6Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 7) {
			if (mission7Char1.dead && mission7Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 8) {
			if (mission8Char1.dead && mission8Char2.dead && mission8Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 9) {
			if (mission9Char.dead ) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 10) {
			if (mission10Char1.dead && mission10Char2.dead && mission10Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 11) {
			// Mission 11 uses the same Mission4.explode condition as mission 4.
			if (mission11Char.dead && Mission4.explode == false) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 12) {
			if (mission12Char1.dead && mission12Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		// The three-target missions 3, 6, 8, 10, 13, 23, 28 and 29 all follow this all-dead
		// pattern.
		if (PlayerPrefs.GetInt ("currentmission") == 13) {
			if (mission13Char1.dead && mission13Char2.dead && mission13Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 14) {
			if (mission14Char1.dead && mission14Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 15) {
			if (mission15Char1.dead && mission15Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 16) {
			if (mission16Char.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 17) {
			if (mission17Char.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 18) {
			if (mission18Char1.dead && mission18Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 19) {
			if (mission19Char1.dead && mission19Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 20) {
			if (mission20Char.dead ) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		// The two-target missions 7, 12, 14, 15, 18, 19, 21, 22, 25, 26 and 27 need both
		// characters dead.
		if (PlayerPrefs.GetInt ("currentmission") == 21) {
			if (mission21Char1.dead && mission21Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 22) {
			if (mission22Char1.dead && mission22Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 23) {
			if (mission23Char1.dead && mission23Char2.dead && mission23Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 24) {
			if (mission24Char.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 25) {
			if (mission25Char1.dead && mission25Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 26) {
			if (mission26Char1.dead && mission26Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 27) {
			if (mission27Char1.dead && mission27Char2.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 28) {
			if (mission28Char1.dead && mission28Char2.dead && mission28Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 29) {
			if (mission29Char1.dead && mission29Char2.dead && mission29Char3.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}
		if (PlayerPrefs.GetInt ("currentmission") == 30) {
			// This is the largest case: all five must be dead, matching numberOfTargets = 5 in
			// Raycasting, where kills on multi-target missions set the dead flag directly.
			if (mission30Char1.dead && mission30Char2.dead && mission30Char3.dead && mission30Char4.dead && mission30Char5.dead) {
				General.complete = true;
				General.damageOff = true;
			}
		}

	}
}
