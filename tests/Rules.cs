/*
 * Checks the refusals the jobs rest on: wrong passwords, a full inventory, items dropped off
 * target, tasks, hints and exits taken out of order, the pause menu and space outside a trigger.
 * Several tests call Start more than once, each time on a fresh Game, to check a second level in
 * the same test.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>The rules and refusals that the jobs rest on.</summary>
public class Rules : Play
{
    [Theory]
    [InlineData("1.level", "luc_sifra", "setget_luc", "Nepravilno_luc")]
    [InlineData("1.level", "omara_sifra", "setget_omara", "Nepravilno_omara")]
    [InlineData("2.level", "kamin_sifra", "setget_kamin", "Nepravilno_kamin")]
    [InlineData("2.level", "slika_sifra", "setget_slika", "Nepravilno_slika")]
    [InlineData("2.level", "preproga_sifra", "setget_preproga", "Nepravilno_preproga")]
    [InlineData("3.level", "vitez_sifra", "setget_vitez", "Nepravilno_vitez")]
    [InlineData("3.level", "izb1_sifra", "setget_izb1", "Nepravilno_izb1")]
    [InlineData("3.level", "izb2_sifra", "setget_izb2", "Nepravilno_izb2")]
    [InlineData("3.level", "izb3_sifra", "setget_izb3", "Nepravilno_izb3")]
    public void Wrong_word_shows_its_marker_and_changes_nothing_else(string level, string field, string check, string marker)
    {
        // Levels 1 and 2 open with a dialogue that must be clicked through first; 3.level starts
        // with none.
        Start(level, level == "1.level" ? Opening1 : level == "2.level" ? Opening2 : new string[0]);
        // Records which objects are active before the wrong word; objects made afterwards are
        // skipped by ContainsKey, so exactly the marker, and nothing else, may have changed.
        var before = StandIn.Objects.ToDictionary(o => o, o => o.activeSelf);
        // prižgi is wrong for all nine fields.
        Run($"type {field} prižgi", $"click sifre {check}");
        Assert.Equal(new[] { marker }, StandIn.Objects.Where(o => before.ContainsKey(o) && before[o] != o.activeSelf).Select(o => o.name));
        Assert.Equal(level, Scene);
    }

    [Fact]
    public void Pick_up_is_refused_with_every_slot_full_and_the_lamp_before_it_is_lit()
    {
        Start("3.level");
        // Sets every slot flag by hand, so the pick-up of knjiga is refused and it stays in the
        // scene.
        var polno = S<InventoryHandler>("player").polno;
        for (int i = 0; i < polno.Length; i++)
            polno[i] = true;
        Run("enter knjiga", "space");
        Assert.NotNull(O("knjiga"));
        Assert.Null(O("knjiga_prefab(Clone)"));

        // On a fresh Game, petrolejka cannot be taken while the room is dark, and no slot gets
        // used.
        Start("1.level", Opening1, new[] { "enter petrolejka", "space" });
        Assert.NotNull(O("petrolejka"));
        Assert.DoesNotContain(true, S<InventoryHandler>("player").polno);
    }

    [Fact]
    public void Item_dropped_off_its_target_goes_back_to_its_slot()
    {
        // Dropped on the player or at (40, 40), the mirror returns to slot1's x, keeps scale 1,
        // and ogledalo_zrcaljeno stays hidden with pokaziOgledalo false.
        Start("1.level", Opening1, new[] { "enter ogledalo", "space", "enter stikalo", "space", "drag ogledalo_prefabs(Clone) player" });
        var mirror = O("ogledalo_prefabs(Clone)");
        Assert.Equal(O("slot1").transform.position.x, mirror.transform.position.x);
        Run("drag ogledalo_prefabs(Clone) 40 40");
        Assert.Equal(O("slot1").transform.position.x, mirror.transform.position.x);
        Assert.Equal(1, Scale("ogledalo_prefabs(Clone)"));
        Assert.Equal(0, Scale("ogledalo_zrcaljeno"));
        Assert.False(mirror.GetComponent<Ogledalo_dragDrop>().pokaziOgledalo);
    }

    [Fact]
    public void Each_task_opens_only_after_the_one_before_and_never_once_solved()
    {
        string[] panels = { "Naloga_kamin", "Naloga_slika", "Naloga_preproga", "Zaklenjena_omara" };
        string Open() => string.Join(" ", panels.Where(Shown));
        // Each later task is entered before the one before it is solved, and each solved task is
        // entered again; at no point is any of the four panels open.
        Start("2.level", Opening2, new[] { "enter slika", "space", "enter preproga", "space", "enter omara", "space" });
        Assert.Equal("", Open());
        Run(Fireplace);
        Run("enter kamin", "space", "enter preproga", "space", "enter omara", "space");
        Assert.Equal("", Open());
        Run(Picture);
        Run("enter slika", "space", "enter omara", "space");
        Assert.Equal("", Open());
        Run(Rug);
        Run("enter preproga", "space");
        Assert.Equal("", Open());
    }

    [Fact]
    public void Hints_skip_no_step_when_a_later_puzzle_is_solved_first()
    {
        // Typing the password without opening its task first leaves the first hint showing.
        Start("1.level", Opening1, new[] { "type luc_sifra prižgi se", "click sifre setget_luc" });
        Assert.True(Shown("Namig1"));
        Assert.False(Shown("Namig3"));

        Start("2.level", Opening2, new[] { "type kamin_sifra slika", "click sifre setget_kamin" });
        Assert.True(Shown("Namig1"));
        Assert.False(Shown("Namig3_1"));
    }

    [Fact]
    public void Pause_menu_holds_the_cupboard_wait_and_typing_until_it_closes()
    {
        // While the menu is open, a 3-second wait neither shows the cupboard interior nor types
        // past the first letter of naprej; after closing, 2 seconds finish both.
        Start("1.level", Opening1, Lamp, new[] { "enter petrolejka", "space", "enter omara", "space", "click meni OpenPanel", "click naprej NextSentence", "wait 3" });
        Assert.False(Shown("notranjost_omare"));
        Assert.Equal("n", S<TextMeshProUGUI>("naprej_tekst").text);
        Run("click meni ClosePanel", "wait 2");
        Assert.True(Shown("notranjost_omare"));
        Assert.Equal("naprej 1", S<TextMeshProUGUI>("naprej_tekst").text);
    }

    [Fact]
    public void Exits_refuse_before_their_condition()
    {
        Start("1.level", Opening1, new[] { "enter stopnice", "space" });
        Assert.Equal("1.level", Scene);

        Start("2.level", Opening2, new[] { "enter prehod", "space" });
        Assert.Equal("2.level", Scene);

        // gumb before the choice task leaves the cupboard closed, and izhod then keeps 3.level.
        Start("3.level", new[] { "enter gumb", "space", "enter izhod", "space" });
        Assert.Equal("3.level", Scene);
        Assert.True(Shown("omara_zaprta"));
        Assert.False(Shown("omara_odprta"));
    }

    [Fact]
    public void Space_counts_only_while_the_player_stands_in_the_trigger()
    {
        // Leaving stikalo before space opens nothing; with ogledalo entered after stikalo, space
        // takes the mirror instead of opening the task; after closing the task, another space does
        // not reopen it.
        Start("1.level", Opening1, new[] { "enter stikalo", "leave stikalo", "space" });
        Assert.False(Shown("Naloga_luc"));
        Run("enter stikalo", "enter ogledalo", "space");
        Assert.False(Shown("Naloga_luc"));
        Assert.NotNull(O("ogledalo_prefabs(Clone)"));
        Run("enter stikalo", "space", "click Naloga_luc ClosePanel", "space");
        Assert.False(Shown("Naloga_luc"));
    }
}
