/*
 * Builds a scene by hand once its name is accepted. SceneManager.LoadScene first clears every
 * object not kept, and then the objects are created: the sound player and commons that every scene
 * has, the stage or ending objects, and the social post object. Make adds each component in turn,
 * so each Awake runs before any field is set here. Start runs on the first frame, after these
 * fields are in place. All fifteen stages get the same layout and values.
 */
using System;
using SocialConnector;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes as Unity would load them: the objects, their components and the values set in
/// the inspector.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Loads Stage1 ... Stage15 or Ending; false for any other name.
    /// </summary>
    public static bool Load(string name)
    {
        // The check allows Stage1 to Stage15 only, so Stage0, Stage16 and a bare "Stage" are
        // refused. TryParse also accepts forms such as "Stage07" or "Stage+3" as stages 7 and 3.
        bool stage = name.StartsWith("Stage") && int.TryParse(name.Substring(5), out int number) && number >= 1 && number <= 15;
        if (!stage && name != "Ending")
        {
            return false;
        }
        // This runs only after the name is accepted, so a refused name leaves the current scene
        // whole.
        SceneManager.LoadScene(name);
        var sound = Make("SoundManegers", Vector3.zero, typeof(AudioSource), typeof(SEplayer));
        for (int i = 1; i <= 25; i++)
        {
            // The public fields sound01 to sound25 are filled by reflection, D2 giving two digits.
            // Each clip is named after its field, so a played sound prints that name.
            typeof(SEplayer).GetField($"sound{i:D2}").SetValue(sound.GetComponent<SEplayer>(), new AudioClip { name = $"sound{i:D2}" });
        }
        Make("commons", Vector3.zero, typeof(commons));
        if (stage)
        {
            BuildStage();
        }
        else
        {
            var ending = Make("Endegg", Vector3.zero, typeof(Text), typeof(Endegg));
            // The text field is wired after AddComponent, so the ending script's Awake has already
            // run without it.
            ending.GetComponent<Endegg>().targetText1 = ending.GetComponent<Text>();
        }
        Make("SocialConnectorPost", Vector3.zero, typeof(SocialConnectorPost));
        return true;
    }

    /// <summary>
    /// Creates the stage objects and sets the values each script would get from the inspector.
    /// </summary>
    static void BuildStage()
    {
        var cube = Make("MainCube", new Vector3(0, 0.5f, 0), typeof(Renderer), typeof(Rigidbody), typeof(Collider), typeof(CubeKaiten));
        // The tag is set after Awake, so scripts see Player from Start on.
        cube.tag = "Player";
        Make("Camera", Vector3.zero, typeof(CameraTsuijyu));
        Make("Shadow", Vector3.zero, typeof(Shadoumove));
        var kaiten = cube.GetComponent<CubeKaiten>();
        kaiten.canvasGroup01 = Make("CanvasClear", Vector3.zero, typeof(Canvas), typeof(CanvasGroup)).GetComponent<CanvasGroup>();
        kaiten.canvasGroup02 = Make("CanvasRakka", Vector3.zero, typeof(Canvas), typeof(CanvasGroup)).GetComponent<CanvasGroup>();
        // Both groups start hidden; otherwise CanvasGroup would start at alpha 1.
        kaiten.canvasGroup01.alpha = 0;
        kaiten.canvasGroup02.alpha = 0;
        kaiten.Starpika = new Sprite { name = "Starpika" };
        var starOff = new Sprite { name = "Star" };
        for (int i = 1; i <= 5; i++)
        {
            // Makes star01 to star05 and their twins star01r to star05r, all sharing one Star
            // sprite.
            Make($"star0{i}", Vector3.zero, typeof(Image), typeof(Button), typeof(Animator)).GetComponent<Image>().sprite = starOff;
            Make($"star0{i}r", Vector3.zero, typeof(Image), typeof(Button), typeof(Animator)).GetComponent<Image>().sprite = starOff;
        }
        Make("GoalFlug", new Vector3(8, 0, -8), typeof(Renderer));
        // The Goal script's callmezot is set to the object's own name.
        Make("Goal", new Vector3(8, 0.5f, -8), typeof(Goaltriger)).GetComponent<Goaltriger>().callmezot = "Goal";
        for (int i = 1; i <= 4; i++)
        {
            var kabe = Make($"Kabe0{i}", Vector3.zero, typeof(Kabe)).GetComponent<Kabe>();
            // Each wall gets two strings built from its number, so Kabe03 gets Kabe03true and
            // Kabe03false.
            kabe.callmezot01 = $"Kabe0{i}true";
            kabe.callmezot02 = $"Kabe0{i}false";
        }
        Make("CubeStopper", new Vector3(4, 0.5f, 0), typeof(CubeStopper));
        Make("CubeStopper2", new Vector3(4, 0.5f, -4), typeof(CubeStopper2)).GetComponent<CubeStopper2>().cb01 = "Cubestop1";
        for (int i = 1; i <= 2; i++)
        {
            // The gems stand at x = 2 and x = 4. Each is then put under its own root at the
            // origin, and the parent setter keeps its world position of (2i, 0.5, 0).
            var gem = Make($"Houseki0{i}", new Vector3(2 * i, 0.5f, 0), typeof(Renderer), typeof(HousekiGet), typeof(AutoRotate));
            gem.GetComponent<AutoRotate>().RotateY = 90;
            gem.transform.parent = Make($"HousekiRoot0{i}", Vector3.zero).transform;
        }
        Make("Bakuhatsu01", new Vector3(6, 0.5f, 0), typeof(Bakuhatsu01));
        Make("Chakuchi", new Vector3(6, 0, -4), typeof(Chakuchi));
        var speedUp = Make("SpeedUp", new Vector3(1, 0.1f, 0), typeof(Renderer), typeof(Speed)).GetComponent<Speed>();
        speedUp.sb01 = "Speedup";
        speedUp.Sound01 = "SE_010";
        var speedDown = Make("SpeedDown", new Vector3(3, 0.1f, 0), typeof(Renderer), typeof(Speed)).GetComponent<Speed>();
        speedDown.sb01 = "SpeedDown";
        speedDown.Sound01 = "SE_011";
        // Ochibashi starts with constraints FreezeAll, which show prints until a script changes
        // it.
        Make("Ochibashi", new Vector3(5, 0, 0), typeof(Renderer), typeof(Rigidbody), typeof(Ochibashi)).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        Make("Fitter", new Vector3(1, 0.5f, 1), typeof(Fitter));
        Make("Pre001", new Vector3(8, 0, -8), typeof(Renderer), typeof(Pre001));
        Make("OBJDeleter", Vector3.zero, typeof(OBJDeleter)).GetComponent<OBJDeleter>().DeleteTime = 3;
        Make("navigation", Vector3.zero, typeof(SpriteRenderer), typeof(navigation));
        // The second navigation sprite starts fully transparent, while navigation keeps the opaque
        // white default.
        Make("navinavi02", Vector3.zero, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Make("navisc01", new Vector3(2, 0.5f, 0), typeof(navisc01));
        Make("navisc02", new Vector3(4, 0.5f, -2), typeof(navisc02));
        // IAPButton shares this object with MoneyPlus, so the PurchaseFailed message sent after a
        // buy reaches the MoneyPlus script.
        Make("MoneyPlus", Vector3.zero, typeof(MoneyPlus), typeof(IAPButton));
    }

    /// <summary>
    /// The new object is live in the current scene, and its position is set before any component
    /// exists. Components are added in the order given, and each Awake runs at once, so an Awake
    /// can find the components added before it but not those added after.
    /// </summary>
    static GameObject Make(string name, Vector3 position, params Type[] components)
    {
        var made = new GameObject(name);
        made.transform.position = position;
        foreach (Type component in components)
        {
            made.AddComponent(component);
        }
        return made;
    }
}
