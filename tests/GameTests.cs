using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts' money, age and the engine's scene are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Frames as the example runs them, building each scene that the scripts load.
    static void Run(float seconds)
    {
        // Rounding rather than truncating keeps the frame count right when the float product falls
        // just short: 2.1f * 50 is about 104.99999, which rounds to 105 frames; 0.04 gives 2.
        for (int i = 0; i < System.Math.Round(seconds * 50); i++)
        {
            // Engine.Frame has already emptied Objects when it returns a scene name, so building
            // it at once keeps later frames from running an empty scene.
            var scene = Engine.Frame(0.02f);
            if (scene != null)
                Screens.Load(scene);
        }
    }

    // A new life in "01", its first frame run.
    static PlayerControl Play()
    {
        // Load clears Objects and Buttons first, so each call inside a loop starts from a new
        // scene.
        Screens.Load("01");
        // A script gets Start only in its first frame, so values a test sets after Play are not
        // met by a later Start.
        Run(0.02f);
        return Screens.Player;
    }

    /// <summary>
    /// Prefabs are kept out of Engine.Objects, so only copies in the scene are counted.
    /// </summary>
    static T[] All<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();

    /// <summary>
    /// Prefab colliders are triggers, so the copy and the player's collider begin to overlap on the
    /// next Physics2D.Step, and OnTriggerEnter2D goes to both once while the pair stays in the
    /// touching set.
    /// </summary>
    static GameObject Touch(GameObject prefab) => Object.Instantiate(prefab, Screens.Player.transform.position, Quaternion.identity);

    [Fact]
    public void StartButtonLoadsTheGame()
    {
        Screens.Load("Start");
        Screens.Buttons["start"]();
        // Two frames: the first returns the scene the button asked for and Run builds it, and the
        // second gives the new scene's scripts their Start.
        Run(0.04f);
        Assert.Equal("01", Screens.Current);
        Assert.Equal(1, Uitime.PlayerTime);
    }

    [Theory]
    [InlineData("Start")]
    [InlineData("QuitScene")]
    public void QuitButtonQuits(string screen)
    {
        Screens.Load(screen);
        // QuitCalled is static and may still be set by an earlier test.
        Engine.QuitCalled = false;
        Screens.Buttons["quit"]();
        Assert.True(Engine.QuitCalled);
    }

    [Fact]
    public void PlayAgainStartsANewLife()
    {
        Screens.Load("QuitScene");
        UiMoney.PlayerMoney = 5000;
        Uitime.PlayerTime = 40;
        Screens.Buttons["restart"]();
        Run(0.04f);
        Assert.Equal("01", Screens.Current);
        Assert.Equal(0, UiMoney.PlayerMoney);
        Assert.Equal(1, Uitime.PlayerTime);
    }

    [Fact]
    public void AgeGoesUpEveryTenSeconds()
    {
        Play();
        // 505 frames on top of the first frame, just past ten seconds of play.
        Run(10.1f);
        Assert.Equal(2, Uitime.PlayerTime);
        Assert.Contains("当前岁数：2", All<Text>().Select(t => t.text));
    }

    [Fact]
    public void MoneyStartsAtZeroAndShows()
    {
        UiMoney.PlayerMoney = 777;
        Play();
        Assert.Equal(0, UiMoney.PlayerMoney);
        UiMoney.PlayerMoney = 40;
        Run(0.02f);
        Assert.Contains("当前金钱：40", All<Text>().Select(t => t.text));
    }

    [Fact]
    public void TheWorldComesAlongAndMovesLeft()
    {
        Random.InitState(1);
        Play();
        // The world comes along whether the player lives or not.
        Engine.Objects.Remove(All<GameOver>()[0].gameObject);
        Run(2.1f);
        var coin = All<GetMoney>()[0].transform;
        float x = coin.position.x;
        Assert.True(x > 2f);
        Run(1f);
        // Speed 2 over 50 frames of 0.02 s moves it 2 to the left; the 0.01 margin allows for
        // float steps adding up.
        Assert.InRange(coin.position.x, x - 2.01f, x - 1.99f);
        var seen = new HashSet<System.Type>();
        // 12500 single frames, 250 seconds, with the types gathered after each frame so objects
        // that come and go between checks are still seen.
        for (int i = 0; i < 250 * 50; i++)
        {
            Run(0.02f);
            seen.UnionWith(All<MonoBehaviour>().Select(s => s.GetType()));
        }
        Assert.Superset(new HashSet<System.Type> { typeof(GetMoney), typeof(GetBox), typeof(GetBlueBox), typeof(HouseControll), typeof(WifeControll), typeof(Emeny1) }, seen);
    }

    // Coins come two, three and four a wave up to 40, illnesses one to five a wave up to 100.
    [Theory]
    [InlineData(3, 2, 1)]
    [InlineData(7, 2, 2)]
    [InlineData(14, 3, 3)]
    [InlineData(30, 4, 4)]
    [InlineData(60, 0, 5)]
    [InlineData(101, 0, 0)]
    public void MoreComeAlongAsTheAgeGoesUp(int age, int coins, int illnesses)
    {
        Play();
        // The age is set after the first frame, so the waves that follow come at that age.
        Uitime.PlayerTime = age;
        Run(2.1f);
        Assert.Equal(coins, All<GetMoney>().Length);
        Run(13f);
        Assert.Equal(illnesses, All<Emeny1>().Length);
    }

    [Fact]
    public void BackgroundMovesLeftAndWraps()
    {
        Play();
        var background = All<BgMove>()[0].transform;
        float x = background.position.x;
        Run(1f);
        Assert.InRange(background.position.x, x - 2.01f, x - 1.99f);
        background.position = new Vector3(-39.99f, 0f, 0f);
        // One frame at speed 2 takes it to about -40.03, and the expected 16.9 to 17.1 is that
        // plus 57, three times the 19 that the backgrounds are spaced by.
        Run(0.02f);
        Assert.InRange(background.position.x, 16.9f, 17.1f);
    }

    [Fact]
    public void ClickJumpsFromTheGround()
    {
        var player = Play();
        // The player's box is 1.6 high and the ground's top is at -2.6, so each landing puts the
        // player back at y -1.8.
        Run(0.5f);
        float y = player.transform.position.y;
        // The release is seen only in the next frame's input.
        Engine.ReleaseMouseButton();
        Run(0.3f);
        Assert.Equal("Jumping", player.GetComponent<Animator>().lastTrigger);
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
        Assert.True(player.transform.position.y > y + 1f);
    }

    [Fact]
    public void NoJumpInTheAir()
    {
        var player = Play();
        // At y 2 the player's box is clear of the ground, so it falls with nothing to land on, and
        // the test expects the click to bring no jump.
        player.transform.position = new Vector3(-15f, 2f, 0f);
        Engine.ReleaseMouseButton();
        Run(0.02f);
        Assert.Null(player.GetComponent<Animator>().lastTrigger);
        Assert.True(player.GetComponent<Rigidbody2D>().velocity.y < 0f);
    }

    [Fact]
    public void CoinAddsTenAndGoes()
    {
        Play();
        Touch(Screens.Creator.Money);
        Run(0.04f);
        Assert.Equal(10, UiMoney.PlayerMoney);
        Assert.Empty(All<GetMoney>());
    }

    // Each of the box's outcomes comes, good ones raising the money and bad ones lowering it, shown until the box goes.
    [Fact]
    public void MysteryBoxBringsGoodOrBadLuckForTwoSeconds()
    {
        int[] outcomes = { 300, 500, 800, 900, 1000, 1200, 1500, 2000, 5000, 20000, -100, -300, -500, -2000 };
        var seen = new HashSet<int>();
        Random.InitState(1);
        // At most 400 lives, stopping once all 14 outcomes are seen; the seed makes the sequence
        // the same on each run.
        for (int i = 0; i < 400 && seen.Count < outcomes.Length; i++)
        {
            Play();
            // A known base makes each change readable: a -2000 outcome leaves 98000.
            UiMoney.PlayerMoney = 100000;
            Touch(Screens.Creator.Box);
            Run(0.04f);
            int change = UiMoney.PlayerMoney - 100000;
            Assert.Contains(change, outcomes);
            seen.Add(change);
            // At 1.94 seconds the label is expected to still show, and by 2.04 seconds both the
            // box and the label are expected to be gone.
            Run(1.9f);
            Assert.Single(Engine.Labels);
            Run(0.1f);
            Assert.Empty(All<GetBox>());
            Assert.Empty(Engine.Labels);
        }
        Assert.Equal(outcomes.Length, seen.Count);
    }

    [Theory]
    [InlineData(29999, 0, "穷鬼,有三万才能打开", 0, "穷鬼,有三万才能打开")]
    [InlineData(30000, 20000, "拿三万块钱做酒席，收礼收到五万", -10000, "走在路上莫名其妙摔断了腿，花了1万治疗")]
    [InlineData(100000, 200000, "亲戚拉你开店挣到20万", -30000, "和网友见面，结果是仙人跳，被敲诈了三万元")]
    public void BlueBoxNeedsThirtyThousand(int money, int good, string goodMessage, int bad, string badMessage)
    {
        var seen = new HashSet<int>();
        Random.InitState(1);
        // For the 29999 row, good and bad are both 0 and the messages match, so the first life
        // already makes the set {0} equal to {0, 0}.
        for (int i = 0; i < 100 && !seen.SetEquals(new[] { good, bad }); i++)
        {
            Play();
            UiMoney.PlayerMoney = money;
            Touch(Screens.Creator.BlueBox);
            Run(0.04f);
            int change = UiMoney.PlayerMoney - money;
            Assert.Contains(change, new[] { good, bad });
            Assert.Equal(change == good ? goodMessage : badMessage, Assert.Single(Engine.Labels));
            seen.Add(change);
        }
        Assert.True(seen.SetEquals(new[] { good, bad }));
    }

    [Theory]
    [InlineData(499999, 499999, "没钱还想买房子")]
    [InlineData(500000, 0, "恭喜购买县城商品房一套花费50万")]
    [InlineData(3000000, 0, "购买县城小别墅一套，花费300万")]
    public void HouseCostsWhatTheMoneyBuys(int money, int left, string message)
    {
        Play();
        UiMoney.PlayerMoney = money;
        Touch(Screens.Creator.House);
        Run(0.04f);
        Assert.Equal(left, UiMoney.PlayerMoney);
        Assert.Equal(message, Assert.Single(Engine.Labels));
    }

    [Fact]
    public void NoWifeWithoutTwoHundredThousand()
    {
        Play();
        UiMoney.PlayerMoney = 199999;
        Touch(Screens.Creator.Wife);
        Run(0.04f);
        Assert.Equal(199999, UiMoney.PlayerMoney);
        Assert.Equal("没钱还想娶老婆", Assert.Single(Engine.Labels));
    }

    [Fact]
    public void WifeMarriesOrCheats()
    {
        bool sawMarried = false, sawCheated = false;
        Random.InitState(1);
        for (int i = 0; i < 100 && !(sawMarried && sawCheated); i++)
        {
            Play();
            UiMoney.PlayerMoney = 200000;
            Touch(Screens.Creator.Wife);
            Run(0.04f);
            Assert.Equal(0, UiMoney.PlayerMoney);
            // A married life is told apart by a WifeMini left of the player's x.
            bool married = All<WifeMini>().Any(w => w.transform.position.x < Screens.Player.transform.position.x);
            Assert.Equal(married ? "辛辛苦苦一辈子娶到老婆一个" : "恭喜你被骗婚了", Assert.Single(Engine.Labels));
            sawMarried |= married;
            sawCheated |= !married;
        }
        Assert.True(sawMarried && sawCheated);
    }

    // Each illness's damage comes with its message, once however long it touches.
    [Fact]
    public void IllnessHurtsOnceWithItsMessage()
    {
        // Keys are the damage taken from the full 100, so 100 - health picks the message, and 0 is
        // the life that takes no damage.
        var messages = new Dictionary<int, string> { [10] = "痔疮减10点血", [5] = "感冒减5点血", [20] = "脑错乱减20血", [50] = "癌症减50点血", [0] = "运气好什么事都没有" };
        var seen = new HashSet<int>();
        Random.InitState(1);
        for (int i = 0; i < 100 && seen.Count < messages.Count; i++)
        {
            var player = Play();
            var illness = Touch(Screens.Creator.Emeny1);
            Run(0.04f);
            int health = player.PlayerHealth;
            Assert.Equal(messages[100 - health], Assert.Single(Engine.Labels));
            seen.Add(100 - health);
            // One frame away from the player drops the pair from Physics2D's touching set, so
            // moving it back sends OnTriggerEnter2D again, and the health must still not change.
            illness.transform.position = new Vector3(0f, -2.09f, 0f);
            Run(0.02f);
            illness.transform.position = player.transform.position;
            Run(0.04f);
            Assert.Equal(health, player.PlayerHealth);
        }
        Assert.Equal(messages.Count, seen.Count);
    }

    [Fact]
    public void HealthStopsAtAHundredAndEndsAtZero()
    {
        var player = Play();
        player.PlayerHealth = 50;
        player.AddBlood(20);
        Assert.Equal(70, player.PlayerHealth);
        // 70 + 40 would be 110, so 100 is the cap.
        player.AddBlood(40);
        Assert.Equal(100, player.PlayerHealth);
        // Without GameOver, no scene change clears Objects, so only the player's own removal is
        // measured.
        Engine.Objects.Remove(All<GameOver>()[0].gameObject);
        player.DoDamage(99);
        Run(0.02f);
        Assert.Contains(player.gameObject, Engine.Objects);
        player.DoDamage(1);
        Run(0.02f);
        Assert.DoesNotContain(player.gameObject, Engine.Objects);
    }

    [Fact]
    public void GameOverLoadsTheQuitScene()
    {
        // The 100 damage takes the health from 100 to 0, and the one frame that follows is
        // expected to bring the QuitScene.
        Play().DoDamage(100);
        Run(0.02f);
        Assert.Equal("QuitScene", Screens.Current);
        // The keys are expected in the order Load adds them for the QuitScene.
        Assert.Equal(new[] { "restart", "quit" }, Screens.Buttons.Keys);
    }
}
