/*
 * Sets up a scene by hand for the animation scripts and plays it live on the stub Engine. Every
 * GameObject field of the menu and level-map scripts gets its own object, and the animals, the
 * giraffe spawner and ScreenCap are wired by hand. The loop then runs seconds × 30 frames of 1/30
 * s, paced to the wall clock, presses Return once per console line, and prints each drawn object
 * once per simulated second.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

// Does the host's part: builds the objects a scene would hold, runs 30 frames a second, and presses Return for each line read.
static class Program
{
    /// <summary>
    /// With drawn false no SpriteRenderer is added, so the object only marks a point and the
    /// once-a-second printout skips it.
    /// </summary>
    static GameObject Make(string name, float x, float y, bool drawn = true)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        if (drawn) made.AddComponent<SpriteRenderer>();
        return made;
    }

    static Sprite[] Frames(string name, int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = name + "_" + i }).ToArray();

    static void Fill(MonoBehaviour script, float y)
    {
        int x = 0;
        // Objects go at x 0, 1, 2… in the order GetFields returns the fields; a field ending in
        // Position gets an undrawn marker 3 units above the row, so for the level map at y -10 the
        // markers sit at y -7.
        foreach (var field in script.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject)))
            field.SetValue(script, field.Name.EndsWith("Position") ? Make(field.Name, x++, y + 3, false) : Make(field.Name, x++, y));
    }

    static void Main(string[] args)
    {
        int seconds = args.Length > 0 ? int.Parse(args[0]) : 30;
        Fill(new GameObject("menu").AddComponent<menuAnim>(), 0);
        Fill(new GameObject("levelMap").AddComponent<levelSelectionAnim>(), -10);

        var snake = Make("snake", 0, -4).AddComponent<SnakeAnimation>();
        snake.frames = Frames("snake", 4);
        snake.snakePosition = Make("snakePosition", 0, -4, false);
        snake.distance = -8;
        snake.time = 10;
        snake.respawnTime = 8;

        var snake1 = Make("snake1", 0, -5).AddComponent<SnakeAnimation1>();
        snake1.frames = Frames("snake1", 4);
        snake1.snakePosition = Make("snake1Position", 0, -5, false);
        snake1.distance = 8;
        snake1.time = 12;
        snake1.respawnTime = 10;

        var giraffe = Make("giraffe", 4, -6).AddComponent<gifPlayer>();
        giraffe.frames = Frames("giraffe", 6);
        giraffe.giraffePosition = Make("giraffePosition", 4, -6, false);

        var worm = Make("worm", -4, -7).AddComponent<wormAnimation>();
        worm.frames = Frames("worm", 8);
        worm.wormPosition = Make("wormPosition", -4, -7, false);
        worm.wormDestination = Make("wormDestination", 6, -8, false);

        var spawner = new GameObject("giraffeSpawner").AddComponent<gifanimation>();
        spawner.Imagebc = giraffe.gameObject;
        spawner.giraffePosition = new Vector3(8, -9, 0);

        new GameObject("screenCap").AddComponent<ScreenCap>();

        // ReadLine runs on a task so the frame loop never waits for input; at the end of input it
        // yields null, and then no more presses or reads follow.
        var line = Task.Run(Console.ReadLine);
        var clock = Stopwatch.StartNew();
        for (int frame = 0; frame < seconds * 30; frame++)
        {
            if (line.IsCompleted && line.Result != null)
            {
                Engine.Press(KeyCode.Return);
                line = Task.Run(Console.ReadLine);
            }
            Engine.Frame(1 / 30f);
            if (frame % 30 == 0)
                foreach (var shown in Engine.objects.Where(o => o.GetComponent<SpriteRenderer>() != null))
                {
                    var renderer = shown.GetComponent<SpriteRenderer>();
                    Console.WriteLine($"{Time.time,4:F0}s {shown.name,-15} at {shown.transform.position} scale {shown.transform.localScale} alpha {renderer.color.a:F2} {renderer.sprite?.name}");
                }
            // Sleeps until frame + 1 thirtieths of a second after the start, e.g. until 1000 ms
            // after frame 29; when frames fall behind, the wait is 0 and they run back to back.
            Thread.Sleep(Math.Max(0, (int)((frame + 1) * 1000 / 30 - clock.ElapsedMilliseconds)));
        }
    }
}
