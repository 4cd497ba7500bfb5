// The scenes, as the editor's scene files would hold them: the least that the jobs need, one compact
// table per scene. A line is NAMES then what the objects hold:
//   NAMES        a name, "a quoted one", with {1..3} standing for 1, 2, 3, and commas between names
//   +Type        adds a component (a game script or an engine one); .field=VALUE then sets its field,
//                VALUE being names (objects, their components or their array), a sprite name or x/y
//                for a vector
//   -Type        the object's component of that type starts disabled
//   #tag ^parent tag, parent (world position kept);  off: the object starts inactive
//   col, trig    a box collider, a trigger one
//   btn=M, btnoff[=M]     a tk2dButton whose ActionUp M goes to the controller, enabled or not
//   ui=M         a UI Button whose click sends M to the controller;  fill=F: a UI Image's fill
// Every scene's controller is the object named after it, carrying the script of that name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Unity's build settings: the title first, then the loading screen and the scenes in play order.</summary>
    public static readonly string[] BuildOrder = { "mainscene", "LoadingScene", "main_scene", "scene_1", "scan_work", "wash_potatoes",
        "cut_scene", "slice", "frying", "suck", "filling", "airfillscene", "pack", "stamping", "boxfill", "loadboxes", "eat" };

    static readonly Dictionary<string, string> tables = new Dictionary<string, string>
    {
        ["mainscene"] = @"
bgsound +BgSoundScript
mouth +maincollide col
c{1..4} #chips col
next btn=gotonext
rateus btn=rateus
more btn=more",

        ["main_scene"] = @"
Button ui=main_scene_next",

        ["scene_1"] = @"
scene_1 .arr=""fertilizer ({0..231})"" .bugs=bugs .tool_mud_{1..6}=tool_mud_{1..6} .tool_{3..7}=tool_{3..7} .filling_tool_{2..6}=filling_tool_{2..6} .outer_p{1..6}=outer_p{1..6}
""fertilizer ({0..231})"" #fertilizer col
Image fill=0
Image_1 fill=1
scissor +Drag4 +on_trigger trig
fertilizerpiece ^fertilizerbag1 col
fertilizer_particle ^fertilizerbag1 +particle_trigger
tool_1 +Drag4 +on_trigger
tool_2 +on_mouseDown .mud{1..3}=mud{1..3} .tool3=tool_3 col
tool_3 +on_mouseDown .mud2{1..3}=mud2{1..3} .tool3=tool_3 .tool4=tool_4 col
tool_4 +on_mouseDown .mud3{1..3}=mud3{1..3} .tool4=tool_4 .tool5=tool_5 col
tool_5 +on_mouseDown .mud4{1..3}=mud4{1..3} .tool5=tool_5 .tool6=tool_6 col
tool_6 +on_mouseDown .mud5{1..3}=mud5{1..3} .tool6=tool_6 .tool7=tool_7 col
tool_7 +on_mouseDown .mud6{1..3}=mud6{1..3} .tool7=tool_7 col
seed_packet +on_trigger col
seed_packet_1 ^seed_packet col
seed_collider_{1..6} #seed_collider col
filling_tool_{1..6} +on_mouseDown col
plant_collider,plant_collider_{2..6} -BoxCollider
Image_p{1..6} ^outer_p{1..6} fill=0
water_bucket +Drag4
water_particle ^water_bucket +water_particle_collision
germ_killer +Drag4
spray_particle ^germ_killer +spary_collider .tool2=tool_2
bugs off
bug_{1..16} ^bugs #bugs col +Rigidbody
corn_{1..6} #corns col
basket1 ^basket +on_trigger col
nxt_btn btn=scene_1_next",

        ["scan_work"] = @"
scan_work .wheels=wheel{1..12} .trail=trail{1..3} .red=red .raw=raw .green=green .notraw=notraw
beltbtn btn=switchonbtn
onbtn btnoff=machineonbtn
offbtn btnoff=machineoffbtn -SpriteRenderer
next btn=gotonext
potato{1..3} ^belt2 #p +bincollide col
bin #bin col",

        ["wash_potatoes"] = @"
wash_potatoes .wheels=wheel{1..12}
beltbtn btn=beltmovement
onbtn btnoff=machineshoweron
on1 btn=washon1
on btn=washon
offbtn btnoff=machineshoweroff
next btn=gotonext",

        ["cut_scene"] = @"
cut_scene .wheels=wheel{1..12} .l4=m4 .l5=m5 .l6=m6
beltbtn btn=beltmovement
potato{1..5} ^belt2 btnoff=peelp{1..5}
onbtn btnoff=switchonmachine
offbtn btnoff=offbtnwork
next btn=gotonext
l{1..3} #potato1 +potatocollide -BoxCollider
m{4..6} #potato1a +potatocollide -BoxCollider
n{1..3} #potato2 +potatocollide -BoxCollider
p{4..6} #potato2a +potatocollide -BoxCollider
a{1..3} #potato3 +potatocollide -BoxCollider
b{4..6} #potato3a +potatocollide -BoxCollider
c{1..3} #potato4 +potatocollide -BoxCollider
d{4..6} #potato4a +potatocollide -BoxCollider
e{1..3} #potato5 +potatocollide -BoxCollider
f{4..6} #potato5a +potatocollide -BoxCollider
cutter #cut col +Rigidbody
cut",

        ["slice"] = @"
slice .wheels=wheel{1..12} .off=off
beltbtn btn=beltmovement
onbtn{1..3} btnoff
on1 btnoff=machineon1btn
on2 btnoff=machineon2btn
next btn=gotonext
needle #need col +needlecollision .on=on
needle2 #need1 col +needlecollision .on=on
p3{1..16} #p3 -BoxCollider
p2{1..16} #p2 -BoxCollider
p1{1..16} #p1 -BoxCollider
p6{1..16} #P6 -BoxCollider
p5{1..16} #P5 -BoxCollider
p4{1..16} #P4 -BoxCollider",

        ["frying"] = @"
frying .wheels=wheel{1..5} .black=black .red=red .cheese=cheese .cooked1=cooked1 .cooked2=cooked2
handle btn=pour_oil
on btnoff=switchonstove
beltbtn btnoff=beltmovement
onchili btn=poursalt
panon btn=panbtnon
next btn=gotonext
empty col +chipsinfrypan .pos=-0.6/0.2,0/0.2,0.6/0.2,-0.6/0,0/0,0.6/0,-0.6/-0.2,0/-0.2,0.6/-0.2
chips{1..9} #fry col",

        ["suck"] = @"
suck .trail1=trail{1..15}
on btn=pipe_on
next btn=gotonext
empty col +chipscollide
chips{1..15} #suck col",

        ["filling"] = @"
filling .wheels=wheel{1..12}
beltbtn btn=beltmovement
onbtn{1..3} btnoff
next btn=gotonext
c11,c11a,c11b #f1 +fill_collision -BoxCollider
c12,c12a,c12b #f3 +fill_collision -BoxCollider
c13,c13a,c13b #f4 +fill_collision -BoxCollider
c{1..3},a{1..3},b{1..3} #f2 col",

        ["airfillscene"] = @"
airfillscene .wheels=wheel{1..12} .newsprite=newsprite .offbtn=offbtn .onbutton=onbutton
beltbtn btn=beltmovement
onbtn{1..3} btnoff
next btn=gotonext",

        ["pack"] = @"
pack .wheels=wheel{1..12} .offbtn=offbtn .onbutton=onbutton
beltbtn btn=beltmovement
onbtn{1..3} btnoff
next btn=gotonext",

        ["stamping"] = @"
stamping .wheels=wheel{1..12} .offbtn=offbtn .onbutton=onbutton
beltbtn btn=beltmovement
onbtn{1..3} btnoff
next btn=gotonext",

        ["boxfill"] = @"
boxfill .wheels=wheel{1..12} .trail1=trail{1..9}
beltbtn btn=beltmovement
box{1..3} btnoff=boxclose
next btn=gotonext
packet{1..3} #box1
packet{4..6} #box2
packet{7..9} #box3
packet{1..9} +Drag1 -BoxCollider +packetcollision .pos=-0.5/0.3,0/0.3,0.5/0.3
box{1..3}a #box{1..3}a col -SpriteRenderer",

        ["loadboxes"] = @"
loadboxes .trail1=trail{1..5}
box{1..5} #box +Drag1 -BoxCollider
empty ^truck #empty col +box_collider .pos=-1.2/0.5,-0.6/0.5,0/0.5,0.6/0.5,1.2/0.5
next btn=gotonext",

        ["eat"] = @"
eat .p1f=p1f .p2f=p2f
p1f,p2f off
p1front ^p1f
p2front ^p2f
pista{1..2} #pista +Drag3 +Colliderscript trig
choc1,choc1a,choc1b ^p1f +Drag3 +Colliderscript
choc2,choc2a,choc2b ^p2f +Drag3 +Colliderscript
choc1a,choc1b -SpriteRenderer -BoxCollider
pk1 btnoff=pack1 trig -BoxCollider
pk2 btnoff=pack2 trig -BoxCollider
mouthcoll1,mouthcoll2 trig
next btn=gotonext
ch1 btn=eatchips1 -Animator
ch2 btn=eatchips2 -Animator",
    };

    public static void Build(string scene)
    {
        var made = new Dictionary<string, GameObject>();
        GameObject Get(string name) => made.TryGetValue(name, out var o) ? o : made[name] = new GameObject(name);
        var controller = Get(scene);
        var script = Type.GetType(scene) is Type type ? controller.AddComponent(type) : null;
        if (!tables.TryGetValue(scene, out var table)) return;

        object Value(Type type, string text)
        {
            if (type.IsArray)
            {
                var names = Expand(text);
                var array = Array.CreateInstance(type.GetElementType(), names.Count);
                for (int i = 0; i < names.Count; i++) array.SetValue(Value(type.GetElementType(), names[i]), i);
                return array;
            }
            if (type == typeof(GameObject)) return Get(text);
            if (type == typeof(Sprite)) return new Sprite { name = text };
            if (type == typeof(Vector3))
            {
                var xy = text.Split('/').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new Vector3(xy[0], xy[1]);
            }
            return Part(Get(text), type);
        }

        foreach (var line in table.Split('\n').Where(l => l.Trim().Length > 0))
        {
            var words = Words(line);
            foreach (var (name, number) in Numbered(words[0]))
            {
                var obj = Get(name);
                Component last = obj == controller ? script : null;
                // On a line of several objects, a range in what they hold takes each object's number;
                // on a line of one, a range in a field's name sets that field on each number.
                var attributes = words.Skip(1).SelectMany(w => number != null ? new List<string> { Range.Replace(w, number) }
                    : Range.IsMatch(w.Split('=')[0]) ? Expand(w) : new List<string> { w });
                foreach (var word in attributes)
                {
                    var (key, value) = word.IndexOf('=') is int eq && eq > 0 ? (word.Substring(0, eq), word.Substring(eq + 1)) : (word, null);
                    switch ("+-#^".Contains(key[0]) ? key.Substring(0, 1) : key)
                    {
                        case "+": last = obj.AddComponent(Named(key.Substring(1))); break;
                        case "-":
                            var part = Part(obj, Named(key.Substring(1)));
                            part.GetType().GetProperty("enabled").SetValue(part, false);
                            break;
                        case "#": obj.tag = key.Substring(1); break;
                        case "^": obj.transform.parent = Get(key.Substring(1)).transform; break;
                        case "off": obj.SetActive(false); break;
                        case "col": obj.GetComponent<BoxCollider>(); break;
                        case "trig": obj.GetComponent<BoxCollider>().isTrigger = true; break;
                        case "btn":
                        case "btnoff":
                            var button = obj.GetComponent<tk2dButton>();
                            (button.ActionUp, button.targetObject, button.enabled) = (value, controller, key == "btn");
                            break;
                        case "ui": obj.GetComponent<Button>().onClick.AddListener(() => controller.SendMessage(value)); break;
                        case "fill": obj.GetComponent<Image>().fillAmount = float.Parse(value, CultureInfo.InvariantCulture); break;
                        default:
                            var member = last.GetType().GetField(key.Substring(1));
                            member.SetValue(last, Value(member.FieldType, value));
                            break;
                    }
                }
            }
        }
    }

    static Type Named(string type) => Type.GetType(type) ?? typeof(Engine).Assembly.GetTypes().First(t => t.Name == type);

    /// <summary>The object's component of that type, added if it has none.</summary>
    static Component Part(GameObject obj, Type type) =>
        obj.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType) ?? obj.AddComponent(type);

    static readonly Regex Range = new Regex(@"\{(\d+)\.\.(\d+)\}");

    /// <summary>"a{1..3},b" stands for a1, a2, a3, b; every range in a name takes the same number.</summary>
    static List<string> Expand(string names) => Numbered(names).Select(n => n.name).ToList();

    static IEnumerable<(string name, string number)> Numbered(string names) => names.Split(',').SelectMany(name =>
    {
        var range = Range.Match(name);
        if (!range.Success) return new[] { (name, (string)null) };
        int from = int.Parse(range.Groups[1].Value), to = int.Parse(range.Groups[2].Value);
        return Enumerable.Range(from, to - from + 1).Select(i => (Range.Replace(name, i.ToString()), i.ToString()));
    });

    /// <summary>A line's words; a quoted part keeps its spaces.</summary>
    public static List<string> Words(string line) =>
        Regex.Matches(line, "(?:\"[^\"]*\"|[^\\s\"])+").Select(m => m.Value.Replace("\"", "")).ToList();
}
