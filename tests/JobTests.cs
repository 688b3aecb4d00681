// Plays each job of ../shared/JOBS.md through the scenes as the start builds them: tap buttons by
// name, let time pass, and check what the job must show.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state, as the engine does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit creates a new instance for each test, so the constructor resets output, prefs, the quit
/// flag and the scene before every test.
/// </summary>
public class JobTests
{
    /// <summary>
    /// These capture everything printed during one test; Count and the Contains checks read them.
    /// </summary>
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();

    public JobTests()
    {
        // The streams are redirected before the first load, so output also holds what the MainMenu
        // load prints, such as the banner request.
        Console.SetOut(output);
        Console.SetError(errors);
        // A temporary file keeps Save in a test away from the game's own prefs file.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "quiz-tests-playerprefs.txt");
        // This clears only the in-memory prefs, so a test starts with no best score and no name.
        PlayerPrefs.DeleteAll();
        Application.quitRequested = false;
        // An earlier test may have left a game running; a new player starts the program afresh.
        AllComponentScript.IsGameStart = false;
        Program.RegisterScenes();
        // Every test starts in MainMenu, one frame after its load.
        Load("MainMenu");
    }

    static void Load(string scene)
    {
        // One step swaps in the scene and runs its Awake and Start in the same frame.
        SceneManager.LoadScene(scene);
        PlayerLoop.Step(Program.Step);
    }

    static bool Shown(string name) => GameObject.Find(name) != null;
    /// <summary>
    /// Throws if the object is not shown, because Find returns null for hidden objects.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static bool Playing(string sound) => GameObject.Find(sound).GetComponent<AudioSource>().isPlaying;
    /// <summary>
    /// The last character of the question label, where the scene build writes the right letter.
    /// </summary>
    static string Right => Text("Question").Substring(Text("Question").Length - 1);
    /// <summary>
    /// Any wrong letter will do: A, or B when A is right.
    /// </summary>
    static string Wrong => Right == "A" ? "B" : "A";
    static int AnswersShown => new[] { "A", "B", "C", "D" }.Count(Shown);
    /// <summary>
    /// Single throws unless exactly one variant of the slot is shown, so it also asserts that
    /// exactly one is on screen.
    /// </summary>
    static string Variant(int slot) => Enumerable.Range(1, 9).Select(v => $"Q{slot}V{v}").Single(Shown);
    /// <summary>
    /// Counts non-overlapping matches: two matches split the text into three pieces.
    /// </summary>
    int Count(string text) => output.ToString().Split(text).Length - 1;

    static void Answer(int questions)
    {
        for (int i = 0; i < questions; i++)
        {
            Program.Tap(Right);
            // A pause of 1.3 s, which is 65 frames, comes after each answer before the next
            // question is tapped.
            Program.Wait(1.3f);
        }
    }

    [Fact]
    public void IntroShowsTheLogosThenLoadsMainMenu()
    {
        Load("Intro");
        // After the load frame plus 245 frames the logo must still be shown; five more frames must
        // hide it.
        Program.Wait(4.9f);
        Assert.True(Shown("Logo"));
        Program.Wait(0.1f);
        Assert.False(Shown("Logo"));
        Assert.True(Shown("SecondLogo") && Playing("IntroSound"));
        Program.Wait(3.8f);
        Assert.Equal("MainMenu", SceneManager.activeScene);
        Assert.True(Shown("Play"));
    }

    [Fact]
    public void PlayShowsOneVariantOfSlotOneAndStartsTheClock()
    {
        Program.Tap("Play");
        Assert.False(Shown("MainMenu"));
        Assert.NotNull(Variant(1));
        // Text("Timing") is read right after Play, with one frame gone, and again after one more
        // second.
        Assert.Equal("45", Text("Timing"));
        Assert.True(Playing("CountDownSound"));
        Program.Wait(1);
        Assert.Equal("44", Text("Timing"));
    }

