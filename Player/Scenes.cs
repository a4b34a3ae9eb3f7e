// The host's part that Unity's scene files play: builds the scenes Enter, Main, Levels and Game
// (build order 0 to 3) in code, sets the scripts' fields and wires the buttons. Sprites and clips
// are blank placeholders named after what they stand for.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The order of these calls fixes the build indices 0 to 3, so Program's LoadScene(0) builds
    /// Enter, and SceneTool.LoadScene(2) from Main's start button builds Levels.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Enter", BuildEnter);
        Engine.AddScene("Main", BuildMain);
        Engine.AddScene("Levels", BuildLevels);
        Engine.AddScene("Game", BuildGame);
    }

    /// <summary>
    /// Each Build method runs inside Engine.Frame after every root object that is not kept has been
    /// destroyed, so it must create its whole scene again.
    /// </summary>
    static void BuildEnter()
    {
        GameObject transition = Make("Transition");
        Animator animator = transition.AddComponent<Animator>();
        GameObject audio = Make("Audio");
        AudioSource music = audio.AddComponent<AudioSource>();
        // The music source is marked playing before any script gets Start, so the screen shows
        // music on from the first scene unless a script stops it.
        music.Play();
        AudioController audioController = audio.AddComponent<AudioController>();
        audioController.audioSource = music;
        // These names are what AudioSource.PlayOneShot records in Engine.sounds, and so what the
        // screen lists under sounds.
        audioController.SEs = new List<AudioClip> { new AudioClip { name = "ting" }, new AudioClip { name = "ding" } };
        Enter enter = Make("Enter").AddComponent<Enter>();
        enter.anim_ = animator;
        // Only these two objects are handed to Enter in DontDestroyList; the Enter object itself
        // is not in it.
        enter.DontDestroyList = new List<GameObject> { transition, audio };
    }

    static void BuildMain()
    {
        Image background = MakeImage("background");
        Setter setter = Make("Setter").AddComponent<Setter>();
        setter.AnimTime = MakeText("AnimTime");
        setter.SettingBorder = MakeText("SettingBorder");
        setter.SettingSE = MakeText("SettingSE");
        setter.SettingBGM = MakeText("SettingBGM");
        PlaySoundController sound = Make("PlaySoundController").AddComponent<PlaySoundController>();
        SceneTool sceneTool = Make("SceneTool").AddComponent<SceneTool>();
        DarkSetter darkSetter = Make("DarkSetter").AddComponent<DarkSetter>();
        // ting is added as the last listener of each Main button, and ButtonClickedEvent.Invoke
        // calls listeners in the order they were added, so the sound plays after the button's own
        // action.
        Action ting = () => sound.PlaySE(AudioSE.ting);
        // The dark button is built before the list so that the same Image is both one of the
        // buttons given to SetDark and darkSetImage, whose sprite name the screen prints after
        // "dark mode".
        Button dark = MakeButton("dark", null, darkSetter.ReFreshE, ting);
        // None of these buttons has a Text child, so Program names each by its object name, and a
        // typed line such as anim+ or start presses it; music runs ChangeBGM, then SetBGM, then
        // ting.
        List<Image> buttons = Images(
            MakeButton("anim-", null, () => setter.ChangeAnimTime(-1), ting),
            MakeButton("anim+", null, () => setter.ChangeAnimTime(1), ting),
            MakeButton("border", null, setter.ChangeSettingBorder, ting),
            MakeButton("sound", null, setter.ChangeSE, ting),
            MakeButton("music", null, setter.ChangeBGM, sound.SetBGM, ting),
            dark,
            MakeButton("start", null, () => sceneTool.LoadScene(2), ting));
        SetDark(darkSetter, new List<Image>(), background, buttons, setter.AnimTime, setter.SettingBorder, setter.SettingSE, setter.SettingBGM);
        darkSetter.darkSetImage = dark.GetComponent<Image>();
        darkSetter.sun = new Sprite { name = "sun" };
        darkSetter.moon = new Sprite { name = "moon" };
    }

    static void BuildLevels()
    {
        Image background = MakeImage("background");
        Text pageText = MakeText("Page");
        GameObject model = Make("Level");
        model.AddComponent<Image>();
        model.AddComponent<Button>();
        // The Text child must exist before MakePrefab, which takes out of Engine.objects only the
        // model and the direct children it has at that moment; each clone then carries a Text
        // child, so Program names a level button by the text it shows.
        MakeText("Text", model.transform);
        Engine.MakePrefab(model);
        SceneTool sceneTool = Make("SceneTool").AddComponent<SceneTool>();
        LevelsController controller = Make("LevelsController").AddComponent<LevelsController>();
        // pageText, model and levels are private [SerializeField] fields, so they are set by
        // reflection, while the public sceneTool is set directly.
        Serialize(controller, "pageText", pageText);
        Serialize(controller, "model", model);
        Serialize(controller, "levels", Make("Levels").transform);
        controller.sceneTool = sceneTool;
        List<Image> buttons = Images(
            MakeButton("left", null, controller.Left),
            MakeButton("right", null, controller.Right),
            MakeButton("back", null, () => sceneTool.LoadScene("Main")));
        SetDark(Make("DarkSetter").AddComponent<DarkSetter>(), new List<Image>(), background, buttons, pageText);
    }

    static void BuildGame()
    {
        GameController controller = Make("GameController").AddComponent<GameController>();
        SceneTool sceneTool = Make("SceneTool").AddComponent<SceneTool>();
        // The background is a button, so typing background calls UnChosen; Program still finds it
        // by that name and reads the colour of the Image MakeButton gave it.
        Button background = MakeButton("background", null, controller.UnChosen);
        Text levelnum = MakeText("LevelNum");
        Serialize(controller, "levelnumModel", levelnum);
        GameObject block = Make("Block");
        // Program shows this gray as '.' when no palette colour matches a block's colour.
        block.AddComponent<Image>().color = new Color(229f / 255f, 229f / 255f, 229f / 255f);
        Engine.MakePrefab(block);
        Serialize(controller, "blockModel", block);
        GameObject line = Make("Line");
        line.AddComponent<Image>();
        // Line clones sit under Lines, where Program's Grid sorts them into rows and columns, so
        // typing 1 2 presses the second line button of the top row.
        line.AddComponent<Button>();
        Engine.MakePrefab(line);
        Serialize(controller, "lineModel", line);
        GameObject littleBlock = MakeImage("LittleBlock").gameObject;
        Engine.MakePrefab(littleBlock);
        Serialize(controller, "littleBlockModel", littleBlock);
        Serialize(controller, "blocks", Make("Blocks").transform);
        Serialize(controller, "blocksLine", Make("Lines").transform);
        Serialize(controller, "littleblocks", Make("LittleBlocks").transform);
        controller.BlockImage = new List<Sprite>();
        // Program parses each sprite name as a number and draws the bit worth 2 as '|' and the bit
        // worth 1 as '--' beneath, so sprite 3 shows both marks and sprite 0 neither.
        for (int i = 0; i < 16; i++)
        {
            controller.BlockImage.Add(new Sprite { name = i.ToString() });
        }
        controller.select = MakeImage("Select").gameObject;
        // Program marks a cell with '*' when its localPosition equals Select's, so this starting
        // point marks no cell placed anywhere else.
        controller.select.transform.localPosition = new Vector2(8000, 8000);
        controller.wrongInput = MakeImage("WrongInput").transform;
        controller.wrongInput.localPosition = new Vector2(8000, 8000);
        Image finished = MakeImage("Finished");
        // Engine gives inactive objects no Start or Update, and Program leaves them off the screen
        // until they are activated.
        finished.gameObject.SetActive(false);
        controller.uiFinished = finished.gameObject;
        Image tutorial = MakeImage("Tutorial");
        tutorial.gameObject.SetActive(false);
        controller.tutorialObject = tutorial.gameObject;
        controller.tutorialText = MakeText("Text", tutorial.transform);
        controller.withdraw = MakeButton("undo", null, controller.WithdrawLeft);
        controller.warningObject = Make("Warning");
        controller.warningObject.SetActive(false);
        // The Warning component is added to an object already inactive, so it gets neither Start
        // nor Update while that object stays inactive.
        controller.warningObject.AddComponent<Warning>();
        MakeText("Text", controller.warningObject.transform);
        // next is a child of Finished, so it is active in the hierarchy, and therefore listed and
        // pressable, only while Finished is active; back runs SetOnAnim before the scene load is
        // queued.
        List<Image> buttons = Images(
            controller.withdraw,
            MakeButton("next", finished.transform, controller.NextLevel),
            MakeButton("back", null, sceneTool.SetOnAnim, () => sceneTool.LoadScene("Levels")));
        SetDark(Make("DarkSetter").AddComponent<DarkSetter>(), new List<Image> { finished, tutorial }, background.GetComponent<Image>(), buttons, levelnum, controller.tutorialText);
    }

    static GameObject Make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    static Image MakeImage(string name)
    {
        return Make(name).AddComponent<Image>();
    }

    static Text MakeText(string name, Transform parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// Every button gets an Image, which Images and Program's background lookup rely on, and its
    /// listeners run in the order given.
    /// </summary>
    static Button MakeButton(string name, Transform parent, params Action[] onClick)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<Image>();
        Button button = gameObject.AddComponent<Button>();
        foreach (Action call in onClick)
        {
            button.onClick.AddListener(call);
        }
        return button;
    }

    static List<Image> Images(params Button[] buttons)
    {
        return new List<Button>(buttons).ConvertAll(button => button.GetComponent<Image>());
    }

    /// <summary>
    /// Each scene build passes new lists, so no two DarkSetters share a list; only the background
    /// goes into images, and the buttons go into images2.
    /// </summary>
    static void SetDark(DarkSetter darkSetter, List<Image> UIs, Image background, List<Image> buttons, params Text[] texts)
    {
        darkSetter.UIs = UIs;
        darkSetter.images = new List<Image> { background };
        darkSetter.images2 = buttons;
        darkSetter.Texts = new List<Text>(texts);
    }

    /// <summary>
    /// Sets a [SerializeField] private field, as Unity's scene loader does.
    /// </summary>
    static void Serialize(object target, string field, object value)
    {
        // GetField returns null for a misspelled name, which makes SetValue throw a
        // NullReferenceException; private fields declared in a base class are not found this way.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
