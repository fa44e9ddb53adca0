/*
 * Checks each script by building its objects on the stub Engine and stepping 1/30-second frames,
 * then asserting positions, scales, alphas and shown sprites at set times. Every test starts from
 * Engine.Reset in the constructor, which xUnit calls for each test. CheckAnimal holds the steps
 * common to the two snakes, the giraffe and the worm. The spawner test clones a giraffe, the
 * screenshot test reads the PNG and the PlayerPrefs count on disk, and the Utils test changes the
 * screen size.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: these tests share one class so that they run one after another.
public class ScriptTests
{
    const float Step = 1 / 30f;

    /// <summary>
    /// Reset clears the static objects, behaviours and coroutines and puts the clock and the 800 by
    /// 480 screen back, which the Utils test needs undone after it changes the size.
    /// </summary>
    public ScriptTests() { Engine.Reset(); }

    static GameObject Make(string name, float x = 0, float y = 0)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        made.AddComponent<SpriteRenderer>();
        return made;
    }

    // As a scene would: an object for each GameObject field, each *Position one away at (4, 3).
    static void Fill(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)))
            field.SetValue(script, field.Name.EndsWith("Position") ? Make(field.Name, 4, 3) : Make(field.Name));
    }

    static Sprite[] Frames(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "frame" + i }).ToArray();

    // Runs frames until the frame at `time` seconds has run.
    static void Run(float time)
    {
        // The do-while always runs at least one frame, so Run(0) on a fresh engine runs exactly
        // the frame at Time.time 0. Time.time is the clock before the step, and the 0.001 margin
        // absorbs the drift of adding 1/30f: Run(0.55f) stops after the frame at 17/30 ≈ 0.567 s.
        do Engine.Frame(Step); while (Time.time < time - 0.001f);
    }

    static void Near(float x, float y, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 0.01f);
        Assert.Equal(y, actual.y, 0.01f);
    }

    static float Alpha(GameObject target) => target.GetComponent<SpriteRenderer>().color.a;

    static float NextJump(GameObject animal, Vector3 start)
    {
        // Position is compared exactly, field by field; the 200-second cap stops an animal that
        // never jumps, and the assertion after the call then fails.
        do Engine.Frame(Step); while (!animal.transform.position.Equals(start) && Time.time < 200);
        return Time.time;
    }

    // Shared by the four animals, each starting at (0, 0) with its start object at (5, 1): frame shown, glide,
    // jump back about every respawn seconds, and the Back flag.
    static void CheckAnimal(GameObject animal, Sprite[] frames, float framesPerSecond, Vector3 destination, float time, float respawn, Action sendBack)
    {
        var start = new Vector3(5, 1, 0);
        Engine.Frame(Step);
        // After one frame the animal is expected to have moved one step of the glide: for the
        // snake, -12 × (1/30) / 6 ≈ -0.067 in x.
        Near(destination.x * Step / time, destination.y * Step / time, animal.transform.position);
        Run(1.5f);
        // The shown sprite should be frames[floor(seconds × framesPerSecond) mod count]; e.g. 1.5
        // s at 20 a second with 5 frames gives index 30 mod 5 = 0.
        Assert.Same(frames[(int)(Time.time * framesPerSecond) % frames.Length], animal.GetComponent<SpriteRenderer>().sprite);
        float first = NextJump(animal, start);
        Assert.Equal(respawn, first, 0.1f);
        // With the snake's respawn of 4, the first jump lands near 4 s, the flag is set at about 6
        // s, and the next two jumps are expected near 8 s and 10 s, half a period apart.
        Run(first + respawn / 2);
        sendBack();
        Assert.Equal(first + respawn, NextJump(animal, start), 0.1f);
        Assert.Equal(first + respawn * 1.5f, NextJump(animal, start), 0.1f);
    }

    [Fact]
    public void MenuIntroMovesPulsesAndFades()
    {
        var menu = new GameObject("menu").AddComponent<menuAnim>();
        Fill(menu);
        // Run(0) runs the first frame, after which both blasts are expected to be fully
        // transparent.
        Run(0);
        Assert.Equal(0, Alpha(menu.blastImage1));
        Assert.Equal(0, Alpha(menu.blastImage2));
        Run(0.55f);
        Assert.Equal(1, Alpha(menu.blastImage1));
        Run(0.7f);
        Near(1.02f, 1.02f, menu.logo.transform.localScale);
        Near(1.15f, 1, menu.Tree1.transform.localScale);
        Assert.Equal(0, Alpha(menu.blastImage1));
        Assert.Equal(0, Alpha(menu.blastImage2));
        Run(0.85f);
        Assert.Equal(1, Alpha(menu.blastImage2));
        Run(2);
        Assert.Equal(0, Alpha(menu.blastImage2));
        Near(0, 0, menu.play.transform.position);
        Run(4);
        foreach (var button in new[] { menu.play, menu.more, menu.share, menu.likeUs }) Near(4, 3, button.transform.position);
        Run(5);
        Near(4, 3, menu.logo.transform.position);
        Near(4, 3, menu.fish.transform.position);
        Run(10);
        Near(0, 0, menu.fish.transform.position);
        Run(12);
        Near(4, 3, menu.balloon.transform.position);
        Run(24);
        Near(0, 0, menu.balloon.transform.position);
    }

    [Fact]
    public void LevelMapPulsesDriftsAndSwims()
    {
        var map = new GameObject("map").AddComponent<levelSelectionAnim>();
        Fill(map);
        Run(0.4f);
        Near(1.15f, 1.15f, map.firstlevel_1.transform.localScale);
        Run(1);
        Near(1.15f, 1.15f, map.title.transform.localScale);
        Run(9);
        Near(0, 0, map.firstlevel_1.transform.position);
        Run(9.4f);
        Near(-0.15f, -0.15f, map.firstlevel_1.transform.position);
        Run(10);
        Near(-3, 0, map.shark.transform.position);
        Run(20);
        Near(0, 0, map.shark.transform.position);
    }

    [Fact]
    public void SnakeAnimates()
    {
        var snake = Make("snake").AddComponent<SnakeAnimation>();
        snake.frames = Frames(5);
        snake.snakePosition = Make("snakePosition", 5, 1);
        snake.distance = -12;
        snake.time = 6;
        snake.respawnTime = 4;
        CheckAnimal(snake.gameObject, snake.frames, 20, new Vector3(-12, 0, 0), 6, 4, () => SnakeAnimation.Back = true);
    }

    [Fact]
    public void SecondSnakeAnimates()
    {
        var snake = Make("snake1").AddComponent<SnakeAnimation1>();
        snake.frames = Frames(3);
        snake.snakePosition = Make("snakePosition", 5, 1);
        snake.distance = 8;
        snake.time = 3;
        snake.respawnTime = 6;
        CheckAnimal(snake.gameObject, snake.frames, 20, new Vector3(8, 0, 0), 3, 6, () => SnakeAnimation1.SnakeBack = true);
    }

    [Fact]
    public void GiraffeAnimates()
    {
        var giraffe = Make("giraffe").AddComponent<gifPlayer>();
        giraffe.frames = Frames(4);
        giraffe.giraffePosition = Make("giraffePosition", 5, 1);
        CheckAnimal(giraffe.gameObject, giraffe.frames, 6, new Vector3(-12, 0, 0), 14, 15, () => gifPlayer.giraffeBack = true);
    }

    [Fact]
    public void WormAnimates()
    {
        var worm = Make("worm").AddComponent<wormAnimation>();
        worm.frames = Frames(7);
        worm.wormPosition = Make("wormPosition", 5, 1);
        worm.wormDestination = Make("wormDestination", -6, 2);
        CheckAnimal(worm.gameObject, worm.frames, 35, new Vector3(-6, 2, 0), 13, 23, () => wormAnimation.WormBack = true);
    }

    [Fact]
    public void GiraffeSpawnerCopiesOnStartAndOnFlag()
    {
        var giraffe = Make("giraffe").AddComponent<gifPlayer>();
        giraffe.frames = Frames(2);
        giraffe.giraffePosition = new GameObject("giraffePosition");
        var spawner = new GameObject("spawner").AddComponent<gifanimation>();
        spawner.Imagebc = giraffe.gameObject;
        spawner.giraffePosition = new Vector3(3, 4, 0);
        Run(0);
        // Single throws unless the first frame made exactly one copy.
        var clone = Engine.objects.Single(o => o.name == "giraffe(Clone)");
        Assert.Equal(new Vector3(3, 4, 0), clone.transform.position);
        Run(1);
        Assert.Same(giraffe.frames[(int)(Time.time * 6) % 2], clone.GetComponent<SpriteRenderer>().sprite);
        Assert.True(clone.transform.position.x < 3);
        gifanimation.destroybool = true;
        Run(2);
        // The flag is expected to be cleared within a second and to have made one more copy.
        Assert.False(gifanimation.destroybool);
        Assert.Equal(2, Engine.objects.Count(o => o.name == "giraffe(Clone)"));
    }

    [Fact]
    public void ReturnKeyWritesScreenshotAndCountsUp()
    {
        new GameObject("camera").AddComponent<ScreenCap>();
        // PlayerPrefs lives in PlayerPrefs.txt and outlasts runs, so the count is read first, and
        // a leftover file of that name is removed so it cannot pass the test.
        int number = PlayerPrefs.GetInt("Screen");
        var file = "Screen" + number + ".png";
        File.Delete(file);
        Run(0);
        Assert.False(File.Exists(file));
        Engine.Press(KeyCode.Return);
        Run(1);
        var png = File.ReadAllBytes(file);
        // Offset 16 skips the 8-byte signature and the IHDR chunk's length and type to reach the
        // width, and offset 20 holds the height; 4000 and 2400 are 800 and 480 times a superSize
        // of 5.
        Assert.Equal(4000, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
        Assert.Equal(2400, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
        Assert.Equal(number + 1, PlayerPrefs.GetInt("Screen"));
        File.Delete(file);
    }

    [Fact]
    public void UtilsScaleDesignCoordinatesToScreen()
    {
        // With the default 800 by 480 screen getX(400) is 400; at 1600 by 240 the expected 800 and
        // 120 fit scaling by width / 800 and height / 480.
        Assert.Equal(400, Utils.getX(400));
        Screen.width = 1600;
        Screen.height = 240;
        Assert.Equal(800, Utils.getX(400));
        Assert.Equal(120, Utils.getY(240));
    }
}
