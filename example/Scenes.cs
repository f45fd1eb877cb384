// The host's part of the scenes: what the Unity editor's scene files would hold, built in code.
// Scene 0 is the menu, scene 1 the game. Art is not here: sprites are blank placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register hands BuildMenu and BuildGame to Engine, which calls one inside Load after dropping the
/// old scene's objects. Every new GameObject adds itself to the live scene, and Load runs Start
/// only after the builder returns, so each script's fields are filled before its Start reads them.
/// </summary>
public static class Scenes
{
    /// <summary>The panels and canvases of the current scene, and the panel each label sits on.</summary>
    public static readonly List<GameObject> Panels = new List<GameObject>();
    /// <summary>
    /// Program.Show lists a label only while its panel is active; a null panel, as LevelNo gets,
    /// lists it whatever is shown.
    /// </summary>
    public static readonly Dictionary<Text, GameObject> LabelPanel = new Dictionary<Text, GameObject>();

    public static void Register()
    {
        Engine.RegisterScene(0, BuildMenu);
        Engine.RegisterScene(1, BuildGame);
    }

    static void BuildMenu()
    {
        // Both collections are static and outlive a scene; without this, Show would keep printing
        // the previous scene's panels and labels.
        Clear();
        var menu = new GameObject("Menu").AddComponent<Ingametransitions>();
        menu.SideMenu = Panel("SideMenu", true);
        menu.SideButton = Panel("SideButton", true);
        menu.lvltrnscanva = Panel("lvltrnscanva", false);
        // These sprite names are what Show prints for the button and what the music test compares.
        menu.SoundOn = new Sprite { name = "Music" };
        menu.SoundOff = new Sprite { name = "InkMusic" };
        menu.Sound_Button = SoundButton(menu.SoundOn);
        menu.Sound = Audio("Music");
        // The menu's music plays on awake.
        menu.Sound.Play();
        // ChangeScene and its Animator share one object, so the script's animator field points at
        // a component beside it; the Animator here only prints each SetBool.
        var transition = new GameObject("Transition");
        transition.AddComponent<ChangeScene>().animator = transition.AddComponent<Animator>();
    }

    static void BuildGame()
    {
        Clear();
        var play = new GameObject("Game").AddComponent<PlayScript>();
        // OrderCanva and Lvltrsncnva start shown and GameBg hidden; the Playgame test expects a
        // click to turn these around.
        play.OrderCanva = Panel("OrderCanva", true);
        play.GameBg = Panel("GameBg", false);
        play.FailureCanva = Panel("FailureCanva", false);
        play.SuccessCanva = Panel("SuccessCanva", false);
        play.pausepanel = Panel("pausepanel", false);
        play.Lvltrsncnva = Panel("Lvltrsncnva", true);
        play.lvltrsncnvastr = Panel("lvltrsncnvastr", false);
        play.LevelNo = Label("LevelNo", null);
        // The plain counts sit on OrderCanva and the A set on GameBg, so Show lists each set only
        // while its panel is active.
        play.NoOfHam = Label("NoOfHam", play.OrderCanva);
        play.NoOfCheese = Label("NoOfCheese", play.OrderCanva);
        play.NoOfOnion = Label("NoOfOnion", play.OrderCanva);
        play.NoOfLettuce = Label("NoOfLettuce", play.OrderCanva);
        play.NoOfRedSauce = Label("NoOfRedSauce", play.OrderCanva);
        play.NoOfYellowSauce = Label("NoOfYellowSauce", play.OrderCanva);
        play.NoOfTomato = Label("NoOfTomato", play.OrderCanva);
        play.NoOfHamA = Label("NoOfHamA", play.GameBg);
        play.NoOfCheeseA = Label("NoOfCheeseA", play.GameBg);
        play.NoOfOnionA = Label("NoOfOnionA", play.GameBg);
        play.NoOfLettuceA = Label("NoOfLettuceA", play.GameBg);
        play.NoOfRedSauceA = Label("NoOfRedSauceA", play.GameBg);
        play.NoOfYellowSauceA = Label("NoOfYellowSauceA", play.GameBg);
        play.NoOfTomatoA = Label("NoOfTomatoA", play.GameBg);

        // An orthographic view 10 units high; the burger sits near its bottom, items spawn above its top.
        play.BurgerBase = Place(new GameObject("Burger") { tag = "BurgerBase" }, 0, -4.28f);
        // A solid box 2 wide and 0.5 high. A piece's 0.5-high trigger meets it once the centres
        // are under (0.5 + 0.5) / 2 = 0.5 apart in y, that is below y -3.78. The piece's 0.2-high
        // solid box needs under 0.35, below -3.93, so the trigger always touches first.
        Box(play.BurgerBase, 2, 0.5f, false);
        // BurgerPos starts on the base; the Playgame test expects the two positions to match.
        play.BurgerPos = Place(new GameObject("BurgerPos"), 0, -4.28f);
        // The spawn points sit at y 6, one unit above the view's top at y 5; their x values are
        // the tests' SpawnX.
        play.Instpos1 = Place(new GameObject("Instpos1"), -2, 6);
        play.Instpos2 = Place(new GameObject("Instpos2"), -0.7f, 6);
        play.Instpos3 = Place(new GameObject("Instpos3"), 0.7f, 6);
        play.Instpos4 = Place(new GameObject("Instpos4"), 2, 6);
        play.instantiated1 = new GameObject[10000];

        play.SoundOn = new Sprite { name = "Music" };
        play.SoundOff = new Sprite { name = "InkMusic" };
        play.Sound_Button = SoundButton(play.SoundOn);
        // None of these sources plays at build, unlike the menu's music; only a script's Play call
        // starts them.
        play.Clip = Audio("Clip");
        play.FailSound = Audio("FailSound");
        play.SuccessSound = Audio("SuccessSound");

        play.Tomato = Piece("Tomato", "Tomato");
        play.RedSauce = Piece("RedSauce", "RedSauce");
        play.YellowSauce = Piece("YellowSauce", "YellowSauce");
        play.Onion = Piece("Onion", "Onion");
        play.Ham = Piece("Ham", "Ham");
        // Tags, not names, are what the scripts and tests compare: CheeseSlice carries Cheese and
        // Stone carries ant.
        play.CheeseSlice = Piece("CheeseSlice", "Cheese");
        play.Lettuce = Piece("Lettuce", "Lettuce");
        play.BurgerUp = Piece("BurgerUp", "BurgerUp");
        play.Spider = Pest("Spider", "Spider");
        play.Stone = Pest("Stone", "ant");
        play.Snail = Pest("Snail", "Snail");
    }

