using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;
/// <summary>
/// Shows a countdown to the next spin and tracks a daily reward date. All times are stored in
/// PlayerPrefs as DateTime strings in the invariant culture's format, so a change of the device's
/// locale does not stop them from being read.
/// </summary>
public class WheelOfFortune : MonoBehaviour {


    public Text hrstime;
    int mins;
    int secs;
    int hrs, minsHrs;
    public bool dayPast;
    public bool halfHourPassed;
    public bool halfdaypassed;
    public static bool LetsSpin;

    public Text inPanelTime;
    // Start is called before the first frame update
    void Start() {
        mins = 59;
        secs = 60;
        hrs = 11;
        minsHrs = 59;
        halfHourPassed = false;
        halfdaypassed = false;
        LetsSpin = false;
        // When the "first" flag is not 1, all timestamps restart from now and the wheel can be
        // spun at once.
        if (PlayerPrefs.GetInt("first") != 1) {
            PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetString("time", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetString("timeHr", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt("d", 0);
            halfHourPassed = true;
            halfdaypassed = true;
            LetsSpin = true;
        }

    }

    // Update is called once per frame
    void Update() {
        if (PlayerPrefs.GetInt("first") == 1) {
            if (!LetsSpin) {
                inPanelTime.text = hrstime.text;
            }
            if(LetsSpin) {
                inPanelTime.text = "SPIN NOW !!!";
                hrstime.text = "SPIN NOW !!!";
            } 
        }else {
            hrstime.text = "SPIN NOW !!!";
            inPanelTime.text = "SPIN NOW !!!";
        }
        if (PlayerPrefs.GetInt("first") == 1) {
            timeCheck();
            On12HourCheck();
        }
    }
    public void Day(int dayNo) {
    }

    public void On12HourCheck() {
        string ss = PlayerPrefs.GetString("timeHr");

        DateTime prevTime = Convert.ToDateTime(ss, CultureInfo.InvariantCulture);

        DateTime curTime = DateTime.Now;

        TimeSpan timeDiff = curTime.Subtract(prevTime);
        TimeSpan timeLeft = TimeSpan.FromHours(hrs) - timeDiff;

        // The whole hours elapsed are compared, so a day or more away also unlocks the spin.
        // Example: 3 h 20 m 10 s elapsed shows "7 : 39 : 50". Once 11 hours have passed, LetsSpin
        // becomes true.
        if (hrs - (int)timeDiff.TotalHours > 0) {

            if (PlayerPrefs.GetInt("first") == 1) {
                hrstime.text = timeLeft.Hours.ToString() + " : " + timeLeft.Minutes.ToString() + " : " + timeLeft.Seconds.ToString();
            }
        } else {
            LetsSpin = true;
        }
    }
    public void timeCheck() {
        string s = PlayerPrefs.GetString("time");

        DateTime prevTime = Convert.ToDateTime(s, CultureInfo.InvariantCulture);

        DateTime curTime = DateTime.Now;

        TimeSpan timeDiff = curTime.Subtract(prevTime);

        if (mins - timeDiff.Minutes >= 0) {
        }

    }
    public void dayCheck() {
        string s = PlayerPrefs.GetString("PlayDate");

        DateTime prevTime = Convert.ToDateTime(s, CultureInfo.InvariantCulture);

        DateTime curTime = DateTime.Now;

        TimeSpan timeDiff = curTime.Subtract(prevTime);

        // Exactly one whole day since PlayDate grants the reward and moves PlayDate to now. Two or
        // more days move PlayDate to now and also reset "d" to 0.
        if (timeDiff.Days > 0 && timeDiff.Days <= 1) {
            Debug.Log("New Reward!");

            dayPast = true;
            string day = Convert.ToString(curTime, CultureInfo.InvariantCulture);
            PlayerPrefs.SetString("PlayDate", day);
        }
        else {
            dayPast = false;

        }
        if (timeDiff.Days > 1) {

            PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt("d", 0);

        }

    }

}
