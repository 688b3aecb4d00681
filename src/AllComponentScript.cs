/*
 * Runs one game of a twelve-question quiz. It advances the questions, runs a clock for each
 * question, handles the audience-poll, phone-a-friend, fifty-fifty and change-question lifelines,
 * and turns the reached question number into a prize string. Button handlers change shared static
 * state such as score, IsGameStart, addonsRunning, buttonClick and the sounds. Update reads that
 * state every frame to refresh the timer, the prize text, the level ladder and the used-lifeline
 * markers. A wrong answer or timeout only sets a pending flag, which Update turns into a delayed
 * end panel, and the best result is kept in PlayerPrefs under "sc", "his" and "plname".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class AllComponentScript : MonoBehaviour
{
    public GameObject MainMenu, GameStart;
    public Text Timing;
    public Animation anim;
    public Animator animate;
    /// <summary>
    /// Playback speed written into the "Show Level" animation state every frame. ShowingLevel flips
    /// it between 1 and -1, so the same clip plays forward or in reverse.
    /// </summary>
    public float Speed;
    /// <summary>
    /// Audience-poll graphs, one per answer A to D, indexed 0 to 3. adienceBack hides all four.
    /// </summary>
    public GameObject[] adnsAnswer;
    public GameObject adienceObject;
    /// <summary>
    /// Once set, each lifeline flag stays true for the rest of the game. Only Start clears them, so
    /// a scene reload gives fresh lifelines.
    /// </summary>
    private bool IsAudiencePollUsed;
    /// <summary>
    /// Seconds left on the current question. Because of the int cast, 45.98 shows as "45", so the
    /// first value displayed is 45.
    /// </summary>
    private float countdown = 46;
    private float startTime;
    /// <summary>
    /// Gate for the clock. Lifelines, the quit dialog and question transitions clear it, and it is
    /// set again when play resumes. Start does not reset it; Play sets it.
    /// </summary>
    public static bool IsGameStart;
    public GameObject aduienceUsed;
    /// <summary>
    /// Three friend animators. by1, by2 and by3 each enable one of them and hide the other two.
    /// </summary>
    public Animator[] boy;
    public Text ring;
    public Text[] pfans;
    /// <summary>
    /// Static so that ButtonScript and the static WrongAnsers can reach it without a reference to
    /// this component. Start fills it by object name.
    /// </summary>
    public static Text PlayerScore;
    private int friendAnswer;
    private bool IsPhoneOfFriendUsed;
    public GameObject phoneoffrined, PhnOfBackButton;
    public GameObject phoneoffriendused;
    /// <summary>
    /// True while the poll or phone panel is open. Every lifeline entry point, including the
    /// fifty-fifty handler, refuses to start while it is set.
    /// </summary>
    public static bool addonsRunning;
    public GameObject[] Quistions;
    public static AudioSource CountDownSound, WrongAnsSound, RightAnsSound, SuspenceSound;
    public AudioSource CongratulatonSound;
    public GameObject HiscorePanel;
    public InputField field;
    public Text PlayerName, HighScoreInr;
    /// <summary>
    /// Number of the last question passed, 0 to 12. ScorePanelEarning maps it to prize text, and
    /// the best value is saved under "sc".
    /// </summary>
    public static int score;
    /// <summary>
    /// Shared answer lock: while it is true, ButtonScript ignores answer clicks. The
    /// question-advance methods set it, and ButtonScript.RightAnswer clears it after its last
    /// flash.
    /// </summary>
    public static bool buttonClick;
    public static GameObject ScorePanel;
    public GameObject CountDownPanel;
    public GameObject[] Showlevelimg;
    private static GameObject PlayerNamePanel;
    /// <summary>
    /// Prize text for the current score. ScorePanelEarning writes it and Update copies it to
    /// PlayerScore each frame.
    /// </summary>
    public static string inr;
    public GameObject fiftyfifyUsedImg;
    private string hinr;
    public static bool Isfiftyfiftyused;
    public GameObject AddOneChange;
    public static bool isChangeQuestionUsed;
    private Vector2 pos;
    static int t;
    public GameObject QuitPnl;
    public GameObject SevenCongratPanel, congratpanle;
    public GameObject InterstialAds;
    /// <summary>
    /// Set by the static WrongAnsers, which has no instance on which to call Invoke.
    /// WrongAnsShowPanel consumes them on a later Update.
    /// </summary>
    static bool playerNamePanelPending, scorePanelPending;
    void Start()
    {
        // Static fields keep their values across scene loads, so every lifeline flag and pending
        // flag is cleared here for a fresh game.
        IsAudiencePollUsed = false;
        IsPhoneOfFriendUsed = false;
        Isfiftyfiftyused = false;
        isChangeQuestionUsed = false;
        playerNamePanelPending = false;
        scorePanelPending = false;

        StartCoroutine("tr");
        boy[0].enabled = false;
        boy[1].enabled = false;
        PhnOfBackButton.gameObject.SetActive(false);
        addonsRunning = false;
        // GameObject.Find returns only active objects, so these named objects must be active when
        // the scene loads. The two panels are hidden right after they are found.
        PlayerScore = GameObject.Find("score").GetComponent<Text>();
        ScorePanel = GameObject.Find("Scorepanel");
        ScorePanel.gameObject.SetActive(false);
        score = 0;
        CountDownSound = GameObject.Find("CountDownSound").GetComponent<AudioSource>();
        WrongAnsSound = GameObject.Find("WrongAnswerSound").GetComponent<AudioSource>();
        RightAnsSound = GameObject.Find("RightAnswerSound").GetComponent<AudioSource>();
        SuspenceSound = GameObject.Find("SuspenceSound").GetComponent<AudioSource>();
        PlayerNamePanel = GameObject.Find("PlayerNamePanel");
        PlayerNamePanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Awake runs before Start, so inr is filled from the score current at load. After a reload
    /// that is the previous game's score until Start zeroes it and Update computes inr again.
    /// </summary>
    private void Awake()
    {
        ScorePanelEarning();
    }
    void Update()
    {
        CountDownTimer();
        // Applied every frame so that a Speed change from ShowingLevel reaches the running clip.
        anim["Show Level"].speed = Speed;
        // Markers for spent lifelines are only ever switched on in this class, never off.
        if (IsAudiencePollUsed)
        {
            aduienceUsed.gameObject.SetActive(true);
        }
        if (IsPhoneOfFriendUsed)
        {
            phoneoffriendused.gameObject.SetActive(true);
        }
        if (isChangeQuestionUsed)
        {
            AddOneChange.gameObject.SetActive(true);
        }
        Debug.Log(PlayerPrefs.GetString("sc"));
        fiftyfiftyUsed();
        // Runs every frame, so the "his" string in PlayerPrefs always mirrors the prize for the
        // saved "sc" level, and inr the prize for the current score.
        hiScorePanelEarning();
        // ScorePanelEarning must run before the copy, so the label shows the prize for this
        // frame's score.
        ScorePanelEarning();
        PlayerScore.text = inr;
        Showinglevel();
        // Runs last, so a timeout handled earlier in this frame by CountDownTimer is scheduled in
        // the same frame.
        WrongAnsShowPanel();
    }
    public void Play()
    {
        MainMenu.gameObject.SetActive(false);
        GameStart.gameObject.SetActive(true);
        // Starts the clock for question 1 together with its music.
        IsGameStart = true;
        CountDownSound.Play();
    }
    public void ShowingLevel()
    {
        // Speed -1 becomes 1, and any other value becomes -1. For example, a first call with Speed
        // 0 plays the clip backward.
        if (Speed == -1)
        {
            Speed = 1;
            anim.Play();
        }
        else
        {
            Speed = -1;
            anim.Play();
        }
    }
    void CountDownTimer()
    {
        if (IsGameStart)
        {
            // Runs only while IsGameStart is set, so lifelines, dialogs and the 1.3 s question
            // transitions freeze the clock.
            countdown -= Time.deltaTime;

            Timing.text = string.Empty + (int)countdown;
            // The timeout applies only through question 6. Past that, the block below hides the
            // countdown panel. WrongAnsers clears IsGameStart, so this branch runs once.
            if (countdown < 0 && score <= 6)
            {
                WrongAnsers();
                WrongAnsSound.Play();

            }
        }
        // From question 7 on, the panel and its sound are turned off every frame.
        if (score > 6)
        {
            CountDownPanel.gameObject.SetActive(false);
            CountDownSound.Stop();

        }
    }
    /// <summary>
    /// Shows poll graph A. The poll is allowed once per game and never while another lifeline is
    /// open. It stops the clock and pauses the music for the current stage: CountDownSound up to
    /// question 6, SuspenceSound after. adsnAnwer_B to adsnAnwer_D differ only in the graph index.
    /// </summary>
    public void adsnAnwer_A()
    {
        if (!IsAudiencePollUsed && !addonsRunning)
        {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[0].gameObject.SetActive(true);
            IsAudiencePollUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    public void adsnAnwer_B()
    {
        if (!IsAudiencePollUsed && !addonsRunning)
        {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[1].gameObject.SetActive(true);
            IsAudiencePollUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    public void adsnAnwer_C()
    {
        if (!IsAudiencePollUsed && !addonsRunning)
        {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[2].gameObject.SetActive(true);
            IsAudiencePollUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }

        }
    }
    public void adsnAnwer_D()
    {
        if (!IsAudiencePollUsed && !addonsRunning)
        {
            adienceObject.gameObject.SetActive(true);
            adnsAnswer[3].gameObject.SetActive(true);
            IsAudiencePollUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    /// <summary>
    /// Closes every poll graph and resumes the clock and the stage-appropriate music.
    /// IsAudiencePollUsed stays true, so the lifeline cannot be reopened.
    /// </summary>
    public void adienceBack()
    {
        adnsAnswer[0].gameObject.SetActive(false);
        adnsAnswer[1].gameObject.SetActive(false);
        adnsAnswer[2].gameObject.SetActive(false);
        adnsAnswer[3].gameObject.SetActive(false);
        adienceObject.gameObject.SetActive(false);
        addonsRunning = false;
        IsGameStart = true;

        if (score <= 6)
        {
            CountDownSound.Play();
        }
        else
        {
            SuspenceSound.Play();
        }
    }
    /// <summary>
    /// Closes the phone panel and resumes the clock and the stage music. IsPhoneOfFriendUsed stays
    /// set, so the lifeline remains spent.
    /// </summary>
    public void phonfrndBack()
    {
        phoneoffrined.gameObject.SetActive(false);
        addonsRunning = false;
        IsGameStart = true;
        if (score <= 6)
        {
            CountDownSound.Play();
        }
        else
        {
            SuspenceSound.Play();
        }
    }
    /// <summary>
    /// Call timeline with boy[0]: the ring text appears after 1 s and hides at 5 s, and pfa reveals
    /// the friend's answer at 5.1 s.
    /// </summary>
    public void by1()
    {
        boy[0].enabled = true;
        boy[1].gameObject.SetActive(false);
        boy[2].gameObject.SetActive(false);
        Invoke("ringtr", 1f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }
    /// <summary>
    /// Same timeline as by1 but with boy[2], and the ring text appears after 0.5 s.
    /// </summary>
    public void by2()
    {
        boy[2].enabled = true;
        boy[0].gameObject.SetActive(false);
        boy[1].gameObject.SetActive(false);
        Invoke("ringtr", .5f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }
    /// <summary>
    /// Same timeline as by1 using boy[1].
    /// </summary>
    public void by3()
    {
        boy[1].enabled = true;
        boy[2].gameObject.SetActive(false);
        boy[0].gameObject.SetActive(false);
        Invoke("ringtr", 1f);
        Invoke("ringfals", 5f);
        Invoke("pfa", 5.1f);
    }
    /// <summary>
    /// Records the friend's answer, 1 to 4, in friendAnswer for pfa to display later. Like the
    /// poll, this lifeline is single use and blocked while another lifeline is open.
    /// </summary>
    public void pfA()
    {

        if (!IsPhoneOfFriendUsed && !addonsRunning)
        {
            friendAnswer = 1;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFriendUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    public void pfB()
    {
        if (!IsPhoneOfFriendUsed && !addonsRunning)
        {
            friendAnswer = 2;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFriendUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    public void pfC()
    {
        if (!IsPhoneOfFriendUsed && !addonsRunning)
        {
            friendAnswer = 3;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFriendUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }
    }
    public void pfD()
    {
        if (!IsPhoneOfFriendUsed && !addonsRunning)
        {
            friendAnswer = 4;
            phoneoffrined.gameObject.SetActive(true);
            IsPhoneOfFriendUsed = true;
            addonsRunning = true;
            IsGameStart = false;
            if (score <= 6)
            {
                CountDownSound.Pause();
            }
            else
            {
                SuspenceSound.Pause();
            }
        }

    }
    void ringfals()
    {
        ring.gameObject.SetActive(false);
    }
    void ringtr()
    {
        ring.gameObject.SetActive(true);
    }
    void pfa()
    {
        // If friendAnswer is still 0, no answer text and no back button appear.
        if (friendAnswer == 1)
        {
            pfans[0].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        }
        else if (friendAnswer == 2)
        {
            pfans[1].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        }
        else if (friendAnswer == 3)
        {
            pfans[2].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        }
        else if (friendAnswer == 4)
        {
            pfans[3].gameObject.SetActive(true);
            PhnOfBackButton.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Marks question 1 as passed: score becomes 1, the clock and music stop, and the answer lock
    /// is set. After 1.3 s, first swaps in the next question. Each later method n sets score to n;
    /// from SevenQuistion on, the sound stopped is SuspenceSound.
    /// </summary>
    public void FirstQuistion()
    {
        Invoke("first", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 1;
        buttonClick = true;
    }
    public void SecondQuistion()
    {
        Invoke("second", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 2;
        buttonClick = true;
    }
    public void ThirdQuistion()
    {
        Invoke("third", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 3;
        buttonClick = true;

    }
    public void FourthQuistion()
    {
        Invoke("fourth", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 4;
        buttonClick = true;
    }
    public void FifthQuistion()
    {
        Invoke("fifth", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 5;
        buttonClick = true;
    }
    public void SixQuistion()
    {
        Invoke("six", 1.3f);
        IsGameStart = false;
        CountDownSound.Stop();
        score = 6;
        buttonClick = true;
    }
    public void SevenQuistion()
    {
        Invoke("seven", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 7;
        buttonClick = true;
    }
    public void EightQuistion()
    {
        Invoke("eight", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 8;
        buttonClick = true;
    }
    public void NineQuistion()
    {
        Invoke("nine", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 9;
        buttonClick = true;
    }
    public void TenQuistion()
    {
        Invoke("ten", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 10;
        buttonClick = true;
    }
    public void ElevenQuistion()
    {
        Invoke("eleven", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 11;
        buttonClick = true;
    }
    public void TwelveQuistion()
    {
        Invoke("twelve", 1.3f);
        IsGameStart = false;
        SuspenceSound.Stop();
        score = 12;
        buttonClick = true;
    }
    /// <summary>
    /// Hides Quistions[0], shows Quistions[1], and restarts the 46 s clock and the countdown music.
    /// Transition n shows Quistions[n], so twelve transitions need 13 entries.
    /// </summary>
    void first()
    {
        Quistions[0].gameObject.SetActive(false);
        Quistions[1].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void second()
    {
        Quistions[1].gameObject.SetActive(false);
        Quistions[2].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void third()
    {
        Quistions[2].gameObject.SetActive(false);
        Quistions[3].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void fourth()
    {
        Quistions[3].gameObject.SetActive(false);
        Quistions[4].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void fifth()
    {
        Quistions[4].gameObject.SetActive(false);
        Quistions[5].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void six()
    {
        Quistions[5].gameObject.SetActive(false);
        Quistions[6].gameObject.SetActive(true);
        CountDownSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    /// <summary>
    /// Enters the second stage: the music switches to SuspenceSound and SevenCongratPanel opens.
    /// The clock is reset, but with score at 7 CountDownTimer no longer ends the game on timeout.
    /// </summary>
    void seven()
    {
        Quistions[6].gameObject.SetActive(false);
        Quistions[7].gameObject.SetActive(true);
        SuspenceSound.Play();
        SevenCongratPanel.gameObject.SetActive(true);
        countdown = 46;
        IsGameStart = true;
    }
    void eight()
    {
        Quistions[7].gameObject.SetActive(false);
        Quistions[8].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void nine()
    {
        Quistions[8].gameObject.SetActive(false);
        Quistions[9].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void ten()
    {
        Quistions[9].gameObject.SetActive(false);
        Quistions[10].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    void eleven()
    {
        Quistions[10].gameObject.SetActive(false);
        Quistions[11].gameObject.SetActive(true);
        SuspenceSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    /// <summary>
    /// Shows the last entry, Quistions[12], and plays the congratulation sound instead of stage
    /// music.
    /// </summary>
    void twelve()
    {
        Quistions[11].gameObject.SetActive(false);
        Quistions[12].gameObject.SetActive(true);
        CongratulatonSound.Play();
        countdown = 46;
        IsGameStart = true;
    }
    /// <summary>
    /// Ends the game keeping the full current score, with no drop to a lower level. A score above
    /// the saved "sc" is stored and the name panel opens. Otherwise the score panel opens and the
    /// interstitial ad is shown.
    /// </summary>
    public void QuitButtonYes()
    {
        PlayerScore.text = inr;
        IsGameStart = false;
        if (score > PlayerPrefs.GetInt("sc"))
        {
            PlayerPrefs.SetInt("sc", score);
            PlayerNamePanel.gameObject.SetActive(true);
        }
        else
        {
            ScorePanel.gameObject.SetActive(true);
            InterstialAds.GetComponent<AdmobInterstial>().ShowAds();
        }
        QuitPnl.gameObject.SetActive(false);
    }
    public void QuitButtonNo()
    {
        // Undoes QuitButton: closes the dialog and resumes the clock and the music it paused.
        QuitPnl.gameObject.SetActive(false);
        IsGameStart = true;
        if (score <= 6)
        {
            CountDownSound.Play();
        }
        else
        {
            SuspenceSound.Play();
        }
    }
    public void QuitButton()
    {
        QuitPnl.gameObject.SetActive(true);
        IsGameStart = false;
        if (score <= 6)
        {
            CountDownSound.Pause();
        }
        else
        {
            SuspenceSound.Pause();
        }
    }
    /// <summary>
    /// Drops score to a fixed level: 0 or 1 becomes 0, 2 to 6 becomes 2, and 7 or more becomes 7.
    /// For example, a miss with score 5 leaves score 2, worth "1,000". If the dropped level beats
    /// the saved "sc", it is saved and the name panel is requested; otherwise the score panel is
    /// requested.
    /// </summary>
    public static void WrongAnsers()
    {
        IsGameStart = false;
        if (score <= 1)
        {
            // A score of 0 cannot beat the saved best, which GetInt returns as 0 when no value is
            // stored, so only the score panel is requested.
            score = 0;
            scorePanelPending = true;
        }
        else if (score >= 2 && score <= 6)
        {
            score = 2;
            if (score > PlayerPrefs.GetInt("sc"))
            {
                PlayerPrefs.SetInt("sc", score);
                playerNamePanelPending = true;
            }
            else
            {
                scorePanelPending = true;
            }
        }
        else if (score >= 7)
        {
            score = 7;
            if (score > PlayerPrefs.GetInt("sc"))
            {
                PlayerPrefs.SetInt("sc", score);
                playerNamePanelPending = true;
            }
            else
            {
                scorePanelPending = true;
            }
        }
    }
    public void Restart()
    {
        // Loads the MainMenu scene. Start then clears the static state this game left behind.
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Saves the typed name under "plname" and shows it next to the best prize read from "his",
    /// which Update keeps current.
    /// </summary>
    public void hiscorepanel()
    {
        PlayerNamePanel.gameObject.SetActive(false);
        HiscorePanel.gameObject.SetActive(true);
        HighScoreInr.text = PlayerPrefs.GetString("his");
        PlayerPrefs.SetString("plname", field.text);
        PlayerName.text = PlayerPrefs.GetString("plname");
    }
    public void hiscoretext()
    {
        // Shows the stored best prize and name without saving anything.
        HighScoreInr.text = PlayerPrefs.GetString("his");
        HiscorePanel.gameObject.SetActive(true);
        PlayerName.text = PlayerPrefs.GetString("plname");
    }
    /// <summary>
    /// Maps score to a prize string: for example, 4 gives "4,000" and 9 gives "125,000". A value
    /// outside 0 to 12 leaves inr unchanged. It is static so that ButtonScript can refresh it right
    /// after an answer.
    /// </summary>
    public static void ScorePanelEarning()
    {
        if (score == 0)
        {
            inr = "0";
        }
        else if (score == 1)
        {
            inr = "500";
        }
        else if (score == 2)
        {
            inr = "1,000";
        }
        else if (score == 3)
        {
            inr = "2,000";
        }
        else if (score == 4)
        {
            inr = "4,000";
        }
        else if (score == 5)
        {
            inr = "8,000";
        }
        else if (score == 6)
        {
            inr = "16,000";
        }
        else if (score == 7)
        {
            inr = "32,000";
        }
        else if (score == 8)
        {
            inr = "64,000";
        }
        else if (score == 9)
        {
            inr = "125,000";
        }
        else if (score == 10)
        {
            inr = "250,000";
        }
        else if (score == 11)
        {
            inr = "500,000";
        }
        else if (score == 12)
        {
            inr = "1,000,000";
        }
    }
    /// <summary>
    /// Same prize ladder applied to the saved best "sc", with any value below 1 shown as "0". A
    /// saved value above 12 keeps the previous hinr.
    /// </summary>
    void hiScorePanelEarning()
    {
        if (PlayerPrefs.GetInt("sc") < 1)
        {
            hinr = "0";
        }
        else if (PlayerPrefs.GetInt("sc") == 1)
        {
            hinr = "500";
        }
        else if (PlayerPrefs.GetInt("sc") == 2)
        {
            hinr = "1,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 3)
        {
            hinr = "2,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 4)
        {
            hinr = "4,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 5)
        {
            hinr = "8,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 6)
        {
            hinr = "16,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 7)
        {
            hinr = "32,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 8)
        {
            hinr = "64,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 9)
        {
            hinr = "125,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 10)
        {
            hinr = "250,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 11)
        {
            hinr = "500,000";
        }
        else if (PlayerPrefs.GetInt("sc") == 12)
        {
            hinr = "1,000,000";
        }
        PlayerPrefs.SetString("his", hinr);
    }
    void Showinglevel()
    {
        // Lights Showlevelimg[n-1] for score n and hides the previous image. A score of 0 changes
        // nothing.
        if (score == 1)
        {
            Showlevelimg[0].gameObject.SetActive(true);
        }
        else if (score == 2)
        {
            Showlevelimg[0].gameObject.SetActive(false);
            Showlevelimg[1].gameObject.SetActive(true);
        }
        else if (score == 3)
        {
            Showlevelimg[1].gameObject.SetActive(false);
            Showlevelimg[2].gameObject.SetActive(true);
        }
        else if (score == 4)
        {
            Showlevelimg[2].gameObject.SetActive(false);
            Showlevelimg[3].gameObject.SetActive(true);
        }
        else if (score == 5)
        {
            Showlevelimg[3].gameObject.SetActive(false);
            Showlevelimg[4].gameObject.SetActive(true);
        }
        else if (score == 6)
        {
            Showlevelimg[4].gameObject.SetActive(false);
            Showlevelimg[5].gameObject.SetActive(true);
        }
        else if (score == 7)
        {
            Showlevelimg[5].gameObject.SetActive(false);
            Showlevelimg[6].gameObject.SetActive(true);
        }
        else if (score == 8)
        {
            Showlevelimg[6].gameObject.SetActive(false);
            Showlevelimg[7].gameObject.SetActive(true);
        }
        else if (score == 9)
        {
            Showlevelimg[7].gameObject.SetActive(false);
            Showlevelimg[8].gameObject.SetActive(true);
        }
        else if (score == 10)
        {
            Showlevelimg[8].gameObject.SetActive(false);
            Showlevelimg[9].gameObject.SetActive(true);
        }
        else if (score == 11)
        {
            Showlevelimg[9].gameObject.SetActive(false);
            Showlevelimg[10].gameObject.SetActive(true);
        }
        else if (score == 12)
        {
            Showlevelimg[10].gameObject.SetActive(false);
            Showlevelimg[11].gameObject.SetActive(true);
        }
        else if (score == 13)
        {
            Showlevelimg[11].gameObject.SetActive(false);
            Showlevelimg[12].gameObject.SetActive(true);
        }
    }
    public void ResetPlayerPreferps()
    {
        // Removes every PlayerPrefs key, including "sc", "his" and "plname".
        PlayerPrefs.DeleteAll();
    }
    public void Exit()
    {
        Application.Quit();
    }
    public void sevcongrats()
    {
        SevenCongratPanel.gameObject.SetActive(false);
    }
    public void Congratulationpanels()
    {
        congratpanle.gameObject.SetActive(false);
        // Ends the game through QuitButtonYes, so a finished game is scored like a quit at its
        // current score.
        QuitButtonYes();
    }
    public void moregames()
    {
        Application.OpenURL("https://moregames.example/list");
    }
    void fiftyfiftyUsed()
    {
        // Shows the spent marker once the fifty-fifty handler has set Isfiftyfiftyused.
        if (Isfiftyfiftyused)
        {
            fiftyfifyUsedImg.gameObject.SetActive(true);
        }
    }
    IEnumerator tr()
    {
        // Waits until boy[0] and then boy[1] report isInitialized, then ends.
        yield return new WaitUntil(() => boy[0].isInitialized);
        yield return new WaitUntil(() => boy[1].isInitialized);
    }
    /// <summary>
    /// Runs 1.5 s after a wrong answer or timeout that did not beat the best; shows the score panel
    /// and the interstitial ad.
    /// </summary>
    void showScorePanel()
    {
        ScorePanel.gameObject.SetActive(true);
        scorePanelPending = false;
        InterstialAds.GetComponent<AdmobInterstial>().ShowAds();
    }
    /// <summary>
    /// Runs 1.3 s after a wrong answer that set a new best, so the player can enter a name.
    /// </summary>
    void showPlayerNamePanel()
    {
        PlayerNamePanel.gameObject.SetActive(true);
        playerNamePanelPending = false;
    }
    /// <summary>
    /// Update calls this every frame, so the flag is cleared as the panel is scheduled and Invoke
    /// runs once for each wrong answer or timeout.
    /// </summary>
    void WrongAnsShowPanel()
    {

        // If both flags were set, the name panel is scheduled first and the score panel on the
        // next frame.
        if (playerNamePanelPending)
        {
            playerNamePanelPending = false;
            Invoke("showPlayerNamePanel", 1.3f);
        }
        else if (scorePanelPending)
        {
            scorePanelPending = false;
            Invoke("showScorePanel", 1.5f);
        }
    }
}