    static void Clear()
    {
        Panels.Clear();
        LabelPanel.Clear();
    }

    static GameObject Panel(string name, bool active)
    {
        var panel = new GameObject(name);
        // An inactive panel stays among the scene's objects, but Engine skips it for Start, Update
        // and physics.
        panel.SetActive(active);
        Panels.Add(panel);
        return panel;
    }

    static Text Label(string name, GameObject panel)
    {
        var label = new GameObject(name).AddComponent<Text>();
        // The indexer means a label given twice keeps its last panel rather than throwing.
        LabelPanel[label] = panel;
        return label;
    }

    static Button SoundButton(Sprite sprite)
    {
        var button = new GameObject("Sound_Button");
        // The Image goes on the button's own object, where Button.image looks for it.
        button.AddComponent<Image>().sprite = sprite;
        return button.AddComponent<Button>();
    }

    static AudioSource Audio(string name) => new GameObject(name).AddComponent<AudioSource>();

    static GameObject Place(GameObject gameObject, float x, float y)
    {
        // The Vector2 widens to a Vector3 with z 0.
        gameObject.transform.position = new Vector2(x, y);
        return gameObject;
    }

    static void Box(GameObject gameObject, float width, float height, bool trigger)
    {
        var box = gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, 1);
        box.isTrigger = trigger;
    }

    /// <summary>A prefab, kept out of play until cloned: falls without gravity until the script says.</summary>
    static GameObject Prefab<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        var prefab = new GameObject(name) { tag = tag };
        prefab.AddComponent<T>();
        prefab.AddComponent<Rigidbody>().useGravity = false;
        // The Renderer carries the sortingOrder that the spawn test reads from clones.
        prefab.AddComponent<Renderer>();
        Engine.Prefab(prefab);
        return prefab;
    }

    /// <summary>The first box, a trigger a little taller than the solid second one, tells a landing.</summary>
    static GameObject Piece(string name, string tag)
    {
        var piece = Prefab<DownGameObject>(name, tag);
        // Both boxes are 1.6 wide. The trigger is added first, so GetComponent<BoxCollider>
        // returns it.
        Box(piece, 1.6f, 0.5f, true);
        Box(piece, 1.6f, 0.2f, false);
        return piece;
    }

    static GameObject Pest(string name, string tag)
    {
        var pest = Prefab<FailureDownMovers>(name, tag);
        // The pest has one trigger, 0.8 square. It meets the burger's box when the centres are
        // under (0.8 + 2) / 2 = 1.4 apart in x and (0.8 + 0.5) / 2 = 0.65 in y.
        Box(pest, 0.8f, 0.8f, true);
        return pest;
    }
}
