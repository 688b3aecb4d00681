// The start: it does the engine's part and no more. It registers how the scenes Intro and MainMenu
// are built from the classes of src/, with placeholder texts and no art, loads Intro and runs the
// player loop at a fixed step. It reads the player's taps from standard input, one line at a time,
// and prints what changes on screen after each line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the Intro and MainMenu scenes from components and drives the player loop from text
/// commands. Tap and Type each advance exactly one frame and Wait advances whole frames, all
/// through the static state of PlayerLoop that Print also reads.
/// </summary>
public static class Program
{
    /// <summary>Seconds per frame of the player loop.</summary>
    public const float Step = 0.02f;
    /// <summary>
    /// Answer letters in index order: index 0 is A, so a right index of 2 names button C. The scene
    /// build, the poll labels and the friend answers all rely on this order.
    /// </summary>
    static readonly string[] Letters = { "A", "B", "C", "D" };
    /// <summary>
    /// Each object shown at the last Print, mapped to its Describe text. Print compares against it
    /// and then replaces it, so the first Print reports every shown object as shown.
    /// </summary>
    static Dictionary<GameObject, string> screen = new Dictionary<GameObject, string>();
    /// <summary>
    /// The object list Print last saw. PlayerLoop.Clear swaps in a new list on every scene load, so
    /// a different reference means a new scene.
    /// </summary>
    static List<GameObject> scene;

