/*
 * Drives each level through scripted command lines and checks the resulting scene: which objects
 * are active, what text shows, where transforms sit, the active scene and whether the player may
 * move. Every test calls Start with a level and the sequences it needs, then alternates Run with
 * assertions, so later steps rely on the state left by earlier ones. The shared prefixes from
 * Play, such as Opening1, Lamp or Knight, bring a level to the point a test begins from. The three
 * helpers turn lookups into compact strings and numbers so one assertion can cover several objects
 * at once.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, played from its level with the player's commands.</summary>
public class Jobs : Play
{
    /// <summary>
    /// Reads the named object's TextMeshProUGUI text; the dialogue tests expect a finished line to
    /// read as the dialogue name followed by the sentence number.
    /// </summary>
    string Text(string name) => S<TextMeshProUGUI>(name).text;
    /// <summary>
    /// Converts the named object's rotation to degrees through Game.Angle; the wheel tests compare
    /// it with 90 or 180 to one decimal place.
    /// </summary>
    float Angle(string name) => Game.Angle(O(name).transform.rotation);
    /// <summary>
    /// Joins, in argument order, only the names whose objects are active, so "" means none of them
    /// shows and "a b" means exactly a and b do.
    /// </summary>
    string Visible(params string[] names) => string.Join(" ", names.Where(Shown));

    [Fact]
    public void Dialogue_types_each_sentence_then_hides_and_frees_the_player()
    {
        // After 0.2 seconds only part of the first sentence is typed, between one and nine
        // characters, with the continue button hidden and the player held.
        Start("1.level", new[] { "wait 0.2" });
        Assert.InRange(Text("textDisplay").Length, 1, 9);
        Assert.False(Shown("continueButton"));
        Assert.False(CanMove);
        // One more second completes the sentence and shows the continue button.
        Run("wait 1");
        Assert.Equal("Pogovor1 1", Text("textDisplay"));
        Assert.True(Shown("continueButton"));
        Run("click Pogovor1 NextSentence", "wait 1");
        Assert.Equal("Pogovor1 2", Text("textDisplay"));
        // Clicking past the last sentence hides the dialogue and its picture and gives movement
        // back.
        Run("click Pogovor1 NextSentence");
        Assert.False(Shown("Pogovor1"));
        Assert.False(Shown("slikadialog"));
        Assert.True(CanMove);
    }

    [Fact]
    public void Movement_sets_the_velocity_only_while_the_player_may_move()
    {
        // The axes are set while the opening dialogue still runs, so the velocity stays zero while
        // the player is frozen.
        Start("1.level", new[] { "axes 1 0" });
        Assert.Equal(0, S<Rigidbody2D>("player").velocity.x);
        // No new axes command is given, so finishing the dialogue alone must turn the held input
        // of 1 on x into a velocity of (5, 0).
        Run(Opening1);
        Assert.Equal((5f, 0f), (S<Rigidbody2D>("player").velocity.x, S<Rigidbody2D>("player").velocity.y));
    }

    [Theory]
    [InlineData("meni", "Panel_meni", "namig")]
    [InlineData("namig", "Panel_namig", "meni")]
    public void Pause_menu_and_hint_panel_stop_time_and_the_player_unless_another_panel_shows(string button, string panel, string other)
    {
        // Before the opening dialogue ends, opening the panel does nothing.
        Start("1.level", new[] { $"click {button} OpenPanel" });
        Assert.False(Shown(panel));
        Run(Opening1);
        // With the other panel open this one refuses to open; once the other closes it opens,
        // setting timeScale to 0 and freezing the player, and closing it restores timeScale 1.
        Run($"click {other} OpenPanel", $"click {button} OpenPanel");
        Assert.False(Shown(panel));
        Run($"click {other} ClosePanel", $"click {button} OpenPanel");
        Assert.True(Shown(panel));
        Assert.Equal(0, Time.timeScale);
        Assert.False(CanMove);
        Run($"click {button} ClosePanel");
        Assert.False(Shown(panel));
        Assert.Equal(1, Time.timeScale);
        Assert.True(CanMove);
    }

    [Fact]
    public void Switch_opens_the_lamp_task_and_freezes_the_player_until_it_closes()
    {
        Start("1.level", Opening1, new[] { "enter stikalo", "space" });
        Assert.True(Shown("Naloga_luc"));
        Assert.False(CanMove);
        Run("click Naloga_luc ClosePanel");
        Assert.False(Shown("Naloga_luc"));
        Assert.True(CanMove);
    }

    [Fact]
    public void Mirror_goes_into_a_slot_and_dropped_on_the_lamp_task_shows_the_mirrored_image()
    {
        // Picking up ogledalo removes the scene object, so O returns null, and puts a clone under
        // slot1 with the first inventory flag set.
        Start("1.level", Opening1, new[] { "enter ogledalo", "space" });
        Assert.Null(O("ogledalo"));
        Assert.Same(O("slot1").transform, O("ogledalo_prefabs(Clone)").transform.parent);
        Assert.True(S<InventoryHandler>("player").polno[0]);
        Run("enter stikalo", "space");
        // These tests read scale x of 0 or 1 as hidden or shown: dropping the clone on Naloga_luc
        // raises ogledalo_zrcaljeno to 1 and shrinks the clone to 0.
        Assert.Equal(0, Scale("ogledalo_zrcaljeno"));
        Run("drag ogledalo_prefabs(Clone) Naloga_luc");
        Assert.Equal(1, Scale("ogledalo_zrcaljeno"));
        Assert.Equal(0, Scale("ogledalo_prefabs(Clone)"));
    }

    [Fact]
    public void Lamp_password_lights_the_room_and_starts_the_ghost_dialogue()
    {
        // The word is typed in capitals here and in lower case in Lamp; both pass, so the check is
        // expected to ignore case.
        Start("1.level", Opening1, new[] { "enter stikalo", "space", "type luc_sifra PRIŽGI SE", "click sifre setget_luc" });
        // Of the four lighting objects only luc_prizgana stays active, and duhec gives way to
        // duhec2 with the dialogue picture.
        Assert.Equal("luc_prizgana", Visible("tema", "petrolejka_glow", "luc_ugasnjena", "luc_prizgana"));
        Assert.False(Shown("Naloga_luc"));
        Assert.False(Shown("Nepravilno_luc"));
        Assert.Equal("duhec2 slikadialog", Visible("duhec", "duhec2", "slikadialog"));
        Assert.False(S<TriggerDuhec>("duhec").priMiru);
        Run("wait 1");
        Assert.Equal("pogovor12 1", Text("textDisplay"));
    }

    [Fact]
    public void Lit_lamp_opens_the_cupboard_after_two_seconds_and_unlocks_its_password()
    {
        // Taking petrolejka once the room is lit yields luc_prefabs(Clone); entering omara plays
        // musicOmara for two seconds before notranjost_omare appears.
        Start("1.level", Opening1, Lamp, new[] { "enter petrolejka", "space", "enter omara", "space" });
        Assert.NotNull(O("luc_prefabs(Clone)"));
        Assert.True(Shown("musicOmara"));
        Assert.False(Shown("notranjost_omare"));
        Run("wait 2");
        Assert.True(Shown("notranjost_omare"));
        Assert.False(Shown("musicOmara"));
        Run("click notranjost_omare ClosePanel");
        Assert.False(Shown("notranjost_omare"));
        Assert.True(CanMove);
        // Reopening needs the same two-second wait; dropping the lamp clone on the interior then
        // swaps it for Naloga_omara.
        Run("enter omara", "space", "wait 2", "drag luc_prefabs(Clone) notranjost_omare");
        Assert.True(Shown("Naloga_omara"));
        Assert.False(Shown("notranjost_omare"));
    }

    [Fact]
    public void Cupboard_password_clears_the_stairs_which_lead_to_the_second_level()
    {
        // Interior leaves notranjost_omare open, so the drag can follow at once; Stopnice with a
        // capital passes like the lower-case word in the hints test.
        Start("1.level", Opening1, Lamp, Interior, new[] { "drag luc_prefabs(Clone) notranjost_omare", "type omara_sifra Stopnice", "click sifre setget_omara" });
        Assert.False(Shown("tema_stopnice"));
        Assert.False(Shown("Naloga_omara"));
        Assert.False(Shown("Nepravilno_omara"));
        Run("wait 1");
        Assert.Equal("omaradilog 1", Text("textDisplay"));
        // The exit stopnice loads 2.level only after the omaradilog dialogue has been clicked
        // through.
        Run(Talk("omaradilog"));
        Run("enter stopnice", "space");
        Assert.Equal("2.level", Scene);
    }

    [Fact]
    public void First_level_hints_follow_the_puzzle()
    {
        // Exactly one hint shows at each step, so Visible returns a single name until the last
        // password, after which none shows.
        string[] hints = { "Namig1", "Namig2", "Namig3", "Namig4", "Namig5" };
        Start("1.level", Opening1);
        Assert.Equal("Namig1", Visible(hints));
        Run("enter stikalo", "space");
        Assert.Equal("Namig2", Visible(hints));
        Run("type luc_sifra prižgi se", "click sifre setget_luc");
        Assert.Equal("Namig3", Visible(hints));
        Run(Talk("pogovor12"));
        Run(Interior);
        // Namig4 is checked after a further 0.1 seconds on top of the two-second wait in Interior.
        Run("wait 0.1");
        Assert.Equal("Namig4", Visible(hints));
        Run("drag luc_prefabs(Clone) notranjost_omare");
        Assert.Equal("Namig5", Visible(hints));
        Run("type omara_sifra stopnice", "click sifre setget_omara");
        Assert.Equal("", Visible(hints));
    }

    [Fact]
    public void Wheel_dropped_into_the_fireplace_turns_with_the_mouse_until_the_password()
    {
        // kolo is picked up before kamin is entered, so its clone is in the inventory for the
        // later drop.
        Start("2.level", Opening2, new[] { "enter kolo", "space", "enter kamin", "space" });
        Assert.True(Shown("Naloga_kamin"));
        Assert.False(CanMove);
        Run("click Naloga_kamin ClosePanel");
        Assert.False(Shown("Naloga_kamin"));
        Assert.True(CanMove);
        Run("enter kamin", "space", "drag kolo_prefab(Clone) Naloga_kamin");
        Assert.Equal(1, Scale("kolo_kamin"));
        Assert.Equal(1, Scale("kolo_vrtenjeUI"));
        Assert.False(Shown("potrebujem_se"));
        // With the mouse at (10, 0) kolo_vrtenje turns to 90 degrees; dragging kolo_vrtenjeUI to
        // (0, 10) turns both objects to 180.
        Run("mouse 10 0");
        Assert.Equal(90, Angle("kolo_vrtenje"), 1);
        Run("drag kolo_vrtenjeUI 0 10");
        Assert.Equal(180, Angle("kolo_vrtenje"), 1);
        Assert.Equal(180, Angle("kolo_vrtenjeUI"), 1);
        Run("type kamin_sifra slika", "click sifre setget_kamin");
        Assert.False(Shown("Naloga_kamin"));
        Assert.True(CanMove);
    }

    [Theory]
    [InlineData("slika", "Naloga_slika", "slika_sifra preproga", "setget_slika")]
    [InlineData("preproga", "Naloga_preproga", "preproga_sifra omara", "setget_preproga")]
    public void Picture_and_rug_open_after_the_task_before_and_are_solved_by_their_words(string place, string panel, string typed, string check)
    {
        // preproga needs the Picture sequence after Fireplace; slika needs only Fireplace, so an
        // empty array takes Picture's place.
        Start("2.level", Opening2, Fireplace, place == "preproga" ? Picture : new string[0], new[] { $"enter {place}", "space" });
        Assert.True(Shown(panel));
        Assert.False(CanMove);
        Run($"type {typed}", $"click sifre {check}");
        Assert.False(Shown(panel));
        Assert.True(CanMove);
    }

    [Fact]
    public void Key_opens_the_locked_cupboard_and_after_the_ghost_the_passage_leads_on()
    {
        Start("2.level", Opening2, Fireplace, Picture, Rug, new[] { "enter kljuc", "space", "enter omara", "space" });
        Assert.True(Shown("Zaklenjena_omara"));
        // The key drop starts musicOdklOmara while the locked panel stays; 1.5 seconds later only
        // omara_odprta and the dialogue picture are left of the five.
        Run("drag kljuc_prefab(Clone) Zaklenjena_omara");
        Assert.True(Shown("musicOdklOmara"));
        Assert.True(Shown("Zaklenjena_omara"));
        Run("wait 1.5");
        Assert.Equal("omara_odprta slikadialog", Visible("Zaklenjena_omara", "omara", "omara_odprta", "musicOdklOmara", "slikadialog"));
        Run("wait 1");
        Assert.Equal("dialog21 1", Text("textDisplay"));
        // The passage refuses while dialog21 runs and leads to 3.level once it has been clicked
        // through.
        Run("enter prehod", "space");
        Assert.Equal("2.level", Scene);
        Run(Talk("dialog21"));
        Run("enter prehod", "space");
        Assert.Equal("3.level", Scene);
    }

    [Fact]
    public void Second_level_hints_follow_the_puzzle_and_panels_freeze_the_player()
    {
        // Hints come one at a time in this order, with the Namig3 variants between the tasks.
        string[] hints = { "Namig1", "Namig2", "Namig3_1", "Namig4", "Namig3_2", "Namig5", "Namig3_3", "Namig6" };
        Start("2.level", Opening2);
        Assert.Equal("Namig1", Visible(hints));
        Run("enter kolo", "space", "enter kamin", "space");
        Assert.Equal("Namig2", Visible(hints));
        Run("drag kolo_prefab(Clone) Naloga_kamin", "type kamin_sifra slika", "click sifre setget_kamin");
        Assert.Equal("Namig3_1", Visible(hints));
        // Opening and closing the menu while Naloga_slika shows leaves the player frozen, as the
        // task panel is still up.
        Run("enter slika", "space", "click meni OpenPanel", "click meni ClosePanel");
        Assert.False(CanMove);
        Assert.Equal("Namig4", Visible(hints));
        Run("type slika_sifra preproga", "click sifre setget_slika");
        Assert.Equal("Namig3_2", Visible(hints));
        Run("enter preproga", "space");
        Assert.Equal("Namig5", Visible(hints));
        Run("type preproga_sifra omara", "click sifre setget_preproga");
        Assert.Equal("Namig3_3", Visible(hints));
        Run("enter kljuc", "space", "enter omara", "space");
        Assert.Equal("Namig6", Visible(hints));
        // The extra 0.1-second wait after the cupboard opens is when every hint is expected to be
        // gone.
        Run("drag kljuc_prefab(Clone) Zaklenjena_omara", "wait 1.5", "wait 0.1");
        Assert.Equal("", Visible(hints));
    }

    [Fact]
    public void Book_and_leaf_dropped_on_the_knight_make_the_whole_book()
    {
        // With only the book dropped, Knjiga_brez_lista shows with potrebujem_se; the leaf then
        // replaces both with Cela_knjiga.
        Start("3.level", new[] { "enter knjiga", "space", "enter list", "space", "enter vitez", "space", "drag knjiga_prefab(Clone) Naloga_vitez" });
        Assert.Equal("Knjiga_brez_lista potrebujem_se", Visible("Knjiga_brez_lista", "SamoList", "Cela_knjiga", "potrebujem_se"));
        Run("drag list_prefab(Clone) Naloga_vitez");
        Assert.Equal("Cela_knjiga", Visible("Knjiga_brez_lista", "SamoList", "Cela_knjiga", "potrebujem_se"));
    }

    [Fact]
    public void Knight_answer_closes_his_task_and_his_dialogue_opens_the_choice()
    {
        Start("3.level", new[] { "enter vitez", "space" });
        Assert.True(Shown("Naloga_vitez"));
        Assert.True(Shown("Namig"));
        Assert.False(CanMove);
        // The task is closed and reopened before the answer, which then hides both the task and
        // Namig and starts the dialogue.
        Run("click Naloga_vitez ClosePanel", "enter vitez", "space", "type vitez_sifra pazi komu zaupaš", "click sifre setget_vitez");
        Assert.False(Shown("Naloga_vitez"));
        Assert.False(Shown("Namig"));
        Assert.True(Shown("slikadialog"));
        Run(Talk("dialog31"));
        Assert.True(Shown("Naloga_izbire"));
        // Once solved, entering vitez again opens neither the task nor Namig.
        Run("enter vitez", "space");
        Assert.False(Shown("Naloga_vitez"));
        Assert.False(Shown("Namig"));
    }

    [Fact]
    public void Choice_opens_its_task_and_the_player_stays_frozen()
    {
        Start("3.level", Knight);
        Assert.False(CanMove);
        // A choice hides Naloga_izbire and opens its own task; izbira reopens the choice, and a
        // second choice adds its task while the first stays open.
        Run("click Naloga_izbire ChoiceOption1");
        Assert.Equal("Naloga_izb1", Visible("Naloga_izbire", "Naloga_izb1", "Naloga_izb2", "Naloga_izb3"));
        Run("click izbira OpenePanel");
        Assert.True(Shown("Naloga_izbire"));
        Run("click Naloga_izbire ChoiceOption3");
        Assert.Equal("Naloga_izb1 Naloga_izb3", Visible("Naloga_izbire", "Naloga_izb1", "Naloga_izb2", "Naloga_izb3"));
        Assert.False(CanMove);
    }

    [Fact]
    public void Tile_snaps_to_its_slot_and_follows_the_column()
    {
        // Dropped on kvadr3, the tile snaps to (200, 0).
        Start("3.level", Knight, new[] { "click Naloga_izbire ChoiceOption1", "drag ploscica1 kvadr3" });
        var tile = O("ploscica1").transform;
        Assert.Equal((200f, 0f), (tile.position.x, tile.position.y));
        // After ploscica1 leaves the kvadr4 trigger, dragging Stolpec2 to (250, 50) carries the
        // tile to the same point; ploscica2 dropped in open space stays at (33, 33).
        Run("leave ploscica1 kvadr4", "drag Stolpec2 250 50");
        Assert.Equal((250f, 50f), (tile.position.x, tile.position.y));
        Run("drag ploscica2 33 33");
        Assert.Equal((33f, 33f), (O("ploscica2").transform.position.x, O("ploscica2").transform.position.y));
    }

    [Fact]
    public void Cipher_wheel_faces_the_mouse_and_its_copy_turns_with_it_while_dragged()
    {
        // kolo faces the mouse at (10, 0), 90 degrees, while koloUI stays at 0 until it is dragged
        // to (0, 10), which turns both to 180.
        Start("3.level", Knight, new[] { "click Naloga_izbire ChoiceOption2", "mouse 10 0" });
        Assert.Equal(90, Angle("kolo"), 1);
        Assert.Equal(0, Angle("koloUI"), 1);
        Run("drag koloUI 0 10");
        Assert.Equal(180, Angle("kolo"), 1);
        Assert.Equal(180, Angle("koloUI"), 1);
    }

    [Fact]
    public void Prisoner_walks_to_the_exit_for_the_bad_ending()
    {
        // After the answer and the nic dialogue, zapornik_sedi gives way to zapornik_hodi with its
        // TriggerJetnik animator trigger set, and the player stays frozen.
        Start("3.level", Knight, new[] { "click Naloga_izbire ChoiceOption1", "type izb1_sifra pritisni gumb za izhod", "click sifre setget_izb1" });
        Assert.False(Shown("Naloga_izb1"));
        Assert.True(Shown("slikadialog"));
        Run(Talk("nic"));
        Assert.Equal("zapornik_hodi", Visible("zapornik_sedi", "zapornik_hodi"));
        Assert.Contains("TriggerJetnik", S<Animator>("zapornik_hodi").triggers);
        Assert.False(CanMove);
        // The two-name enter puts zapornik_hodi into Gumb_omara, which opens the cupboard;
        // "zapornik stoji" is quoted because the name has a space.
        Run("enter zapornik_hodi Gumb_omara");
        Assert.Equal("omara_odprta", Visible("omara_zaprta", "omara_odprta"));
        Run("enter izhod \"zapornik stoji\"");
        Assert.Equal("Končna animacija - slaba", Scene);
        // Reaching izhod loads the bad-ending scene and marks the game as ended.
        Assert.True(game.Ended);
    }

    [Fact]
    public void Cipher_answer_opens_the_cupboard_for_the_good_ending()
    {
        // The answer is typed here in capitals and in lower case in the third-level hints test.
        Start("3.level", Knight, new[] { "click Naloga_izbire ChoiceOption2", "type izb2_sifra ŠTLZLURL JŽPD BČ LBKSG", "click sifre setget_izb2" });
        Assert.False(Shown("Naloga_izb2"));
        Assert.True(Shown("slikadialog"));
        Run(Talk("dobro"));
        // After the dobro dialogue, gumb opens the cupboard and izhod leads to the good-ending
        // scene.
        Run("enter gumb", "space");
        Assert.Equal("omara_odprta", Visible("omara_zaprta", "omara_odprta"));
        Run("enter izhod", "space");
        Assert.Equal("Končna animacija - dobra", Scene);
    }

    [Fact]
    public void Mirrored_answer_leads_to_the_middle_ending_after_its_dialogue()
    {
        Start("3.level", Knight, new[] { "click Naloga_izbire ChoiceOption3", "type izb3_sifra dohzi az bmug insitirp", "click sifre setget_izb3" });
        Assert.False(Shown("Naloga_izb3"));
        // The scene stays 3.level until the second sentence of srednje is clicked past.
        Run("wait 1", "click srednje NextSentence", "wait 1");
        Assert.Equal("3.level", Scene);
        Run("click srednje NextSentence");
        Assert.Equal("3.level - srednja", Scene);
    }

    [Fact]
    public void Third_level_hints_follow_the_knight_the_first_task_and_the_cupboard()
    {
        // Namig1 shows once the knight's task has been opened and closed, and goes with his
        // answer.
        Start("3.level", new[] { "enter vitez", "space", "click Naloga_vitez ClosePanel" });
        Assert.True(Shown("Namig1"));
        Run("type vitez_sifra pazi komu zaupaš", "click sifre setget_vitez");
        Assert.False(Shown("Namig1"));
        Run(Talk("dialog31"));
        // ChoiceOption2, then reopening the choice and picking ChoiceOption1, leaves Namig2_2 as
        // the one hint shown, so the first choice decides it.
        Run("click Naloga_izbire ChoiceOption2", "click izbira OpenePanel", "click Naloga_izbire ChoiceOption1");
        Assert.Equal("Namig2_2", Visible("Namig2_1", "Namig2_2", "Namig2_3", "Namig3"));
        Run("type izb2_sifra štlzlurl jžpd bč lbksg", "click sifre setget_izb2");
        Assert.Equal("Namig3", Visible("Namig2_1", "Namig2_2", "Namig2_3", "Namig3"));
        Run(Talk("dobro"));
        // Pressing gumb after the dobro dialogue clears the last hint, Namig3.
        Run("enter gumb", "space");
        Assert.Equal("", Visible("Namig2_1", "Namig2_2", "Namig2_3", "Namig3"));
    }

    [Fact]
    public void Naprej_types_its_sentence_afresh_each_time()
    {
        // Clicking NextSentence again restarts the typing, so right after the click only the first
        // letter n shows, and a second later the full line is back.
        Start("1.level", new[] { "click naprej NextSentence", "wait 1" });
        Assert.Equal("naprej 1", Text("naprej_tekst"));
        Run("click naprej NextSentence");
        Assert.Equal("n", Text("naprej_tekst"));
        Run("wait 1");
        Assert.Equal("naprej 1", Text("naprej_tekst"));
    }
}