    [Fact]
    public void RightAnswersClimbTheLadderToTheFinalScreen()
    {
        Program.Tap("Play");
        var button = GameObject.Find(Right);
        Program.Tap(Right);
        // The button was found before the tap, so the colour is checked on the same object.
        Assert.Equal(Color.green, button.GetComponent<Image>().color);
        Assert.True(Playing("RightAnswerSound"));
        Program.Wait(1.3f);
        Assert.True(Shown("Q2") && !Shown("Q1") && Shown("Rung1"));
        Assert.Equal("45", Text("Timing"));
        // Six more right answers from Q2 must reach Q8 with the milestone panel open.
        Answer(6);
        Assert.True(Shown("Q8") && Shown("MilestonePanel") && Playing("SuspenceSound"));
        Assert.False(Shown("Timing"));
        Program.Tap("MilestoneOK");
        Assert.False(Shown("MilestonePanel"));
        Answer(5);
        Assert.True(Shown("FinalScreen") && Shown("Rung12") && Playing("CongratulationSound"));
        Program.Tap("Collect");
        Program.Tap("OK");
        Assert.Equal("1,000,000", Text("HighScoreInr"));
    }

    [Fact]
    public void WrongAnswerShowsTheScorePanelAndOneInterstitial()
    {
        Program.Tap("Play");
        var button = GameObject.Find(Wrong);
        Program.Tap(Wrong);
        Assert.Equal(Color.red, button.GetComponent<Image>().color);
        Assert.True(Playing("WrongAnswerSound") && !Playing("CountDownSound"));
        Program.Wait(1.4f);
        Assert.False(Shown("Scorepanel"));
        Program.Wait(3);
        Assert.Equal("0", Text("score"));
        // Exactly one interstitial may be shown, however many frames pass.
        Assert.Equal(1, Count("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
    }

    /// <summary>
    /// The score is set directly after Play, before the wrong tap. Each row pairs a score with the
    /// banked score and panel the game must show.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "Scorepanel")]
    [InlineData(6, 2, "PlayerNamePanel")]
    [InlineData(11, 7, "PlayerNamePanel")]
    public void WrongAnswerFallsToTheSafeLevel(int score, int banked, string panel)
    {
        Program.Tap("Play");
        AllComponentScript.score = score;
        Program.Tap(Wrong);
        Program.Wait(1.5f);
        Assert.Equal(banked, AllComponentScript.score);
        Assert.True(Shown(panel));
    }

    [Fact]
    public void TimeoutOnQuestionOneIsAWrongAnswer()
    {
        Program.Tap("Play");
        // 45 s is 2250 frames; the wrong-answer sound must start only during the second after
        // that.
        Program.Wait(45);
        Assert.False(Playing("WrongAnswerSound"));
        Program.Wait(1);
        Assert.True(Playing("WrongAnswerSound"));
        Program.Wait(1.5f);
        Assert.Equal("0", Text("score"));
    }

    [Fact]
    public void ScorePanelShowsThePrizeTheGameBanked()
    {
        // A saved best of 12 is set before play.
        PlayerPrefs.SetInt("sc", 12);
        Program.Tap("Play");
        Answer(3);
        Program.Tap("Quit");
        Program.Tap("Yes");
        Assert.Equal("2,000", Text("score"));
        Load("MainMenu");
        Program.Tap("Play");
        Answer(2);
        // The timeout wait runs past the 45-second clock before the panel delay.
        Program.Wait(46);
        Program.Wait(1.5f);
        Assert.Equal("1,000", Text("score"));
        Program.Tap("Restart");
        Program.Tap("Play");
        Program.Tap("Quit");
        Program.Tap("Yes");
        Assert.Equal("0", Text("score"));
    }

    [Fact]
    public void AudiencePollPausesShowsTheAnswerAndIsUsedOnce()
    {
        Program.Tap("Play");
        var right = Right;
        Program.Tap("Audience");
        Assert.True(Shown("AudiencePoll") && Shown("Poll" + right));
        Assert.False(Playing("CountDownSound"));
        Program.Wait(1);
        Assert.Equal("45", Text("Timing"));
        Program.Tap("PollBack");
        Assert.False(Shown("AudiencePoll"));
        Assert.True(Playing("CountDownSound") && Shown("AudienceUsed"));
        Program.Tap("Audience");
        Assert.False(Shown("AudiencePoll"));
    }

    [Fact]
    public void PhoneAFriendRingsThenGivesTheAnswer()
    {
        Program.Tap("Play");
        var right = Right;
        Program.Tap("Phone");
        Assert.True(Shown("PhoneAFriend") && !Playing("CountDownSound"));
        Program.Tap("Friend1");
        Assert.False(Shown("Friend2") || Shown("Friend3"));
        Program.Wait(1);
        Assert.True(Shown("Ringing"));
        // The ringing must end, with no answer yet, within five seconds of the tap; the answer
        // follows within five more frames.
        Program.Wait(4);
        Assert.False(Shown("Ringing") || Shown("PhoneBack"));
        Program.Wait(0.1f);
        Assert.True(Shown("FriendSays" + right) && Shown("PhoneBack"));
        Program.Tap("PhoneBack");
        Assert.False(Shown("PhoneAFriend"));
        Assert.True(Playing("CountDownSound") && Shown("PhoneUsed"));
        Program.Tap("Phone");
        Assert.False(Shown("PhoneAFriend"));
    }

    [Fact]
    public void FiftyFiftyHidesTwoWrongAnswersOnce()
    {
        Program.Tap("Play");
        var right = Right;
        Program.Tap("FiftyFifty");
        Assert.Equal(2, AnswersShown);
        Assert.True(Shown(right) && Shown("FiftyFiftyUsed"));
        Answer(1);
        Program.Tap("FiftyFifty");
        // On the next question all four answers show again, and the used fifty-fifty does nothing.
        Assert.Equal(4, AnswersShown);
    }

    [Fact]
    public void LifelinesAreRefusedWhileAnotherPanelIsOpen()
    {
        Program.Tap("Play");
        Program.Tap("Audience");
        Program.Tap("Phone");
        Program.Tap("FiftyFifty");
        Assert.False(Shown("PhoneAFriend"));
        Assert.Equal(4, AnswersShown);
        Load("MainMenu");
        Program.Tap("Play");
        Program.Tap("Phone");
        Program.Tap("Audience");
        Assert.False(Shown("AudiencePoll"));
    }

    [Fact]
    public void SwitchReplacesTheQuestionOnceInEachPicker()
    {
        Program.Tap("Play");
        var first = Variant(1);
        Program.Tap("Switch");
        Assert.NotEqual(first, Variant(1));
        Assert.True(Shown("SwitchUsed"));
        Answer(1);
        var second = Variant(2);
        Program.Tap("Switch");
        Assert.Equal(second, Variant(2));
        Load("MainMenu");
        Program.Tap("Play");
        Answer(1);
        second = Variant(2);
        Program.Tap("Switch");
        // A fresh load gives the slot-2 picker a new switch, so the variant changes this time.
        Assert.NotEqual(second, Variant(2));
    }

    [Fact]
    public void WalkAwayAsksAndBanksTheCurrentLevel()
    {
        Program.Tap("Play");
        Program.Tap("Quit");
        Assert.True(Shown("QuitPanel") && !Playing("CountDownSound"));
        Program.Tap("No");
        Assert.True(!Shown("QuitPanel") && Playing("CountDownSound"));
        Answer(1);
        Program.Tap("Quit");
        Program.Tap("Yes");
        Assert.True(Shown("PlayerNamePanel"));
        // The prefs are read directly, without saving, so only the in-memory value is checked.
        Assert.Equal(1, PlayerPrefs.GetInt("sc"));
    }

    [Fact]
    public void HighScoreIsSavedWithTheNameAndSurvivesARestart()
    {
        Program.Tap("Play");
        Answer(2);
        Program.Tap(Wrong);
        Program.Wait(1.3f);
        Program.Type("Ann");
        Program.Tap("OK");
        Assert.False(Shown("PlayerNamePanel"));
        Assert.Equal("1,000", Text("HighScoreInr"));
        Assert.Equal("Ann", Text("PlayerName"));
        // Saving, clearing and loading round-trips through the temp file. The score and name must
        // survive its tab-separated lines.
        PlayerPrefs.Save();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Load();
        Load("MainMenu");
        Program.Tap("HighScore");
        Assert.Equal("1,000", Text("HighScoreInr"));
        Assert.Equal("Ann", Text("PlayerName"));
    }

    [Fact]
    public void HighScoreIsKeptOnlyWhenBeaten()
    {
        PlayerPrefs.SetInt("sc", 7);
        Program.Tap("Play");
        Answer(2);
        Program.Tap(Wrong);
        Program.Wait(1.5f);
        Assert.True(Shown("Scorepanel") && !Shown("PlayerNamePanel"));
        // A best of 1 set before the load must not be overwritten by a game that also reaches 1.
        PlayerPrefs.SetInt("sc", 1);
        Load("MainMenu");
        Program.Tap("Play");
        Answer(1);
        Program.Tap("Quit");
        Program.Tap("Yes");
        Assert.True(Shown("Scorepanel") && !Shown("PlayerNamePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("sc"));
    }

    [Fact]
    public void ResetClearsTheSavedBestAndName()
    {
        PlayerPrefs.SetInt("sc", 5);
        PlayerPrefs.SetString("plname", "Ann");
        Program.Tap("Reset");
        Program.Tap("HighScore");
        Assert.Equal("0", Text("HighScoreInr"));
        Assert.Equal("", Text("PlayerName"));
    }

    [Fact]
    public void RestartLoadsMainMenuWithFreshLifelines()
    {
        Program.Tap("Play");
        Program.Tap("Audience");
        Program.Tap("PollBack");
        Program.Tap(Wrong);
        Program.Wait(1.5f);
        Program.Tap("Restart");
        Assert.True(Shown("Play") && !Shown("Scorepanel"));
        Program.Tap("Play");
        Assert.False(Shown("AudienceUsed"));
        Program.Tap("Audience");
        Assert.True(Shown("AudiencePoll"));
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Program.Tap("Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MoreGamesOpensItsAddress()
    {
        Program.Tap("MoreGames");
        // OpenURL prints "opens" and the address to the captured output.
        Assert.Contains("opens https://moregames.example/list", output.ToString());
    }

    [Fact]
    public void ShowLevelPlaysTheLadderForwardAndBackInTurn()
    {
        Program.Tap("Play");
        var ladder = GameObject.Find("Ladder").GetComponent<Animation>();
        Program.Tap("ShowLevel");
        // Comparing a tuple checks the play count and the clip speed in one assertion.
        Assert.Equal((1, 1f), (ladder.timesPlayed, ladder["Show Level"].speed));
        Program.Tap("ShowLevel");
        Assert.Equal((2, -1f), (ladder.timesPlayed, ladder["Show Level"].speed));
    }

    [Fact]
    public void MainMenuRequestsABottomBanner()
    {
        // The banner request is printed during the constructor's MainMenu load.
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID requested, size Banner, position Bottom", output.ToString());
    }

    [Fact]
    public void NameEntryStoresShowsAndLogsTheName()
    {
        // Type fills the first shown input field, which here is NameInput.
        Program.Type("Bob");
        Program.Tap("SaveName");
        Assert.Equal("Bob", PlayerPrefs.GetString("name"));
        Assert.Equal("Bob", Text("NameText"));
        Program.Tap("LogName");
        // Debug.Log writes to the error stream, which is captured in errors.
        Assert.Contains("Bob", errors.ToString());
    }
}
