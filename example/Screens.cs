using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The game's three screens, built as their scenes place their objects: the start screen ("Start"),
// the game ("01") and the game-over screen ("QuitScene").
public static class Screens
{
    public static string Current;
    // The buttons of the current screen: each calls its script's handler with the argument the scene gives it.
    public static readonly Dictionary<string, Action> Buttons = new Dictionary<string, Action>();
    public static PlayerControl Player;
    public static CreatAll Creator;

    public static void Load(string name)
    {
        Engine.Objects.Clear();
        Buttons.Clear();
        Current = name;
        if (name == "01")
        {
            Game();
        }
        else if (name == "QuitScene")
        {
            Button("restart", Place(0f, 0f).AddComponent<CXButton>().CXButtonClick, "01");
            Button("quit", Place(0f, 0f).AddComponent<isQuitButton>().QuitButtonClick, "");
        }
        else
        {
            Button("start", Place(0f, 0f).AddComponent<StartButton>().OnStartButton, "01");
            Button("quit", Place(0f, 0f).AddComponent<QuitButton>().QuitButtonClick, "");
        }
    }

    static void Game()
    {
        // The ground's top is at y -2.6, where the illnesses (y -2.09) come along.
        Box(Place(0f, -3.1f), 80f, 1f, false);
        var player = Place(-15f, -1.8f);
        player.tag = "Player";
        Box(player, 1f, 1.6f, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        Player = player.AddComponent<PlayerControl>();
        Player.JumpForce = 400f;
        foreach (var x in new[] { -19f, 0f, 19f })
            Place(x, 0f).AddComponent<BgMove>().MoveSpeed = 2;
        var age = Place(0f, 0f);
        age.AddComponent<Text>();
        age.AddComponent<Uitime>();
        var money = Place(0f, 0f);
        money.AddComponent<Text>();
        money.AddComponent<UiMoney>();
        Creator = Place(0f, 0f).AddComponent<CreatAll>();
        Creator.Money = Prefab<GetMoney>(0.6f, 0.6f);
        Creator.Box = Prefab<GetBox>(1f, 1f);
        Creator.Box.AddComponent<Animator>();
        Creator.BlueBox = Prefab<GetBlueBox>(1f, 1f);
        Creator.BlueBox.AddComponent<Animator>();
        Creator.House = Prefab<HouseControll>(2f, 2f);
        Creator.Wife = Prefab<WifeControll>(1f, 1.6f);
        var wifeMini = new GameObject();
        wifeMini.AddComponent<WifeMini>();
        Creator.Wife.GetComponent<WifeControll>().WifeMini = wifeMini;
        Creator.Emeny1 = Prefab<Emeny1>(0.8f, 0.8f);
        Place(0f, 0f).AddComponent<GameOver>().Php = Player;
    }

    static GameObject Place(float x, float y)
    {
        var o = new GameObject();
        o.transform.position = new Vector3(x, y, 0f);
        Engine.Objects.Add(o);
        return o;
    }

    static void Box(GameObject o, float width, float height, bool trigger)
    {
        var box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
    }

    // A prefab is kept out of the scene: only its copies get frames.
    static GameObject Prefab<T>(float width, float height) where T : MonoBehaviour, new()
    {
        var o = new GameObject();
        Box(o, width, height, true);
        o.AddComponent<T>();
        return o;
    }

    static void Button(string name, Action<string> click, string argument) => Buttons[name] = () => click(argument);
}
