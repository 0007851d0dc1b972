/*
 * Maps a mission number from 1 to 30 onto the text, highlight, lock and Start-button state of a
 * shared mission panel, with one switch case per mission inside a single method of a partial
 * class. Apart from selectedMission and missionScrollSet, the only input a case reads is, for
 * missions 2 to 30, one saved integer from PlayerPrefs; every other step is a plain assignment.
 * State carries over between calls through the panel widgets and the missionScrollSet flag. What
 * the panel shows after a call therefore depends on the last mission handled, while chutiyapa
 * depends on the first one handled with the flag false. selectedMission must hold the wanted
 * number before the call.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class RegionSelection : MonoBehaviour
{

	/// <summary>
	/// Fills the mission panel for the value already in selectedMission. It writes the name, story,
	/// objective, rewards, energy and weapon text, then brightens the chosen entry and dims the
	/// other twenty-nine. It may set chutiyapa once, guarded by missionScrollSet. Last it shows
	/// or hides that mission's lock and decides whether Start can be pressed. The method only
	/// writes UI state; it charges no energy and grants no reward.
	/// </summary>
	void MissionHandlerChapter1()
	{
        // selectedMission is read once here. Only 1 to 30 have cases and there is no default, so
        // 0, 31 or a negative number matches nothing and writes nothing. In that case the panel
        // keeps whatever the previous call left, including the interactable state of Start and any
        // lock object that was shown.
        switch (selectedMission)
		{
			// Mission 1 is the only case that reads no PlayerPrefs key and switches no lock
			// object. Start is enabled below with no condition, so mission 1 can always be started
			// whatever has been saved.
			case 1:
				// The five text writes replace the previous mission's values outright, so nothing
				// needs clearing first. A case that left out one of these writes would keep
				// showing the last mission's value in that field.
				missionName.text = "LAST CALL";
				missionDetails.text = "A Terrorist Is On The Phone Planning The Next Target, Eliminate Him...";
				// The color tag pair is markup. A label with rich text enabled draws the enclosed
				// words in orange and hides the tags; a label without rich text shows the tags as
				// typed.
				mainObjective.text = "Kill The <color=orange>Terrorist On Phone</color>";
				// Rewards and energy are written as strings. This method does no arithmetic with
				// them and only puts them on the panel. All thirty cases write the same 500, 50, 1
				// and Tier 2 text, so changing one mission's figures means editing only its own
				// case.
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// In this case Start is set before the highlighting, not at the end as in the
				// other cases. Every step is an independent assignment, so the position has no
				// effect, and nothing later in this case sets Start back to false.
				startMissionButton.interactable = true;
				// In Color32 each channel is a byte from 0 to 255, so 255 in all four channels is
				// full white at full opacity. The chosen entry is drawn untinted.
				mission1.color = new Color32(255, 255, 255, 255);
				// Grey 150 out of 255 per channel is about 59 percent brightness. Alpha stays at
				// 255, so dimmed entries are darker but still fully opaque rather than faded.
				mission2.color = new Color32(150, 150, 150, 255);
				// All other entries must be written here as well, because an earlier call may have
				// left a different mission white. Any entry missing from this list would keep that
				// old highlight next to the new one.
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				// This is the last of the twenty-nine grey writes for mission 1. The count of grey
				// writes has to grow with every entry added to the panel.
				mission30.color = new Color32(150, 150, 150, 255);
                // missionScrollSet is the only guard on the value written to chutiyapa. Nothing in
                // this method sets it back to false. So only the first selection handled while
                // missionScrollSet is false writes a value, and every later selection leaves
                // chutiyapa where it is, whichever mission is picked. Reordering the missions or
                // adding one means editing this value in each case by hand.
                if (!missionScrollSet)
                {
                    // Worked trace: if mission 1 is the first selection handled with the flag
                    // false, chutiyapa becomes 0 and the flag turns true. A later call for mission
                    // 30 then skips its own block, so chutiyapa stays at 0 instead of moving to 1.
                    chutiyapa.value = 0f;
                    // The flag is set in the same block as the value, so the write happens at most
                    // once for as long as the flag stays true.
                    missionScrollSet = true;
                }
                // C# does not allow one non-empty case to fall through into the next, so every
                // case needs its break. Mission 1 ends here without touching any lock object, so a
                // lock shown earlier for another mission stays visible after switching to mission
                // 1.
                break;
			// Cases 2 to 30 follow one shape. Each writes its text, highlights its entry, makes
			// the one-shot chutiyapa write, and ends with a PlayerPrefs check that sets both this
			// mission's lock and Start.
			case 2:
				// The text is written whatever the lock state, so a mission that is still locked
				// shows its full name, story and rewards.
				missionName.text = "BOILERS PART 1";
				missionDetails.text = "A Man Is On His Way To Break The Valve Of Boilers, Eliminate Him Before He Does It...";
				mainObjective.text = "Kill The Guy Messing With <color=orange>The Boilers</color>";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The chosen entry is written white first and the others grey afterwards, so the
				// selected number must not appear again in the grey list below. If it did, the
				// later grey write would win and no entry would look chosen.
				mission2.color = new Color32(255, 255, 255, 255);
				// The grey list comes in a slightly different order from case to case. Only which
				// entries it covers matters, since each write is independent of the others.
				mission1.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                // Mission 2's one-shot value is 0, the same as for missions 1 and 3. If any of
                // these three is the first selection handled, chutiyapa ends up with the same
                // value.
                if (!missionScrollSet)
                {
                    // This write happens before the lock check below, so a locked mission 2 that
                    // is selected first still sets chutiyapa and uses up the one-shot flag.
                    chutiyapa.value = 0f;
                    missionScrollSet = true;
                }
                // PlayerPrefs.GetInt returns 0 for a key that has never been saved, so on a fresh
                // install mission 2 reads as locked. Only the exact value 1 unlocks it; a saved 2
                // or -1 also takes the else branch.
                if (PlayerPrefs.GetInt("mission2") == 1)
				{
					// Lock visibility and Start are set together in both branches, so after this
					// case they always agree: the lock is hidden and Start can be pressed, or the
					// lock is shown and Start is disabled.
					lock2.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// With interactable false the button ignores clicks. A player who sees lock2
					// therefore cannot start mission 2 from this panel until the saved value
					// becomes 1.
					lock2.SetActive(true);
					startMissionButton.interactable = false;
				}
				// Only lock2 is changed in this case. The lock objects of other missions keep
				// whatever state earlier calls gave them.
				break;
			// The key is read again on every call, so a value saved to mission3 between two
			// selections shows up the next time mission 3 is chosen, with no other refresh needed.
			case 3:
				// missionName, missionDetails and mainObjective are all overwritten here, so after
				// any successful case the panel shows only the selected mission's story.
				missionName.text = "THREE ARMED MEN";
				missionDetails.text = "There Are Three Armed Men On The Road Terrorizing The NeighbourHood, Eliminate Them...";
				mainObjective.text = "Kill All Three Armed Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The highlight is not tied to the lock state. A locked mission 3 still turns
				// white when selected, so the player can see which entry the lock and disabled
				// Start refer to.
				mission3.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
                mission24.color = new Color32(150, 150, 150, 255);
                mission25.color = new Color32(150, 150, 150, 255);
                mission26.color = new Color32(150, 150, 150, 255);
                mission27.color = new Color32(150, 150, 150, 255);
                mission28.color = new Color32(150, 150, 150, 255);
                mission29.color = new Color32(150, 150, 150, 255);
                mission30.color = new Color32(150, 150, 150, 255);
                // Missions 1, 2 and 3 share the value 0. A first selection of any of them gives
                // the same result, and the flag is set either way.
                if (!missionScrollSet)
                {
                    // Written only on the first selection while missionScrollSet is false;
                    // mission 3 shares 0 with missions 1 and 2.
                    chutiyapa.value = 0f;
                    missionScrollSet = true;
                }
                // The key string has to match the case number exactly. A wrong key would read as 0
                // from GetInt and keep mission 3 locked without any error.
                if (PlayerPrefs.GetInt("mission3") == 1)
				{
					lock3.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// SetActive(true) on an object that is already active has no further effect,
					// so selecting a locked mission again does no harm.
					lock3.SetActive(true);
					startMissionButton.interactable = false;
				}
				// After this break the panel's state is complete. The method returns without any
				// shared cleanup step after the switch.
				break;
			// Selecting mission 4 twice in a row gives the same panel both times. The only change
			// made by the first call that a second call would not repeat is the one-shot flag.
			case 4:
				// Every case writes to the same missionName field, so this title replaces
				// whichever title was showing before.
				missionName.text = "BOILER BOMB";
				missionDetails.text = "A Man Is Trying To BlowUp the Boiler, Eliminate The Threat...";
				mainObjective.text = "Kill The Man";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// Mission 4's highlight is written before the grey list, which includes mission 1
				// this time because mission 1 is no longer the chosen entry.
				mission4.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.037 is the first nonzero value in the sequence, between mission 3's 0 and
                    // mission 5's 0.064. It is written only if missionScrollSet is still
                    // false.
                    chutiyapa.value = 0.037f;
                    // The flag is set even when mission 4 turns out to be locked below, because
                    // this block comes before the PlayerPrefs check and does not depend on it.
                    missionScrollSet = true;
                }
                // GetInt without a default argument gives 0 for a missing mission4 key, which
                // falls into the else branch, shows lock4 and disables Start.
                if (PlayerPrefs.GetInt("mission4") == 1)
				{
					lock4.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Showing lock4 does not hide or disable any other lock object, and the
					// earlier grey writes do not change lock visibility either.
					lock4.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 5 has the same structure as case 4. Only the text, the key name, the lock
			// object and the chutiyapa value differ between the two.
			case 5:
				missionName.text = "PICKPOCKET";
				missionDetails.text = "A PickPocket Stole Something From Civilians, He Is Running Away, Shoot Him Before He Escapes...";
				mainObjective.text = "Kill The Running PickPocket";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The chosen entry and the twenty-nine grey ones together cover all thirty
				// widgets, so any highlight left by an earlier selection is replaced.
				mission5.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.064 lies between mission 4's 0.037 and mission 6's 0.086; it is written
                    // only once while missionScrollSet is false.
                    chutiyapa.value = 0.064f;
                    // Worked trace: a first selection of mission 5 sets chutiyapa to 0.064 and the
                    // flag to true. A later selection of mission 10 then leaves chutiyapa at
                    // 0.064, not 0.247.
                    missionScrollSet = true;
                }
                // Only a saved 1 under mission5 makes the mission startable. Any other stored
                // integer, or no key at all, leads to the locked branch.
                if (PlayerPrefs.GetInt("mission5") == 1)
				{
					lock5.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// The lock object and the Start state are the only outputs that depend on
					// saved progress; the text and highlight above are the same for locked and
					// unlocked missions.
					lock5.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// This case and all later ones use the same check on their own missionN key, so
			// unlocking mission 6 does not unlock mission 7.
			case 6:
				// missionDetails is replaced whole, so a longer story from an earlier mission
				// leaves no trailing text behind.
				missionName.text = "ARMED PATROLLING";
				missionDetails.text = "Three Armed Men Are Patrolling The Streets, Kill All Of Them Before They Reach The Barrier...";
				mainObjective.text = "Kill All Three Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission6 is the chosen entry here. Its grey write is left out of the list below,
				// and every other number from 1 to 30 is covered.
				mission6.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                // The flag check is the same in every case. Whichever case runs first with the
                // flag false decides the value; mission 6 writes 0.086 only in that situation.
                if (!missionScrollSet)
                {
                    // 0.086 sits between mission 5's 0.064 and mission 7's 0.119. Across the cases
                    // the values rise with the mission number from 0 to 1.
                    chutiyapa.value = 0.086f;
                    missionScrollSet = true;
                }
                // The saved integer is read fresh from PlayerPrefs here; nothing in this method
                // keeps an earlier reading.
                if (PlayerPrefs.GetInt("mission6") == 1)
				{
					lock6.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Displaying lock6 and disabling Start happen in the same branch, so the panel
					// never shows a lock next to a usable Start button for this mission.
					lock6.SetActive(true);
					startMissionButton.interactable = false;
				}
				// Without this break the compiler would reject the switch, since a case with
				// statements may not fall through into the next.
				break;
			// Every case starts with the same set of text writes, so this one fully replaces
			// mission 6's name, story and objective.
			case 7:
				missionName.text = "ROOFTOPS";
				missionDetails.text = "There Are Snipers On The RoofTops, Eliminate Them Before They Hurt You...";
				mainObjective.text = "Shoot The Snipers";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// Mission 7 is highlighted even when it is still locked; the grey writes that
				// follow depend only on selectedMission.
				mission7.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.119 lies between 0.086 for mission 6 and 0.156 for mission 8. It is
                    // written only if no earlier call has already set the flag.
                    chutiyapa.value = 0.119f;
                    missionScrollSet = true;
                }
                // The key name is built from the literal text mission7; if missions are
                // renumbered, this string and lock7 both have to change along with the case label.
                if (PlayerPrefs.GetInt("mission7") == 1)
				{
					lock7.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start stays visible when disabled; the shown lock7 object is what marks the
					// mission as unavailable.
					lock7.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 8 changes only widgets that other cases also write, so the panel state after
			// this call does not depend on which mission was selected before, apart from chutiyapa
			// and the locks of other missions.
			case 8:
				// The title written here is the one the panel shows until another case from 1 to
				// 30 runs.
				missionName.text = "FACTORY";
				missionDetails.text = "Three Shooters Have Surrounded The Factory, Kill Them Before They Do Any Damage...";
				mainObjective.text = "Kill The Shooters Surounding The Factory";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The chosen entry is set to white here. Because this comes before the grey list,
				// leaving mission8 out of that list is what keeps it white.
				mission8.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: if the flag is false when mission 8 is selected, chutiyapa
                    // becomes 0.156. Every later selection, including missions 1 to 3 with their
                    // value 0, leaves it there.
                    chutiyapa.value = 0.156f;
                    missionScrollSet = true;
                }
                // Missions 2 to 30 follow the same rule, and this case is no exception: the
                // mission8 key must hold exactly 1 for lock8 to be hidden.
                if (PlayerPrefs.GetInt("mission8") == 1)
				{
					lock8.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// lock8 is shown only for mission 8. Locks for missions selected earlier are
					// not hidden here, so several lock objects can be active at once.
					lock8.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// The grey list in this case also starts at mission2 and puts mission1 later. The
			// order is irrelevant because each entry is written exactly once.
			case 9:
				// Each title in these cases is a literal string, so changing a mission's name
				// means editing its case directly.
				missionName.text = "SUSPICION";
				missionDetails.text = "A Rouge Agent Is Doing Something Weird Near The RoadBlocks, Eliminate Him...";
				mainObjective.text = "Kill The Rouge Agent";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White for mission 9 comes first, then the grey for the remaining twenty-nine
				// entries.
				mission9.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.196 comes after mission 8's 0.156 and before mission 10's 0.247. It
                    // applies only when mission 9 is the first selection handled while the flag is
                    // false.
                    chutiyapa.value = 0.196f;
                    missionScrollSet = true;
                }
                // A player who has saved 1 under mission9 sees lock9 hidden and can press Start;
                // with any other value the lock is shown and Start is disabled.
                if (PlayerPrefs.GetInt("mission9") == 1)
				{
					lock9.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// The else branch covers both a missing key and any saved value other than 1.
					lock9.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 10 begins the same sequence of writes as the other cases; no write depends on
			// the values of missionName or the other labels before the call.
			case 10:
				// Unlike the other titles, this one is written in mixed case, and the label shows
				// it exactly as written.
				missionName.text = "Chemical Containers";
				missionDetails.text = "Three Men Are Near The Chemical Containers Trying To Blow Them, Eliminate Them...";
				mainObjective.text = "Kill All Three Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission10 is white and is absent from the grey list that follows; mission1 to
				// mission9 and mission11 to mission30 are all written grey.
				mission10.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.247 follows mission 9's 0.196 and comes before mission 11's 0.289. Once
                    // the flag is true, selecting mission 10 does not move chutiyapa.
                    chutiyapa.value = 0.247f;
                    missionScrollSet = true;
                }
                // Because the check reads PlayerPrefs directly, code elsewhere that saves 1 under
                // mission10 unlocks it the next time this case runs.
                if (PlayerPrefs.GetInt("mission10") == 1)
				{
					lock10.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Disabling Start here matters because a previous call for an unlocked mission
					// may have left it enabled.
					lock10.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Mission 11's case is the same as mission 10's apart from its text, key, lock object
			// and chutiyapa value.
			case 11:
				missionName.text = "SUICIDE BOMBER";
				missionDetails.text = "Terrorists Have Planted A Bomb Near Containers And Trying To Blow It Now, Stop Them...";
				mainObjective.text = "Kill The Terrorist";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The highlight comes before the grey writes, which cover every other mission from
				// 1 to 30.
				mission11.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: starting with the flag false, selecting mission 11 sets
                    // chutiyapa to 0.289. Selecting mission 12 next skips its block and leaves
                    // chutiyapa at 0.289 instead of 0.337.
                    chutiyapa.value = 0.289f;
                    missionScrollSet = true;
                }
                // Any saved value except 1 under mission11, including none at all, keeps mission
                // 11 locked.
                if (PlayerPrefs.GetInt("mission11") == 1)
				{
					lock11.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Only lock11 is touched here; showing it does not change lock10 or lock12.
					lock11.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 12 shows the same fixed reward and energy text as the other cases; only the
			// mission-specific strings differ.
			case 12:
				missionName.text = "SNIPERS ON BOILERS";
				missionDetails.text = "There Are Two Snipers On Boilers, Eliminate Them Now...";
				mainObjective.text = "Kill The Snipers";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White first for mission 12, then twenty-nine grey writes. Their order can be
				// changed freely as long as mission12 is not among them.
				mission12.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.337 lies between 0.289 for mission 11 and 0.379 for mission 13. It takes
                    // effect only if the flag is still false.
                    chutiyapa.value = 0.337f;
                    missionScrollSet = true;
                }
                // This is the only place in case 12 where saved progress is read; everything
                // before it is the same for every player.
                if (PlayerPrefs.GetInt("mission12") == 1)
				{
					lock12.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start is disabled in the same branch that shows lock12, so the two cannot
					// get out of step for this mission.
					lock12.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Selecting mission 13 after any other mission replaces that mission's text, highlight
			// and Start state. Lock objects of other missions and chutiyapa are not reset.
			case 13:
				missionName.text = "HOSTAGE SITUATION";
				missionDetails.text = "Three Men Have Surrounded A Civilian, Kill Them Before They Kill Him...";
				mainObjective.text = "Kill The Men Carrying Guns";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The grey writes run after mission13's white write, so the white is kept only
				// because mission13 is missing from the grey list.
				mission13.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.379 comes after mission 12's 0.337 and before mission 14's 0.424. It is
                    // written once at most, and the flag below stops any later write.
                    chutiyapa.value = 0.379f;
                    missionScrollSet = true;
                }
                // GetInt returns 0 when mission13 has never been saved, which shows lock13 and
                // disables Start.
                if (PlayerPrefs.GetInt("mission13") == 1)
				{
					lock13.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Showing the lock does not change the highlight; mission 13 stays white even
					// while it is locked.
					lock13.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// The text writes in this case run whatever value PlayerPrefs holds, so a locked
			// mission 14 still shows its full description.
			case 14:
				missionName.text = "FACTORY SITUATION";
				missionDetails.text = "Two Armed Men Are Trying To Get Into The Factory, Stop Them...";
				mainObjective.text = "Shoot Two Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission14 is turned white here, and each of the other twenty-nine entries is
				// turned grey below.
				mission14.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: if mission 14 is the first selection handled with the flag
                    // false, chutiyapa becomes 0.424 and stays there through every later call that
                    // finds the flag true.
                    chutiyapa.value = 0.424f;
                    missionScrollSet = true;
                }
                // The mission14 key has to be exactly 1. A saved 0, or no key at all, gives the
                // locked result.
                if (PlayerPrefs.GetInt("mission14") == 1)
				{
					lock14.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// A previous unlocked selection may have left Start enabled; this line turns
					// it off again for a locked mission 14.
					lock14.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Mission 15's case repeats the pattern of mission 14; the grey list also covers
			// mission 14 now that it is no longer selected.
			case 15:
				missionName.text = "RUNNING SCARED";
				missionDetails.text = "Two Abductors Are Trying To Flee The City, Stop And Kill Them...";
				mainObjective.text = "Shoot Two Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White for mission 15 here; in later cases mission15 appears out of numeric order
				// in the grey list, which has no effect.
				mission15.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.466 lies between 0.424 for mission 14 and 0.511 for mission 16. Like every
                    // case, it writes only while the flag is false.
                    chutiyapa.value = 0.466f;
                    missionScrollSet = true;
                }
                // Each call reads the saved integer again, so unlocking mission 15 elsewhere shows
                // up the next time it is selected.
                if (PlayerPrefs.GetInt("mission15") == 1)
				{
					lock15.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// lock15 is shown only for this mission; locks shown for earlier selections
					// stay as they were.
					lock15.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 16 writes the same kinds of widgets as the others, so the panel looks the same
			// whether mission 16 is selected first or after several other missions, apart from
			// chutiyapa and other missions' locks.
			case 16:
				missionName.text = "PABLO";
				missionDetails.text = "Your Next Target Is Pablo, He is Wearing Green Shirt, Look For Him And Eliminate Him...";
				mainObjective.text = "Shoot Pablo In Green Shirt";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission16 is set to white before the grey list, which leaves it out and covers
				// every other entry.
				mission16.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.511 comes after mission 15's 0.466 and before mission 17's 0.556. Once any
                    // earlier case has set the flag, this value is not used.
                    chutiyapa.value = 0.511f;
                    missionScrollSet = true;
                }
                // Only a saved 1 under mission16 hides lock16 and enables Start; every other
                // stored value leads to the locked branch.
                if (PlayerPrefs.GetInt("mission16") == 1)
				{
					lock16.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// The locked branch writes the same two outputs as the unlocked branch, with
					// the opposite values, so nothing from an earlier call survives here.
					lock16.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// In case 17 the grey writes for missions 15 and 16 come in reverse order. Since each
			// write is independent, the result is unchanged.
			case 17:
				missionName.text = "SNIPER OUTPOST";
				missionDetails.text = "A Sniper Is Guarding An Outpost, Locate And Eliminate Him...";
				mainObjective.text = "Shoot The Sniper";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission17 is white here and does not appear among the grey writes that follow.
				mission17.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
                mission29.color = new Color32(150, 150, 150, 255);
                mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: with the flag false, selecting mission 17 writes 0.556. A
                    // later call for mission 1 leaves chutiyapa at 0.556 rather than 0.
                    chutiyapa.value = 0.556f;
                    missionScrollSet = true;
                }
                // A missing mission17 key reads as 0 and keeps the mission locked until 1 is saved
                // under that exact name.
                if (PlayerPrefs.GetInt("mission17") == 1)
				{
					lock17.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start is turned off here, and lock17 is shown, only when mission 17 is the
					// one selected.
					lock17.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Selecting mission 18 changes only the shared panel widgets, lock18 and, at most
			// once, chutiyapa.
			case 18:
				missionName.text = "OUTPOST SECURITY";
				missionDetails.text = "Two Guards Are Guarding The Outpost, Eliminate Them At Once...";
				mainObjective.text = "Shoot Two Guards";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The white write for mission 18 comes first; each of the twenty-nine grey writes
				// below covers one of the other entries.
				mission18.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.597 lies between 0.556 for mission 17 and 0.636 for mission 19. It is
                    // applied only if this is the first selection handled while the flag is false.
                    chutiyapa.value = 0.597f;
                    missionScrollSet = true;
                }
                // The mission18 key is read fresh here. Values saved in an earlier scene or
                // session count as long as PlayerPrefs still holds them.
                if (PlayerPrefs.GetInt("mission18") == 1)
				{
					lock18.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// With lock18 shown and Start disabled, a locked mission 18 can be viewed but
					// not launched from this panel.
					lock18.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 19 differs from case 18 only in its strings, key, lock object and chutiyapa
			// value.
			case 19:
				missionName.text = "DRUG DEAL";
				missionDetails.text = "A Drug Deal Is Happening In The City, Kill The Drug Lord And His Guard...";
				mainObjective.text = "Shoot Two Men";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission19 is highlighted here; mission18 is now in the grey list, so the
				// previous selection's highlight is cleared.
				mission19.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: if mission 19 is the first selection handled with the flag
                    // false, chutiyapa becomes 0.636 and the flag turns true, freezing that value
                    // for later calls.
                    chutiyapa.value = 0.636f;
                    missionScrollSet = true;
                }
                // Anything other than exactly 1 under mission19 keeps the mission locked.
                if (PlayerPrefs.GetInt("mission19") == 1)
				{
					lock19.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Only lock19 changes here; lock objects for missions 1 to 18 and 20 to 30
					// keep their states.
					lock19.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Mission 20's text follows the same pattern as the other cases and fully replaces
			// what mission 19 or any earlier mission wrote.
			case 20:
				missionName.text = "LAST CALL PART 2";
				missionDetails.text = "Sergio Krug Is Answering His Phone In The Street, Eliminate Him While He Has The Chance...";
				mainObjective.text = "Shoot The Men On Call";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White for mission 20 first, then grey for the other twenty-nine entries.
				mission20.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Mission 20 writes 0.637 only when it is the first selection handled while
                    // the flag is false; otherwise chutiyapa keeps its earlier value.
                    chutiyapa.value = 0.637f;
                    missionScrollSet = true;
                }
                // On a fresh install the mission20 key does not exist, GetInt returns 0, and the
                // else branch runs.
                if (PlayerPrefs.GetInt("mission20") == 1)
				{
					lock20.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Showing lock20 and disabling Start together tell the player that mission 20
					// is selected but cannot be started yet.
					lock20.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 21 repeats the same four-step pattern; its reward text matches every other
			// case.
			case 21:
				missionName.text = "ENEMY ALERTED";
				missionDetails.text = "An OutPost Of Enemies Is Alerted About Your Pressence, Kill The Guards...";
				mainObjective.text = "Shoot The Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission21 is white and left out of the grey list, which covers the other
				// twenty-nine entries in a mixed order.
				mission21.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.718 lies between mission 20's 0.637 and mission 22's 0.756. It is written
                    // only while the flag is still false.
                    chutiyapa.value = 0.718f;
                    missionScrollSet = true;
                }
                // The mission21 key needs the exact value 1; a saved 0, a missing key or any other
                // integer keeps the lock visible.
                if (PlayerPrefs.GetInt("mission21") == 1)
				{
					lock21.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start is disabled again here, because a previous call for an unlocked
					// mission may have left it enabled.
					lock21.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// The title, story and objective written here replace the previous values; no field
			// keeps text from another mission.
			case 22:
				missionName.text = "THE INFORMENT";
				missionDetails.text = "Our Informent Has Been Caught By Enemies, Save Him And Kill The Enemies...";
				mainObjective.text = "Shoot Two Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission22 turns white and all other entries grey. The chosen mission must stay
				// out of the grey list for the highlight to survive.
				mission22.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: a first selection of mission 22 with the flag false sets
                    // chutiyapa to 0.756. Selecting mission 23 afterwards leaves it at 0.756
                    // instead of 0.793.
                    chutiyapa.value = 0.756f;
                    missionScrollSet = true;
                }
                // The key is read on every call, so an unlock saved elsewhere appears the next
                // time mission 22 is selected.
                if (PlayerPrefs.GetInt("mission22") == 1)
				{
					lock22.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// lock22 is the only lock object this case shows or hides.
					lock22.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 23 shows the same rewards and energy text as the rest, so players see identical
			// figures for every mission.
			case 23:
				missionName.text = "THE LAST STAND";
				missionDetails.text = "Outpost Has Been Destroyed But A Few Guards Remain, Eliminate Them...";
				mainObjective.text = "Shoot Three Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The chosen entry is written white before the grey list, which contains every
				// other mission number from 1 to 30.
				mission23.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.793 comes after mission 22's 0.756 and before mission 24's 0.829. Like
                    // every value here, it applies only while the flag is false.
                    chutiyapa.value = 0.793f;
                    missionScrollSet = true;
                }
                // A missing mission23 key reads as 0, which locks the mission.
                if (PlayerPrefs.GetInt("mission23") == 1)
				{
					lock23.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// The locked branch shows lock23 and turns Start off in the same step, so the
					// panel cannot show a usable Start for a locked mission 23.
					lock23.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Mission 24's case writes the same fields in the same order as the cases around it.
			case 24:
				missionName.text = "REMOTE DETONATION";
				missionDetails.text = "Sean Morgan Is Walking With A Detonator In Hand, Kill Him Before He Detonates It...";
				mainObjective.text = "Shoot The Terrorist";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission24 is white and absent from the grey list. Missions 1 to 23 and 25 to 30
				// are all dimmed.
				mission24.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: with the flag false, selecting mission 24 writes 0.829. From
                    // then on every case skips its block, so mission 30's 1 is never applied.
                    chutiyapa.value = 0.829f;
                    missionScrollSet = true;
                }
                // Only the exact value 1 under mission24 makes Start usable for this mission.
                if (PlayerPrefs.GetInt("mission24") == 1)
				{
					lock24.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Disabling Start here is needed because the previous selection may have been
					// an unlocked mission that enabled it.
					lock24.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 25 begins by replacing the panel text; what was shown before has no effect on
			// what it writes.
			case 25:
				missionName.text = "STOPPING THE ALARM";
				missionDetails.text = "Your Location Has Been Compromised And Guards Are Trying To Raise The Alarm, Eliminate Him...";
				mainObjective.text = "Shoot Two Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White for mission 25 first; mission25 then appears nowhere in the grey list, so
				// the highlight stays.
				mission25.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.861 lies between mission 24's 0.829 and mission 26's 0.891. It applies
                    // only if the flag has not been set by an earlier call.
                    chutiyapa.value = 0.861f;
                    missionScrollSet = true;
                }
                // GetInt gives 0 for a mission25 key that has never been saved, which keeps lock25
                // visible.
                if (PlayerPrefs.GetInt("mission25") == 1)
				{
					lock25.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Only lock25 is switched here; locks shown for other missions are left
					// unchanged.
					lock25.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 26 has the same shape as the cases before it; only its text, key, lock object
			// and chutiyapa value differ.
			case 26:
				missionName.text = "FOLLOWING HOSTAGE";
				missionDetails.text = "Two Abductors Are Following A Hostage, Kill Them Both Before They Catch Him...";
				mainObjective.text = "Shoot Two Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission26 is highlighted, and mission25 joins the grey list, so the earlier
				// highlight is cleared.
				mission26.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: if mission 26 is the first selection handled with the flag
                    // false, chutiyapa becomes 0.891 and later selections leave it there.
                    chutiyapa.value = 0.891f;
                    missionScrollSet = true;
                }
                // The saved mission26 value must be exactly 1 to unlock; anything else takes the
                // locked branch.
                if (PlayerPrefs.GetInt("mission26") == 1)
				{
					lock26.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start is disabled together with showing lock26, so a locked mission 26
					// cannot be launched from this panel.
					lock26.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Mission 27 repeats the pattern; its text write replaces that of any earlier case.
			case 27:
				missionName.text = "TWO BOMBERS";
				missionDetails.text = "Two Terrorists Have Entered The City, They Are About To Explode Bombs On Certain Locations, Kill them...";
				mainObjective.text = "Shoot Two Terrorists";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// White for mission 27, then grey for every other entry, with mission15, 26 and 25
				// out of numeric order in the list.
				mission27.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.916 lies between mission 26's 0.891 and mission 28's 0.947. It is written
                    // only if no earlier call has set the flag.
                    chutiyapa.value = 0.916f;
                    missionScrollSet = true;
                }
                // This check reads the mission27 key on each call, so an unlock saved elsewhere
                // shows up the next time mission 27 is selected.
                if (PlayerPrefs.GetInt("mission27") == 1)
				{
					lock27.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// lock27 is shown and Start disabled only while mission 27 is both selected
					// and not saved as 1.
					lock27.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 28 writes the same reward, energy and weapon text as every other case.
			case 28:
				missionName.text = "THREE TERRORISTS";
				missionDetails.text = "Three Gun Men Are Trying To Terrorize The City, Your Job Is To Eliminate Them...";
				mainObjective.text = "Shoot Three Hostiles";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// The chosen entry is turned white before the grey list; mission28 is missing from
				// that list, so it stays white.
				mission28.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // Worked trace: with the flag false, selecting mission 28 writes 0.947 and
                    // sets the flag. A later call for mission 29 leaves chutiyapa at 0.947.
                    chutiyapa.value = 0.947f;
                    missionScrollSet = true;
                }
                // A missing or non-1 mission28 value keeps the mission locked.
                if (PlayerPrefs.GetInt("mission28") == 1)
				{
					lock28.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// The locked branch also disables Start, undoing any enabled state left by a
					// previous selection.
					lock28.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 29 follows the same steps as case 28 with its own strings, key and lock object.
			case 29:
				missionName.text = "BOMBER AND SNIPERS";
				missionDetails.text = "There Is A Bomber Planting The Bomb, And Two Snipers Are Protecting Him, Eliminate Them All...";
				mainObjective.text = "Shoot Snipers And The Bomber";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission29 is white here and all other twenty-nine entries are written grey.
				mission29.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
				mission30.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 0.974 lies between mission 28's 0.947 and mission 30's 1. It applies only if
                    // mission 29 is the first selection handled while the flag is false.
                    chutiyapa.value = 0.974f;
                    missionScrollSet = true;
                }
                // On a fresh install there is no mission29 key, GetInt returns 0, and the mission
                // stays locked.
                if (PlayerPrefs.GetInt("mission29") == 1)
				{
					lock29.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Showing lock29 leaves the other missions' lock objects as earlier calls left
					// them.
					lock29.SetActive(true);
					startMissionButton.interactable = false;
				}
				break;
			// Case 30 is the last one; any number above 30 has no case and changes nothing on the
			// panel.
			case 30:
				missionName.text = "THE BOSS";
				missionDetails.text = "Mr.Victor Is Trying To Escape The City, Eliminate Him And The Last Of His Forces...";
				mainObjective.text = "Shoot The Guards And The Boss";
				cashReward.text = "500";
				goldReward.text = "50";
				energyRequired.text = "1";
				weaponRequired.text = "Tier 2 Weapon Required";
				// mission30 is white, and the grey list ends with mission25 instead, so all thirty
				// entries are still written exactly once.
				mission30.color = new Color32(255, 255, 255, 255);
				mission2.color = new Color32(150, 150, 150, 255);
				mission3.color = new Color32(150, 150, 150, 255);
				mission4.color = new Color32(150, 150, 150, 255);
				mission5.color = new Color32(150, 150, 150, 255);
				mission1.color = new Color32(150, 150, 150, 255);
				mission6.color = new Color32(150, 150, 150, 255);
				mission7.color = new Color32(150, 150, 150, 255);
				mission8.color = new Color32(150, 150, 150, 255);
				mission9.color = new Color32(150, 150, 150, 255);
				mission10.color = new Color32(150, 150, 150, 255);
				mission11.color = new Color32(150, 150, 150, 255);
				mission12.color = new Color32(150, 150, 150, 255);
				mission13.color = new Color32(150, 150, 150, 255);
				mission14.color = new Color32(150, 150, 150, 255);
				mission16.color = new Color32(150, 150, 150, 255);
				mission17.color = new Color32(150, 150, 150, 255);
				mission18.color = new Color32(150, 150, 150, 255);
				mission19.color = new Color32(150, 150, 150, 255);
				mission20.color = new Color32(150, 150, 150, 255);
				mission21.color = new Color32(150, 150, 150, 255);
				mission22.color = new Color32(150, 150, 150, 255);
				mission23.color = new Color32(150, 150, 150, 255);
				mission24.color = new Color32(150, 150, 150, 255);
				mission15.color = new Color32(150, 150, 150, 255);
				mission26.color = new Color32(150, 150, 150, 255);
				mission27.color = new Color32(150, 150, 150, 255);
				mission28.color = new Color32(150, 150, 150, 255);
				mission29.color = new Color32(150, 150, 150, 255);
				mission25.color = new Color32(150, 150, 150, 255);
                if (!missionScrollSet)
                {
                    // 1 is the top of the sequence that starts at 0 for missions 1 to 3. It is
                    // written only if this is the first selection handled while missionScrollSet
                    // is false.
                    chutiyapa.value = 1f;
                    // Setting the flag here, even for the final mission, stops every later
                    // selection from changing chutiyapa for as long as the flag stays true.
                    missionScrollSet = true;
                }
                // Only the exact value 1 under mission30 hides lock30 and enables Start.
                if (PlayerPrefs.GetInt("mission30") == 1)
				{
					lock30.SetActive(false);
					startMissionButton.interactable = true;
				}
				else
				{
					// Start is disabled together with showing lock30, so a locked mission 30
					// cannot be launched from this panel.
					lock30.SetActive(true);
					startMissionButton.interactable = false;
				}
				// This is the last break; after it the switch ends and the method returns with no
				// further writes.
				break;
		}
    }

}