    public static void Main()
    {
        RegisterScenes();
        // Prefs are loaded before any scene is built, so anything read during the first frame sees
        // the saved values.
        PlayerPrefs.Load();
        // LoadScene only records the name; the builder is looked up in SceneManager.scenes at the
        // next step, so RegisterScenes must come first.
        SceneManager.LoadScene("Intro");
        // The step builds Intro at its start and runs that scene's Awake and Start in the same
        // frame, before the first Print.
        PlayerLoop.Step(Step);
        Print();
        // The quit flag is checked before reading, so after a tap on Exit no further line is read.
        for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null;)
        {
            Do(line.Trim());
            Print();
        }
        // Prefs are written only when the loop ends normally.
        PlayerPrefs.Save();
    }

    public static void RegisterScenes()
    {
        SceneManager.scenes["Intro"] = BuildIntro;
        SceneManager.scenes["MainMenu"] = BuildMainMenu;
    }

    /// <summary>A button's name taps it; "type TEXT" fills the input field; "wait SECONDS" lets time pass.</summary>
    public static void Do(string line)
    {
        // The number is parsed with the invariant culture, so "wait 1.5" means one and a half
        // seconds in any locale. A "wait" with an unparsable number falls through to Tap: "wait x"
        // prints that no button named "wait x" is on screen.
        if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Wait(seconds);
        else if (line.StartsWith("type ")) Type(line.Substring(5));
        else if (line != "") Tap(line);
    }

    public static void Tap(string name)
    {
        // Find returns the first object, in creation order, whose whole parent chain is active.
        // Exit and Restart each exist under two panels, so the first shown one is tapped.
        var button = GameObject.Find(name)?.GetComponent<Button>();
        if (button == null) Console.WriteLine($"no button named {name} on screen");
        else button.onClick.Invoke();
        // A frame passes even when no button was found, so every command line moves time on.
        PlayerLoop.Step(Step);
    }

    public static void Type(string text)
    {
        // Takes the first shown InputField in creation order; when NameInput and PlayerNameField
        // are both shown, NameInput is filled because it was created earlier.
        var field = PlayerLoop.objects.Where(o => o.activeInHierarchy)
            .Select(o => o.GetComponent<InputField>()).FirstOrDefault(f => f != null);
        if (field == null) Console.WriteLine("no input field on screen");
        else field.text = text;
        PlayerLoop.Step(Step);
    }

    public static void Wait(float seconds)
    {
        // Rounds to whole frames: 1.3 s / 0.02 gives 65 steps and 0.1 s gives 5. A value of about
        // 0.01 s or less gives no frame, and a negative value does nothing.
        for (int i = (int)Math.Round(seconds / Step); i > 0; i--) PlayerLoop.Step(Step);
    }

    /// <summary>Prints the objects shown and hidden since the last call, and those whose text, colour or sound changed.</summary>
    static void Print()
    {
        if (scene != PlayerLoop.objects) Console.WriteLine($"scene {SceneManager.activeScene}");
        scene = PlayerLoop.objects;
        // Only shown objects are described, so a hidden object's text change goes unreported until
        // it is shown again.
        var now = PlayerLoop.objects.Where(o => o.activeInHierarchy).ToDictionary(o => o, Describe);
        // Iterating the live list keeps creation order. Objects of the previous scene are not in
        // it, so a scene change never prints them as hidden.
        foreach (var o in PlayerLoop.objects)
        {
            // A hidden object is reported only if it has no parent or its parent is still shown.
            // Hiding a panel therefore prints one line for the panel, not one for each child.
            bool was = screen.TryGetValue(o, out var before), shown = now.TryGetValue(o, out var after);
            if (shown && !was) Console.WriteLine($"shown {o.name}{after}");
            else if (was && !shown && (o.parent == null || now.ContainsKey(o.parent))) Console.WriteLine($"hidden {o.name}");
            else if (shown && before != after) Console.WriteLine($"changed {o.name}{after}");
        }
        screen = now;
    }

    static string Describe(GameObject o)
    {
        var parts = new List<string>();
        if (o.GetComponent<Text>() is Text text) parts.Add($"\"{text.text}\"");
        if (o.GetComponent<InputField>() is InputField field) parts.Add($"input \"{field.text}\"");
        // White is the default Graphic colour and is left out, so an answer button prints nothing
        // until its colour changes, for example to green or red.
        if (o.GetComponent<Image>() is Image image && !image.color.Equals(new Color(1, 1, 1, 1)))
            parts.Add(image.color.Equals(Color.green) ? "green" : image.color.Equals(Color.red) ? "red" : $"colour {image.color}");
        if (o.GetComponent<AudioSource>() is AudioSource sound)
            parts.Add(sound.isPlaying ? $"sound playing, start {sound.timesPlayed}" : sound.paused ? "sound paused" : "sound stopped");
        if (o.GetComponent<Animation>() is Animation animation)
            parts.AddRange(animation.states.Select(s => $"animation {s.Key} at speed {s.Value.speed}, played {animation.timesPlayed} times"));
        // Each part is prefixed with a space so it follows the name directly. An object with none
        // of these components gives an empty string.
        return string.Concat(parts.Select(p => " " + p));
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        // The GameObject constructor adds the object to the current PlayerLoop.objects. Building
        // must therefore run after PlayerLoop.Clear, which LoadPending guarantees.
        var o = new GameObject(name) { parent = parent };
        o.SetActive(active);
        return o;
    }

    static Text Label(string name, GameObject parent, string text, bool active = true)
    {
        var label = Obj(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Btn(string name, GameObject parent, params UnityAction[] onClick)
    {
        var o = Obj(name, parent);
        var button = o.AddComponent<Button>();
        // Listeners run in the order given when the button is tapped.
        foreach (var call in onClick) button.onClick.AddListener(call);
        return o;
    }

    /// <summary>
    /// A sound is parentless and active, so GameObject.Find reaches it by name.
    /// </summary>
    static AudioSource Sound(string name) => Obj(name, null).AddComponent<AudioSource>();

    static void BuildIntro()
    {
        var intro = Obj("Intro", null).AddComponent<Intro>();
        // Both logos are built hidden and parentless.
        intro.logo = Obj("Logo", null, false);
        intro.KbcLogo = Obj("SecondLogo", null, false);
        intro.kbcIntroSound = Sound("IntroSound");
    }

    static void BuildMainMenu()
    {
        var controller = Obj("GameController", null);
        var game = controller.AddComponent<AllComponentScript>();
        controller.AddComponent<admob>();
        game.InterstialAds = Obj("InterstialAds", null);
        game.InterstialAds.AddComponent<AdmobInterstial>();
        // AllComponentScript.Start finds these by name, so they are shown when the scene loads.
        foreach (var name in new[] { "CountDownSound", "WrongAnswerSound", "RightAnswerSound", "SuspenceSound" }) Sound(name);
        game.CongratulatonSound = Sound("CongratulationSound");

        game.MainMenu = Obj("MainMenu", null);
        Btn("Play", game.MainMenu, game.Play);
        Btn("HighScore", game.MainMenu, game.hiscoretext);
        Btn("Reset", game.MainMenu, game.ResetPlayerPreferps);
        Btn("MoreGames", game.MainMenu, game.moregames);
        Btn("Exit", game.MainMenu, game.Exit);
        // NameEntry sits under MainMenu, so it and its buttons are hidden whenever MainMenu is.
        var entry = Obj("NameEntry", game.MainMenu).AddComponent<NewBehaviourScript>();
        entry.ifeld = Obj("NameInput", entry.gameObject).AddComponent<InputField>();
        entry.newText = Label("NameText", entry.gameObject, "", false);
        Btn("SaveName", entry.gameObject, entry.butt);
        Btn("LogName", entry.gameObject, entry.reset);

        // Scorepanel and PlayerNamePanel are built active and parentless, so they are on screen
        // from the first frame unless a script hides them.
        var scorePanel = Obj("Scorepanel", null);
        Label("score", scorePanel, "");
        Btn("Restart", scorePanel, game.Restart);
        Btn("Exit", scorePanel, game.Exit);
        var namePanel = Obj("PlayerNamePanel", null);
        Label("NewBest", namePanel, "A new high score! Type your name");
        game.field = Obj("PlayerNameField", namePanel).AddComponent<InputField>();
        Btn("OK", namePanel, game.hiscorepanel);
        // HiscorePanel starts hidden, and Restart under it can only be tapped once it is shown.
        game.HiscorePanel = Obj("HiscorePanel", null, false);
        game.HighScoreInr = Label("HighScoreInr", game.HiscorePanel, "");
        game.PlayerName = Label("PlayerName", game.HiscorePanel, "");
        Btn("Restart", game.HiscorePanel, game.Restart);

        // GameStart is built hidden; its children are active, so they all appear together when it
        // is shown.
        var play = game.GameStart = Obj("GameStart", null, false);
        game.CountDownPanel = Obj("CountDownPanel", play);
        game.Timing = Label("Timing", game.CountDownPanel, "");
        var ladder = Obj("Ladder", play);
        game.anim = ladder.AddComponent<Animation>();
        game.anim.AddClip("Show Level");
        game.Speed = -1;
        // Rung1 to Rung12 are stored at indices 0 to 11.
        game.Showlevelimg = Enumerable.Range(1, 12).Select(n => Obj($"Rung{n}", ladder, false)).ToArray();
        Btn("ShowLevel", play, game.ShowingLevel);
        Btn("Quit", play, game.QuitButton);
        game.QuitPnl = Obj("QuitPanel", play, false);
        Label("QuitQuestion", game.QuitPnl, "Walk away with your prize?");
        Btn("Yes", game.QuitPnl, game.QuitButtonYes);
        Btn("No", game.QuitPnl, game.QuitButtonNo);
        game.SevenCongratPanel = Obj("MilestonePanel", play, false);
        Label("Milestone", game.SevenCongratPanel, "32,000 is safe");
        Btn("MilestoneOK", game.SevenCongratPanel, game.sevcongrats);
        game.fiftyfifyUsedImg = Label("FiftyFiftyUsed", play, "fifty-fifty used", false).gameObject;
        game.aduienceUsed = Label("AudienceUsed", play, "audience poll used", false).gameObject;
        game.phoneoffriendused = Label("PhoneUsed", play, "phone a friend used", false).gameObject;
        game.AddOneChange = Label("SwitchUsed", play, "switch question used", false).gameObject;
        game.adienceObject = Obj("AudiencePoll", play, false);
        // adnsAnswer holds PollA to PollD at indices 0 to 3, all hidden.
        game.adnsAnswer = Letters.Select(x => Label($"Poll{x}", game.adienceObject, $"The audience says {x}", false).gameObject).ToArray();
        Btn("PollBack", game.adienceObject, game.adienceBack);
        game.phoneoffrined = Obj("PhoneAFriend", play, false);
        // by1 enables boy[0], by3 boy[1] and by2 boy[2].
        UnityAction[] friends = { game.by1, game.by3, game.by2 };
        // Buttons are named by position, so Friend2 runs by3 and Friend3 runs by2.
        game.boy = friends.Select((by, i) => Btn($"Friend{i + 1}", game.phoneoffrined, by).AddComponent<Animator>()).ToArray();
        game.ring = Label("Ringing", game.phoneoffrined, "Ringing...", false);
        game.pfans = Letters.Select(x => Label($"FriendSays{x}", game.phoneoffrined, $"Your friend says {x}", false)).ToArray();
        game.PhnOfBackButton = Btn("PhoneBack", game.phoneoffrined, game.phonfrndBack);

        UnityAction[] rights = { game.FirstQuistion, game.SecondQuistion, game.ThirdQuistion, game.FourthQuistion,
            game.FifthQuistion, game.SixQuistion, game.SevenQuistion, game.EightQuistion, game.NineQuistion,
            game.TenQuistion, game.ElevenQuistion, game.TwelveQuistion };
        UnityAction[] polls = { game.adsnAnwer_A, game.adsnAnwer_B, game.adsnAnwer_C, game.adsnAnwer_D };
        UnityAction[] calls = { game.pfA, game.pfB, game.pfC, game.pfD };
        // Thirteen entries: the twelve question slots at indices 0 to 11 and the final screen at
        // index 12.
        game.Quistions = new GameObject[13];
        for (int s = 0; s < 12; s++)
        {
            // Only slot 1 is active, and all its variants are built hidden, so no question shows
            // until a script activates one.
            var slot = game.Quistions[s] = Obj($"Q{s + 1}", play, s == 0);
            // Slot 1 switches over nine variants, the others over four.
            var variants = new GameObject[s == 0 ? 9 : 4];
            UnityAction change;
            if (s == 0)
            {
                var picker = slot.AddComponent<Rndadienanswer>();
                picker.answers = variants;
                change = picker.changeQuistion;
            }
            else
            {
                var picker = slot.AddComponent<RndQst2>();
                picker.ans = variants;
                change = picker.changeQuistion;
            }
            for (int v = 0; v < variants.Length; v++)
            {
                // Spreads the right answers. Slot 1, variant 1 (s 0, v 0) gives A. Slot 3, variant
                // 2 gives (2 + 1) % 4 = 3, which is D. Slot 1's nine variants cycle A B C D A B C
                // D A.
                int right = (s + v) % 4;
                var variant = variants[v] = Obj($"Q{s + 1}V{v + 1}", slot, false);
                Label("Question", variant, $"Question {s + 1}, variant {v + 1}: the right answer is {Letters[right]}");
                var answers = Letters.Select(x => Btn(x, variant)).ToArray();
                for (int a = 0; a < 4; a++)
                {
                    // The Image lets Describe report the button's colour.
                    answers[a].AddComponent<Image>();
                    var script = answers[a].AddComponent<ButtonScript>();
                    var onClick = answers[a].GetComponent<Button>().onClick;
                    // The right answer runs Right_Answer and then the slot's handler.
                    onClick.AddListener(a == right ? script.Right_Answer : script.Wrong_Answer);
                    if (a == right) onClick.AddListener(rights[s]);
                }
                var fifty = variant.AddComponent<fiftyfifty>();
                // Takes the first two wrong answers in A–D order: with C right, these are A and B,
                // which leaves C and D.
                fifty.WrongAnswers = answers.Where((answer, a) => a != right).Take(2).ToArray();
                Btn("FiftyFifty", variant, fifty.Wrongans);
                // Both lifeline handlers are chosen by the right answer's index, matching the
                // order of Letters.
                Btn("Audience", variant, polls[right]);
                Btn("Phone", variant, calls[right]);
                Btn("Switch", variant, change);
            }
        }
        // The final screen is built hidden under GameStart.
        game.Quistions[12] = Obj("FinalScreen", play, false);
        game.congratpanle = Obj("CongratPanel", game.Quistions[12]);
        Label("Congratulation", game.congratpanle, "You have won 1,000,000!");
        Btn("Collect", game.congratpanle, game.Congratulationpanels);
    }
}
