/*
 * Builds each level's objects from text and wires their public fields, in place of scene files.
 * Register adds three scenes whose builders run Build on the shared Every text plus the level's
 * own. Build reads one object per line, creating it with the listed types, then placing, parenting
 * and activating it and marking prefabs. After all lines it passes every settable public field of
 * every component to Set. Set picks each value by object name, by component type, or from a fixed
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The three levels, built the way their scene files would build them: one line an object, with
/// its scripts after the colon; "-" marks an object that starts inactive, "*" a prefab, "@x,y" a
/// position, and two spaces of indent a child. Every public field is then set to the object or
/// script of its name, or to the one script of its type.
/// </summary>
public static class Levels
{
    const string Every = @"
player: PlayerMove Rigidbody2D Collider2D InventoryHandler
slot1 @-150,-400
slot2 @-50,-400
slot3 @50,-400
slot4 @150,-400
-slikadialog
textDisplay: TextMeshProUGUI
-continueButton
-Panel_meni
-Panel_namig
meni: MeniOpen MeniClose
namig: NamigOpen NamigClose";

    const string Level1 = @"
duhec: TriggerDuhec
-duhec2
Pogovor1: Pogovor1
pogovor12: pogovor12
omaradilog: omaradilog
naprej: naprej
naprej_tekst: TextMeshProUGUI
sifre: InputText
stikalo: Stikalo_on
-Naloga_luc: Naloga_luc_open Naloga_luc_close Collider2D
  luc_sifra: InputField
  -Nepravilno_luc
  ogledalo_zrcaljeno: Naloga_luc_ogledalo
ogledalo: PickUp_ogledalo
*ogledalo_prefabs: Ogledalo_dragDrop
svetloba: Svetloba_on
tema
petrolejka_glow
luc_ugasnjena
luc_prizgana
petrolejka: PickUp_luc
*luc_prefabs: Luc_dragDrop
omara: Omara_odpri
musicOmara
-notranjost_omare: Naloga_omara_open Notranjost_omare_close Collider2D
-Naloga_omara: Naloga_omara_close
  omara_sifra: InputField
  -Nepravilno_omara
stopnice: Stopnice
tema_stopnice
namigi: Namigi
Namig1
Namig2
Namig3
Namig4
Namig5
nadzor: Nal_controller_premikanja";

    const string Level2 = @"
duhec: TriggerDuhec
-duhec2
dialog2: dialog2
dialog21: dialog21
sifre: InputText2
kolo: PickUp_kolo
*kolo_prefab: DragDrop_kolo
kamin: Naloga_kamin_open
-Naloga_kamin: Naloga_kamin_close Naloga_kamin_button_close Collider2D
  kamin_sifra: InputField
  -Nepravilno_kamin
  kolo_kamin: Naloga_kamin_kolo
  potrebujem_se
  kolo_vrtenje: Naloga_kamin_kolo_vrtenje
  kolo_vrtenjeUI: Naloga_kamin_kolo_vrtenjeUI
slika: Naloga_slika_open
-Naloga_slika: Naloga_slika_close
  slika_sifra: InputField
  -Nepravilno_slika
preproga: Naloga_preproga_open
-Naloga_preproga: Naloga_preproga_close
  preproga_sifra: InputField
  -Nepravilno_preproga
omara: Zaklenjena_omara_open
-omara_odprta
-musicOdklOmara
-Zaklenjena_omara: Zaklenjena_omara_close Zaklenjena_omara_button_close Collider2D
kljuc: PickUp_kljuc
*kljuc_prefab: DragDrop_kljuc
prehod: PrehodNaprej
namigi: Namigi2
Namig1
Namig2
Namig3_1
Namig4
Namig3_2
Namig5
Namig3_3
Namig6
nadzor: Naloge_controller_premikanja
Main Camera: Camera
Canvas: RectTransform Canvas";

    const string Level3 = @"
sifre: InputText3
knjiga: PickUp_knjiga
*knjiga_prefab: DragDrop_knjiga
list: PickUp_list
*list_prefab: DragDrop_list
vitez: Naloga_vitez_open
-Namig
-Naloga_vitez: Naloga_vitez_close Naloga_vitez_button_close Collider2D
  vitez_sifra: InputField
  -Nepravilno_vitez
  knjige: Naloga_vitez_knjige
  Knjiga_brez_lista
  SamoList
  Cela_knjiga
  potrebujem_se
dialog31: dialog31
-Naloga_izbire: Izbira_sifre
izbira: Naloga_izbire_open
-Naloga_izb1
  izb1_sifra: InputField
  -Nepravilno_izb1
  Stolpec1 @100,0: Stolpec1
    kvadr1 @0,0: RectTransform Collider2D
    kvadr2 @0,-100: RectTransform Collider2D
  Stolpec2 @200,0: Stolpec2
    kvadr3 @0,0: RectTransform Collider2D
    kvadr4 @0,-100: RectTransform Collider2D
  Stolpec3 @300,0: Stolpec3
    kvadr5 @0,0: RectTransform Collider2D
    kvadr6 @0,-100: RectTransform Collider2D
  Stolpec4 @400,0: Stolpec4
    kvadr7 @0,0: RectTransform Collider2D
    kvadr8 @0,-100: RectTransform Collider2D
  ploscica1 @100,300: CollisionWith
  ploscica2 @200,300: CollisionWith
-Naloga_izb2
  izb2_sifra: InputField
  -Nepravilno_izb2
  kolo: Kolo_vrtenje
  koloUI: Kolo_vrtenjeUI
-Naloga_izb3
  izb3_sifra: InputField
  -Nepravilno_izb3
nic: nic
dobro: dobro
srednje: srednje
zapornik_sedi
-zapornik_hodi: jetnik_trigger Animator jetnik_gumb
  zapornik stoji: Collider2D
Gumb_omara: Collider2D
omara_zaprta
-omara_odprta
gumb: Gumb_pojaviPrehod
izhod: DobraAnimacija_prehod SlabaAnimacija_prehod
namigi: Namigi3
Namig1
Namig2_1
Namig2_2
Namig2_3
Namig3
nadzor: NalController_premikanja
Main Camera: Camera
Canvas: RectTransform Canvas";

    /// <summary>Fields whose object goes by another name; "nal_x" stands for "Naloga_x".</summary>
    static readonly Dictionary<string, string> OtherNames = new Dictionary<string, string>
    {
        ["dialog"] = "slikadialog",
        ["omara_oprta"] = "omara_odprta",
        ["naloga_vitez"] = "Naloga_vitez",
        ["Naloga_izbira"] = "Naloga_izbire",
        ["notranj_omara"] = "notranjost_omare",
        ["zakl_omara"] = "Zaklenjena_omara",
        ["pogovor21"] = "dialog21",
        ["ogledalo_prefab"] = "ogledalo_prefabs",
        ["luc_prefab"] = "luc_prefabs",
        ["naprej.textDisplay"] = "naprej_tekst",
    };

    /// <summary>
    /// Type names come from PlayerMove's assembly and from the engine's exported types; GroupBy
    /// keeps only the first type for a repeated name, so ToDictionary cannot throw on duplicates.
    /// </summary>
    static readonly Dictionary<string, Type> Types = typeof(PlayerMove).Assembly.GetTypes()
        .Concat(typeof(GameObject).Assembly.GetExportedTypes())
        .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

    public static void Register()
    {
        // The build indices 0 to 2 let SceneManager.LoadScene find a level by number as well as by
        // name.
        StandIn.AddScene("1.level", 0, () => Build(Every + Level1));
        StandIn.AddScene("2.level", 1, () => Build(Every + Level2));
        StandIn.AddScene("3.level", 2, () => Build(Every + Level3));
    }

    static void Build(string scene)
    {
        // Every object built, prefabs included, because Prefab takes those out of the scene's
        // list; fields are looked up here, so they can point at prefabs.
        var made = new List<GameObject>();
        var parents = new List<Transform>();
        foreach (var line in scene.Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            // Two spaces per level: the four spaces before kvadr1 give depth 2, under Stolpec1.
            int depth = (line.Length - line.TrimStart().Length) / 2;
            string text = line.Trim();
            var parts = text.TrimStart('-', '*').Split(':');
            var place = parts[0].Split('@');
            // Every name after the colon must be a key of Types, or a KeyNotFoundException stops
            // the build; a line with no colon gives an object with only its Transform.
            var types = parts.Length > 1 ? parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(t => Types[t]).ToArray() : new Type[0];
            var obj = new GameObject(place[0].Trim(), types);
            if (place.Length > 1)
            {
                var xy = place[1].Split(',').Select(float.Parse).ToArray();
                // The position is set while the object has no parent, and SetParent with false
                // keeps it as the local offset: kvadr2 at 0,-100 under Stolpec1 at 100,0 ends at
                // world (100, -100).
                obj.transform.position = new Vector3(xy[0], xy[1], 0);
            }
            // Cutting the list back to the line's depth leaves parents[depth - 1] as the nearest
            // earlier line with one level less indent; an indent more than one level deeper than
            // that makes RemoveRange throw.
            parents.RemoveRange(depth, parents.Count - depth);
            if (depth > 0)
                obj.transform.SetParent(parents[depth - 1], false);
            parents.Add(obj.transform);
            // A leading - leaves the object inactive; a child listed under an inactive object
            // keeps its own flag on but is not active in the hierarchy, as with luc_sifra under
            // Naloga_luc.
            obj.SetActive(text[0] != '-');
            made.Add(text[0] == '*' ? StandIn.Prefab(obj) : obj);
        }
        // Fields are set only once all objects exist, so a field can name an object from a later
        // line; readonly fields are skipped.
        foreach (var component in made.SelectMany(o => o.GetComponents<Component>()))
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsInitOnly))
                Set(component, field, made);
    }

    static void Set(Component component, FieldInfo field, List<GameObject> made)
    {
        // The name is looked up in this order: an entry for type.field, then one for the field
        // alone, then the nal_ rule, then the field name itself. So naprej.textDisplay finds
        // naprej_tekst, and a field nal_luc finds Naloga_luc; matching in made is exact and
        // case-sensitive.
        string name = OtherNames.GetValueOrDefault(component.GetType().Name + "." + field.Name)
            ?? OtherNames.GetValueOrDefault(field.Name)
            ?? (field.Name.StartsWith("nal_") ? "Naloga_" + field.Name.Substring(4) : field.Name);
        var named = made.FirstOrDefault(o => o.name == name);
        var type = field.FieldType;
        // The field type picks the value. A GameObject gets the named object or null. A component
        // type other than Transform gets that component from the named object, else the first of
        // that type on any built object in file order. A GameObject array gets the objects whose
        // names start with slot, in order, and a bool array four false flags. Sentences gets two
        // lines built from the script name, typingSpeed gets 0.05, and other fields keep their
        // values.
        if (type == typeof(GameObject))
            field.SetValue(component, named);
        else if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform))
            field.SetValue(component, named?.GetComponent(type) ?? made.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null));
        else if (type == typeof(GameObject[]))
            field.SetValue(component, made.Where(o => o.name.StartsWith("slot")).ToArray());
        else if (type == typeof(bool[]))
            field.SetValue(component, new bool[4]);
        else if (field.Name == "sentences")
            field.SetValue(component, new[] { component.GetType().Name + " 1", component.GetType().Name + " 2" });
        else if (field.Name == "typingSpeed")
            field.SetValue(component, 0.05f);
    }
}
