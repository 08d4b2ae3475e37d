/*
 * Drives the logo, title, demo and ending screen scripts through the Host frame loop, then checks
 * what they drew in GUI.shown and which level or quit they asked of Application. The scripts read
 * static state such as Title.levelReached, so a test sets that state before it opens a screen.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Host
{
    /// <summary>
    /// Alpha of the most recent texture draw; Last throws if nothing textured has been drawn yet.
    /// </summary>
    static float EyeAlpha() => GUI.shown.Last(d => d.kind == "texture").color.a;

    [Fact]
    public void Example_hosts_each_named_script_presses_its_buttons_and_prints_what_shows()
    {
        // Main prints to the console, so its output is captured here, and stdout is restored with
        // AutoFlush once Main returns.
        var output = new StringWriter();
        Console.SetOut(output);
        // Starting from mark 0 shows that the retry into Reseptic Hall and the saved mark of 2
        // come from the Hall script, which runs before GameOver.
        Title.levelReached = 0;
        // Each script name is followed by the press it should receive.
        Assert.Equal(0, Example.Main(new[] { "Logo", "click", "Hall", "Into the hall!", "GameOver", "Retry" }));
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Equal(new[] { "== Logo", "True", "label: This software is owned and copyrighted by Example Studio.",
            "label: Unauthorized reproduction or claim of ownership of this", "label: software is illegal.",
            "label: (c) 2014 Alex Sample / Example Studio", "loads level \"Intro\"", "== Hall", "button: Into the hall!",
            "loads level \"Reseptic Hall\"", "== GameOver", "button: Retry",
            "button: End", "loads level \"Reseptic Hall\"", "saved: Current Level = 2" }, output.ToString().Trim().Split('\n'));
    }

    [Fact]
    public void Logo_fades_the_eye_in_and_out_and_goes_on_only_once_the_notice_shows()
    {
        Open<Logo>();
        Play(1.5f);
        // Play times add up: at 1.5 s the eye is still invisible, by 5.5 s it is fully opaque, and
        // by 8 s it is partly faded again.
        Assert.Equal(0, EyeAlpha());
        Play(4);
        Assert.InRange(EyeAlpha(), 1, 1.01f);
        Play(2.5f);
        Assert.InRange(EyeAlpha(), 0.5f, 0.9f);
        // A click at 8 s is ignored because the notice labels have not appeared yet; they show
        // between 10 and 11 s, and only then does a click load Intro.
        Input.Release("mouse 0");
        Play(2);
        Assert.Null(Application.levelAsked);
        Assert.Empty(Shown("label"));
        Play(1);
        Assert.Equal(4, Shown("label").Length);
        Input.Release("mouse 0");
        Scene.Frame();
        Assert.Equal("Intro", Application.levelAsked);
    }

    [Fact]
    public void Demo_logo_fades_the_same_and_goes_on_to_the_demo_intro()
    {
        Open<ALogo>();
        Play(5.5f);
        // At 10 s the eye is nearly gone but no level has been asked for; the demo intro is asked
        // for by 11 s.
        Assert.InRange(EyeAlpha(), 1, 1.01f);
        Play(4.5f);
        Assert.Null(Application.levelAsked);
        Assert.InRange(EyeAlpha(), 0, 0.2f);
        Play(1);
        Assert.Equal("DemoIntro", Application.levelAsked);
    }

    [Fact]
    public void Demo_title_leads_from_the_story_to_the_controls_to_the_demo()
    {
        var title = Open<ATitle>();
        // The textures are set after Open but before the first frame, so the script already sees
        // them when it first draws.
        title.inTGu = new Texture2D { name = "story" };
        title.cont = new Texture2D { name = "controls" };
        Scene.Frame();
        Press("Story");
        Scene.Frame();
        Assert.Equal(new[] { "Play Demo" }, Shown("button"));
        Assert.Contains("story", Shown("texture"));
        Press("Play Demo");
        Scene.Frame();
        Assert.Equal(new[] { "OK" }, Shown("button"));
        // The first texture draw has no name, so Shown reports null for it.
        Assert.Equal(new[] { null, "controls" }, Shown("texture"));
        Press("OK");
        Assert.Equal("Demo", Application.levelAsked);
    }

    [Fact]
    public void Demo_end_thanks_the_player_and_shows_the_cursor()
    {
        // The cursor is hidden first, so the assertion proves that DemoEnd turns it on.
        Screen.showCursor = false;
        Open<DemoEnd>();
        Scene.Frame();
        Assert.Equal(2, Shown("label").Length);
        Assert.True(Screen.showCursor);
    }

    [Fact]
    public void Ending_goes_back_to_the_start_or_quits()
    {
        Open<Ending>();
        Press("Back to the start");
        Assert.Equal(("Intro", false), (Application.levelAsked, Application.quit));
        // After the second Open, levelAsked reads null again, so The End is shown to only quit.
        Open<Ending>();
        Press("The End");
        Assert.Equal((null, true), (Application.levelAsked, Application.quit));
    }

    [Fact]
    public void Game_over_retries_the_stage_of_the_mark_and_ends_at_the_intro()
    {
        var stages = new[] { "Tutorial", "Muck Moat", "Reseptic Hall", "Courtyuck", "Sludgier", "Sewer", "Catacombs", "Dungeunk",
            "Larden", "Barrughs", "Slurmory", "Grand Staircase", "Ewtenant", "Great Hall", "Kitchen", "Dining Hall", "Gooneral",
            "Bath", "Keep", "Secret Passage", "Gumptain", "Throne Room" };
        // Marks 0 to 21 index the stage list. At 22, which is past its end, ElementAtOrDefault
        // gives null and Retry must ask for no level. Mark 100 must give Demo.
        foreach (var mark in Enumerable.Range(0, 23).Append(100))
        {
            Title.levelReached = mark;
            Open<GameOver>();
            Press("Retry");
            Assert.Equal(mark == 100 ? "Demo" : stages.ElementAtOrDefault(mark), Application.levelAsked);
        }
        // End is pressed on the last GameOver opened, the one with mark 100.
        Press("End");
        Assert.Equal("Intro", Application.levelAsked);
    }
}
