/*
 * Drives MainScript through the scene that Program.BuildScene builds by stepping the static
 * Engine. Sounds and interstitials are checked only through Console output, since AudioSource.Play
 * and AdHandler.adCall print a line. Every test first calls Start. Tap and Output capture the
 * lines printed during one call.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// What MainScript does, run through the example's scene. The engine is static, so the tests
/// stay in this one class, which xunit runs one test at a time.
/// </summary>
public class MainScriptTests
{
    [Fact]
    public void StartShowsPageOneAndCachesAnInterstitial()
    {
        MainScript script = MainScriptTests.Start();
        AdHandler handler = script.adHandler.GetComponent<AdHandler>();
        Assert.Equal(1, script.page);
        Assert.Equal(0f, script.menu.transform.position.x);
        Assert.True(handler.loaded);
        Assert.Equal(0, handler.shown);
    }

    [Fact]
    public void ArrowsSlideBetweenThePagesAndOnlyClickWhereTheyCannotGo()
    {
        MainScript script = MainScriptTests.Start();
        // Page 1 has nothing to its left, so the left arrow only clicks while the right arrow
        // starts a slide.
        Assert.Equal(new[] { "plays click" }, MainScriptTests.Tap(50f, 30f));
        Assert.Equal(new[] { "plays swipe" }, MainScriptTests.Tap(750f, 30f));
        UnityEngine.Engine.Run(0.5f);
        // -0.75 after 0.5 s is a speed of 1.5 widths a second, so -1 is reached at about 0.67 s.
        // The tap in the middle of the slide prints nothing.
        Assert.Equal(-0.75f, script.menu.transform.position.x, 3);
        Assert.Empty(MainScriptTests.Tap(50f, 30f));
        UnityEngine.Engine.Run(0.2f);
        Assert.Equal(2, script.page);
        UnityEngine.Engine.Run(0.05f);
        Assert.Equal(-1f, script.menu.transform.position.x);
        Assert.Equal(new UnityEngine.Color(0f, 0f, 1f, 1f), script.leftButton.color);
        Assert.Equal(new UnityEngine.Color(1f, 1f, 1f, 0.04f), script.rightButton.color);

        Assert.Equal(new[] { "plays click" }, MainScriptTests.Tap(750f, 30f));
        Assert.Equal(new[] { "plays swipe" }, MainScriptTests.Tap(50f, 30f));
        UnityEngine.Engine.Run(0.75f);
        Assert.Equal(1, script.page);
        Assert.Equal(0f, script.menu.transform.position.x);
        Assert.Equal(new UnityEngine.Color(1f, 1f, 1f, 0.04f), script.leftButton.color);
        Assert.Equal(new UnityEngine.Color(0f, 0f, 1f, 1f), script.rightButton.color);
    }

    [Fact]
    public void EachSoundButtonStopsTheOthersAndPlaysItsOwn()
    {
        MainScript script = MainScriptTests.Start();
        for (int n = 1; n <= 24; n++)
        {
            // The tap right after the swipe lands mid-slide and is expected to do nothing. One
            // second then lets the slide finish before buttons 13 to 24 are tapped.
            if (n == 13)
            {
                MainScriptTests.Tap(750f, 30f);
                Assert.Empty(MainScriptTests.Tap(100f, 410f));
                UnityEngine.Engine.Run(1f);
            }

            // For example n = 7 gives cell 6, which is column 2 and row 1, so the tap lands at
            // (500, 270).
            int cell = (n - 1) % 12;
            Assert.Equal(new[] { "plays audio" + n }, MainScriptTests.Tap(100f + 200f * (cell % 4), 410f - 140f * (cell / 4)));
            string[] playing = Enumerable.Range(1, 24).Select(k => (UnityEngine.AudioSource)typeof(MainScript).GetField("audio" + k).GetValue(script))
                .Where(source => source.isPlaying).Select(source => source.gameObject.name).ToArray();
            Assert.Equal(new[] { "audio" + n }, playing);
        }
    }

    [Fact]
    public void InterstitialIsShownAtTenSecondsThenEveryThirtyTwentyTimes()
    {
        MainScriptTests.Start();
        // Expected times are 10, 40 and so on up to 580 s. adCall prints whole seconds, so each
        // showing must fall within its expected second.
        string[] expected = Enumerable.Range(0, 20).Select(k => "interstitial shown at " + (10 + 30 * k) + " s").ToArray();
        Assert.Equal(expected, MainScriptTests.Output(() => UnityEngine.Engine.Run(600f)));
    }

    private static MainScript Start()
    {
        MainScript script = Program.BuildScene();
        // One frame makes Engine run each behaviour's Start and moves game time to 1/60 s.
        UnityEngine.Engine.Frame(1f / 60f);
        return script;
    }

    private static string[] Tap(float x, float y)
    {
        return MainScriptTests.Output(() => Program.Tap(x, y));
    }

    private static string[] Output(Action action)
    {
        TextWriter standard = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restoring in finally keeps the console usable when the action throws.
            Console.SetOut(standard);
        }

        // Empty entries are dropped, so a call that prints nothing gives an empty array.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }
}
