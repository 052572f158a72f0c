/*
 * Builds a fresh Game on each Start, writing to one StringWriter, loads the level and feeds it
 * command lines one at a time, while small helpers read the scene back for assertions. The static
 * sequences are prefixes that bring a level to a known point and must run in order: Lamp follows
 * Opening1, Interior follows Lamp, and Knight starts 3.level from nothing.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's engine is one for the whole process: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level through the example's own scene builders and command handling.</summary>
public abstract class Play
{
    protected Game game;
    protected readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Clicks through a two-sentence dialogue, waiting one second before each click so the sentence
    /// has finished typing.
    /// </summary>
    protected static string[] Talk(string dialogue) =>
        new[] { "wait 1", $"click {dialogue} NextSentence", "wait 1", $"click {dialogue} NextSentence" };

    protected static readonly string[] Opening1 = Talk("Pogovor1");
    /// <summary>
    /// Lights the room in 1.level and clicks through the pogovor12 dialogue that follows.
    /// </summary>
    protected static readonly string[] Lamp = new[] { "enter stikalo", "space", "type luc_sifra prižgi se", "click sifre setget_luc" }.Concat(Talk("pogovor12")).ToArray();
    protected static readonly string[] Interior = { "enter petrolejka", "space", "enter omara", "space", "wait 2" };
    protected static readonly string[] Opening2 = Talk("dialog2");
    protected static readonly string[] Fireplace = { "enter kolo", "space", "enter kamin", "space", "drag kolo_prefab(Clone) Naloga_kamin", "type kamin_sifra slika", "click sifre setget_kamin" };
    protected static readonly string[] Picture = { "enter slika", "space", "type slika_sifra preproga", "click sifre setget_slika" };
    protected static readonly string[] Rug = { "enter preproga", "space", "type preproga_sifra omara", "click sifre setget_preproga" };
    /// <summary>
    /// Answers vitez and clicks through dialog31, leaving the choice panel open.
    /// </summary>
    protected static readonly string[] Knight = new[] { "enter vitez", "space", "type vitez_sifra pazi komu zaupaš", "click sifre setget_vitez" }.Concat(Talk("dialog31")).ToArray();

    /// <summary>
    /// Each call replaces game, so one test may Start several levels in turn; the parts are
    /// flattened and run in the order given.
    /// </summary>
    protected void Start(string level, params string[][] parts)
    {
        game = new Game(output);
        game.Start(level);
        Run(parts.SelectMany(p => p).ToArray());
    }

    protected void Run(params string[] lines)
    {
        foreach (var line in lines)
            game.Run(line);
    }

    /// <summary>
    /// Tests expect null here for an object that has been removed, as after a pick-up.
    /// </summary>
    protected GameObject O(string name) => game.Find(name);
    protected T S<T>(string name) => O(name).GetComponent<T>();
    protected bool Shown(string name) => O(name).activeSelf;
    protected bool CanMove => S<PlayerMove>("player").canMove;
    protected string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    protected float Scale(string name) => O(name).transform.localScale.x;
}
