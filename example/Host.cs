using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds the scene that the scripts expect and plays a player's events.
/// </summary>
public static class Host
{
    // Where one object plays both parts, it is named after its trigger, not its field.
    static readonly Dictionary<string, string> names = new Dictionary<string, string>
    {
        ["C4_Bomb_In_Ground"] = "Bomb_In_Ground",
        ["Buliding_Point"] = "Buliding",
        ["keycube"] = "KeyMissionFour",
        ["door"] = "DoorMissionFour",
        ["MissionFourPointCube"] = "PointMissionFour",
    };

    // What a step shows starts hidden.
    static readonly string[] hidden =
    {
        "Mission_one_B_Popup", "Mission_One_END_heli_Success", "MissionSuccessPanel",
        "C4_Bomb_In_Hand", "C4_Bomb_In_Building", "Buliding_Point", "Mission_two_B_Popup", "Mission2_CutSceneoBJ",
        "Mission_three_B_Popup", "Mission_three_C_Popup", "Mission_Four_B_Popup", "Mission_Four_C_Popup",
        "door", "MissionFourPointCube",
        "selection", "guide", "share", "credit", "option", "store", "guidepanel",
    };

    public static Star_Cube player;
    public static GameObject menu;
    public static GameObject zombies;
    public static Transform[] props;

    public static void Main(string[] args)
    {
        Console.WriteLine(Build());
        foreach (var ev in args) Console.WriteLine(Play(ev));
    }

    /// <summary>
    /// Builds a fresh scene and runs the frame that loads it; returns what that frame changed.
    /// </summary>
    public static string Build()
    {
        Engine.Reset();
        player = Add<Star_Cube>(Make("Player"));
        player.Maps = Enumerable.Range(1, 4).Select(i => Make(i + "_Map", i == 1)).ToArray();
        player.DoorAnim = Make("DoorAnim").AddComponent<Animator>();
        player.DoorAnim.enabled = false;
        player.PositionParticle.transform.position = new Vector3(0, 1, 2);
        foreach (var star in new[] { "Star-Cube", "Star-Cube", "Star-Cube", "Star-Cube-Girl" }) Make(star);
        Make("Inven").tag = "Inven";

        menu = Make("Menu");
        Add<palen>(menu);
        Add<guide>(menu);
        Add<option>(menu).optionpanel.SetActive(true);
        Add<share>(menu);

        var heli = Add<Roate_hELI>(Make("Roate_hELI"));
        var axid = Add<RotateAxid>(Make("RotateAxid"));
        var axis = Add<RotateAxisObj>(Make("RotateAxisObj"));
        heli.Speed = axid.Speed = axis.Speed = 90;
        props = new[] { heli.transform, axid.transform, axis.transform };

        zombies = Make("starting_zombies", false);
        zombies.AddComponent<starting_zombies>();
        return Changes("load", () => Engine.Frame(0));
    }

    /// <summary>
    /// Plays one event and returns it with what it changed.
    /// </summary>
    public static string Play(string ev)
    {
        var line = Changes(ev, () => Do(ev));
        if (ev.StartsWith("wait:"))
            line += string.Concat(props.Select(p => $" {p.name}({p.eulerAngles.x}, {p.eulerAngles.y}, {p.eulerAngles.z})"));
        if (ev == "zombies") line += " ActiveZombies=" + Instantiate_Zombies.ActiveZombies;
        return line;
    }

    static void Do(string ev)
    {
        var word = ev.Split(':', 2);
        if (word[0] == "wait")
        {
            // Frames of 1/32 s keep the sums of deltaTime exact.
            var frames = float.Parse(word[1], CultureInfo.InvariantCulture) * 32;
            for (var i = 0; i < frames; i++) Engine.Frame(1f / 32);
        }
        else if (word[0] == "mission") PlayerPrefs.SetInt("Mission", int.Parse(word[1]));
        else if (ev == "zombies") zombies.SetActive(true);
        else if (ev.Contains('.'))
        {
            // A button click calls the public method of the script that it is wired to.
            var click = ev.Split('.');
            var script = Engine.scene.Select(o => o.GetComponent(click[0])).FirstOrDefault(c => c != null);
            script?.GetType().GetMethod(click[1])?.Invoke(script, null);
        }
        else
        {
            // Unity reports no trigger for an inactive object.
            var trigger = Engine.scene.Find(o => o.activeSelf && o.name == ev);
            if (trigger != null) player.gameObject.SendMessage("OnTriggerEnter", trigger.GetComponent("Collider"));
        }
    }

    static string Changes(string ev, Action act)
    {
        var before = Engine.scene.Where(o => o.activeSelf).ToList();
        act();
        var after = Engine.scene.Where(o => o.activeSelf).ToList();
        return ev + string.Concat(after.Except(before).Select(o => " +" + o.name))
            + string.Concat(before.Except(after).Select(o => " -" + o.name));
    }

    static GameObject Make(string name, bool active = true)
    {
        var obj = new GameObject(name);
        obj.AddComponent<Collider>();
        obj.SetActive(active);
        return obj;
    }

    // Adds a script and gives each of its GameObject fields an object named after the field.
    static T Add<T>(GameObject obj) where T : MonoBehaviour, new()
    {
        var script = obj.AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            field.SetValue(script, Make(names.GetValueOrDefault(field.Name, field.Name), !hidden.Contains(field.Name)));
        return script;
    }
}
