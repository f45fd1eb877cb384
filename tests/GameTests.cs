/*
 * Xunit tests that drive the game scene through the statically imported Play helpers and the same
 * command words that Program reads. They set PlayerPrefs keys directly to arrange an order, a
 * level or a height, drop prefabs or click buttons, step frames, and then read back PlayerPrefs,
 * shown panels, label texts, sounds and live objects. Together they cover drawing and restoring an
 * order, spawning and the spawn pool by level, the burger following the pointer, landing and
 * counting, pests, judging the level, pause, music and the buttons that reload scenes or show ads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// These are the keys where a drawn order is saved, paired by index with Kinds; the first test
    /// checks Kinds[i] against Saved[i], so reordering either array breaks it.
    /// </summary>
    static readonly string[] Saved = { "Hammy", "Cheesy", "Lettucy", "Oniony", "RedSaucy", "Tomaty", "YellowSaucy" };
    /// <summary>
    /// These match the x values of Instpos1 to Instpos4 in Scenes.BuildGame.
    /// </summary>
    static readonly float[] SpawnX = { -2, -0.7f, 0.7f, 2 };

    /// <summary>
    /// A kind's remaining count lives under "N" plus the kind, as in NHam.
    /// </summary>
    static int Count(string kind) => PlayerPrefs.GetInt("N" + kind);

    /// <summary>
    /// Order(0) leaves nothing to collect, so only the top bun decides the level.
    /// </summary>
    static void Order(int count)
    {
        foreach (var kind in Kinds)
        {
            PlayerPrefs.SetInt("N" + kind, count);
        }
    }

    /// <summary>The tags of that many spawns, each removed before it can land.</summary>
    static HashSet<string> Spawned(int spawns)
    {
        Type("click Playgame");
        var tags = new HashSet<string>();
        for (int i = 0; i < spawns; i++)
        {
            // Each item is removed before it can land, so no count changes and no pest reaches the
            // burger between spawns.
            Items.ForEach(item => { tags.Add(item.tag); Object.Destroy(item); });
            int order = PlayerPrefs.GetInt("Order");
            // The loop waits for the next spawn to change Order, capped at 100 frames, about 1.56
            // s, which is above the 1.2 s spawn gap.
            for (int frame = 0; frame < 100 && order == PlayerPrefs.GetInt("Order"); frame++)
            {
                Engine.Step();
            }
        }
        return tags;
    }

    [Fact]
    public void LevelStartDrawsAndSavesAnOrderOrBringsTheSavedOneBack()
    {
        // A first start draws each count in 0 to 4, saves it under its Saved key and shows it on
        // the order labels.
        Boot(1, ("Music", 1));
        for (int i = 0; i < Kinds.Length; i++)
        {
            Assert.InRange(Count(Kinds[i]), 0, 4);
            Assert.Equal(Count(Kinds[i]), PlayerPrefs.GetInt(Saved[i]));
            Assert.Equal(Count(Kinds[i]).ToString(), Label("NoOf" + Kinds[i]));
        }
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
        Assert.Equal(1, PlayerPrefs.GetInt("SceneIndex"));
        Assert.True(Game.Clip.isPlaying);

        // With Replay set, the saved counts come back; a key never set reads 0, hence Cheese 0.
        // Music is not passed here, and the clip stays silent.
        Boot(1, ("Replay", 1), ("Hammy", 3), ("Tomaty", 4), ("LevelNo", 7));
        Assert.Equal(3, Count("Ham"));
        Assert.Equal("4", Label("NoOfTomato"));
        Assert.Equal(0, Count("Cheese"));
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNo"));
        Assert.False(Game.Clip.isPlaying);
    }

    [Fact]
    public void PlaygameShowsTheGameAndSpawnsAnItemEvery1Point2Seconds()
    {
        Boot(1);
        Type("click Playgame");
        Assert.True(Shown("GameBg"));
        Assert.False(Shown("OrderCanva"));
        Assert.False(Shown("Lvltrsncnva"));
        Assert.Equal(Game.BurgerPos.transform.position, Game.BurgerBase.transform.position);
        var first = Assert.Single(Items);
        Assert.Contains(first.transform.position.x, SpawnX);
        Assert.Equal(6, first.transform.position.y);
        // "wait 1.2" runs round(76.8) = 77 frames with one item only. "wait 0.05" adds 3 more, for
        // 80 frames or 1.25 s in all, and the second item appears with the next sortingOrder.
        Type("wait 1.2");
        Assert.Single(Items);
        Type("wait 0.05");
        Assert.Equal(new[] { 1, 2 }, Items.Select(i => i.GetComponent<Renderer>().sortingOrder));
        Assert.Equal(Count("Ham").ToString(), Label("NoOfHamA"));
    }

    [Theory]
    [InlineData(4, new string[0])]
    [InlineData(5, new[] { "Spider" })]
    [InlineData(10, new[] { "Spider", "ant" })]
    [InlineData(15, new[] { "Spider", "ant", "Snail" })]
    public void TheSpawnPoolFollowsTheLevel(int level, string[] pests)
    {
        Boot(1, ("LevelNo", level));
        var expected = Kinds.Append("BurgerUp").Concat(pests);
        // Both sides are sorted and the spawned tags form a set, so the check ignores order and
        // repeats. 250 spawns leave every allowed tag room to appear.
        Assert.Equal(expected.OrderBy(t => t), Spawned(250).OrderBy(t => t));
    }

    [Fact]
    public void TheBurgerFollowsThePointerOnItsRow()
    {
        Boot(1);
        Type("mouse 2.5");
        // Only x follows the pointer; y stays on the burger's row at -4.28.
        Assert.Equal(new Vector3(2.5f, -4.28f, 0), Game.BurgerBase.transform.position);
    }

    [Fact]
    public void AnIngredientLandsLocksOverTheBurgerAndLowersItsCount()
    {
        Boot(1);
        PlayerPrefs.SetInt("NHam", 1);
        // The ham drops from x -0.7 and is expected to settle at the burger's x 0, with its height
        // stored in maxhgt.
        var ham = Drop(Game.Ham, Game.Instpos2);
        Type("wait 2.1");
        float height = ham.transform.position.y;
        Assert.Equal(0, ham.transform.position.x);
        Assert.InRange(height, -3.9f, -3.7f);
        Assert.Equal(height, PlayerPrefs.GetFloat("maxhgt"));
        Assert.Equal(0, Count("Ham"));

        Type("mouse 1");
        // A landed piece keeps its height and moves with the burger.
        Assert.Equal(new Vector3(1, height, 0), ham.transform.position);
        var top = Drop(Game.Ham, Game.Instpos3);
        Type("wait 2.1");
        Assert.Equal(new Vector3(1, PlayerPrefs.GetFloat("maxhgt"), 0), top.transform.position);
        Assert.InRange(top.transform.position.y - height, 0.4f, 0.55f);
        // The count was already 0 and stays 0 after a second ham, so it does not go below zero.
        Assert.Equal(0, Count("Ham"));
    }

    [Fact]
    public void TwoPiecesOfOneKindInTheAirAtOnceBothCount()
    {
        Boot(1);
        PlayerPrefs.SetInt("NHam", 2);
        Drop(Game.Ham, Game.Instpos2);
        Type("wait 0.6");
        Drop(Game.Ham, Game.Instpos3);
        Type("wait 3");
        Assert.Equal(0, Count("Ham"));
    }

    [Fact]
    public void APieceHitFromTheSideDropsAndGoesWhileAMissFallsOn()
    {
        Boot(1);
        PlayerPrefs.SetFloat("maxhgt", 0);
        var hit = Drop(Game.Tomato, Game.Instpos4);
        var miss = Drop(Game.Onion, Game.Instpos1);
        // At 2.05 s the burger moves to x 1.5, under the tomato at x 2 (within 1.8) but 3.5 from
        // the onion at -2. The tomato is expected to drop fast and be removed, while the onion
        // falls on.
        Type("wait 2.05", "mouse 1.5", "wait 0.05");
        Assert.True(hit.GetComponent<Rigidbody>().velocity.y < -5);
        Type("wait 0.5");
        Assert.DoesNotContain(hit, Engine.Objects);
        Assert.Contains(miss, Engine.Objects);
        Assert.True(miss.transform.position.y < -5);
    }

    [Fact]
    public void TheTopBunJudgesTheLevel()
    {
        Boot(1, ("Music", 1));
        Order(0);
        Drop(Game.BurgerUp, Game.Instpos2);
        Type("wait 3");
        Assert.True(Shown("SuccessCanva"));
        Assert.True(Game.SuccessSound.isPlaying);
        Assert.False(Game.Clip.isPlaying);
        // After a success, Playgame again gives one item within 1.5 s.
        Type("click Playgame", "wait 1.5");
        Assert.Single(Items);

        Boot(1, ("Music", 1));
        Order(0);
        // Two hams are ordered but only one drops before the top bun, so one is left and the level
        // fails.
        PlayerPrefs.SetInt("NHam", 2);
        Drop(Game.Ham, Game.Instpos2);
        Type("wait 0.6");
        Drop(Game.BurgerUp, Game.Instpos3);
        Type("wait 3");
        Assert.True(Shown("FailureCanva"));
        Assert.False(Shown("SuccessCanva"));
        Assert.True(Game.FailSound.isPlaying);
        Assert.False(Game.Clip.isPlaying);
    }

    [Fact]
    public void APestTouchingTheBurgerFailsTheLevel()
    {
        Boot(1, ("Music", 1));
        // The spider drops from x -0.7, well within the 1.4 x range of the burger's box.
        Drop(Game.Spider, Game.Instpos2);
        Type("wait 2.2");
        Assert.True(Shown("FailureCanva"));
        Assert.True(Game.FailSound.isPlaying);
        Assert.False(Game.Clip.isPlaying);
    }

    [Fact]
    public void PauseHoldsFallingAndSpawningButNotThePointer()
    {
        Boot(1);
        Type("click Playgame", "wait 0.5", "click Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("pausepanel"));
        var item = Assert.Single(Items);
        var held = item.transform.position;
        // With time scale 0 each frame's step is 0, so nothing moves and WaitForSeconds never
        // ends. Update still runs, so the burger follows the pointer.
        Type("wait 2", "mouse 1");
        Assert.Equal(held, Assert.Single(Items).transform.position);
        Assert.Equal(1, Game.BurgerBase.transform.position.x);
        Type("click Resume", "wait 0.2");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("pausepanel"));
        Assert.True(item.transform.position.y < held.y);
    }

    [Fact]
    public void MusicPlayStopsThenPlaysTheGameMusic()
    {
        Boot(1, ("Music", 1));
        Type("click MusicPlay");
        Assert.False(Game.Clip.isPlaying);
        Assert.Equal("InkMusic", Game.Sound_Button.image.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Type("click MusicPlay");
        Assert.True(Game.Clip.isPlaying);
        Assert.Equal("Music", Game.Sound_Button.image.sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
    }

    [Fact]
    public void NextRaisesTheLevelAndReloadsWithANewOrder()
    {
        Boot(1, ("LevelNo", 3), ("Replay", 1));
        // With adshowrndm 0, Next shows no ad; with 1, it shows one. Next is clicked twice, taking
        // LevelNo from 3 to 5.
        Game.adshowrndm = 0;
        Assert.DoesNotContain("an ad is shown", Type("click Next"));
        Game.adshowrndm = 1;
        var before = Game;
        Assert.Contains("an ad is shown", Type("click Next"));
        Assert.NotSame(before, Game);
        Assert.Equal(0, PlayerPrefs.GetInt("Replay"));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelNo"));
        Assert.Equal(Count("Ham"), PlayerPrefs.GetInt("Hammy"));
        // Level 5 brings Spider into the pool.
        Assert.Contains("Spider", Spawned(250));
    }

    [Fact]
    public void RestartButtonReplaysTheSameOrder()
    {
        Boot(1);
        var order = Kinds.Select(Count).ToList();
        var before = Game;
        Type("click RestartButton");
        Assert.NotSame(before, Game);
        Assert.Equal(1, PlayerPrefs.GetInt("Replay"));
        Assert.Equal(order, Kinds.Select(Count));
    }

    [Fact]
    public void ReplayfailRestartsOnlyWhenTheAdFinishes()
    {
        Boot(1);
        PlayerPrefs.SetInt("LevelCond", 2);
        var before = Game;
        // The "ad" command sets the result that the ad stub hands to the callback. Skipped and
        // failed results print their message and leave the same game and its failure panel in
        // place.
        Assert.Contains("Ad Skipped", Type("wait 0.1", "ad skipped", "click replayfail"));
        Assert.Contains("Ad failed", Type("ad failed", "click replayfail"));
        Assert.Same(before, Game);
        Assert.True(Shown("FailureCanva"));
        Assert.Contains("an ad is shown", Type("ad finished", "click replayfail"));
        Assert.NotSame(before, Game);
        Assert.Equal(1, PlayerPrefs.GetInt("Replay"));
    }

    [Fact]
    public void HomeAndGoHomeReturnToTheMenuAfterOneSecond()
    {
        foreach (var (button, replay) in new[] { ("Home", 0), ("GoHome", 1) })
        {
            Boot(1, ("Replay", 1));
            // Each button is clicked while paused. After 0.9 s the scene is still 1 with time
            // scale back to 1, so the wait can run; by 1.0 s the menu is loaded. Home leaves
            // Replay at 0, while GoHome keeps it at 1.
            Type("click Pause", "click " + button, "wait 0.9");
            Assert.True(Shown("lvltrsncnvastr"));
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, Engine.SceneIndex);
            Type("wait 0.1");
            Assert.Equal(0, Engine.SceneIndex);
            Assert.Equal(replay, PlayerPrefs.GetInt("Replay"));
        }
    }
}
