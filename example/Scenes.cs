using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the menu scene and the game scene in code, as the scene files would,
/// with the inspector's values. Each returns the objects it built, by name.
/// </summary>
public static class Scenes
{
    static Dictionary<string, GameObject> built;

    static GameObject Make(string name, GameObject parent = null, params System.Type[] types)
    {
        var made = new GameObject(name, types);
        if (parent != null) made.transform.SetParent(parent.transform);
        built[name] = made;
        return made;
    }

    /// <summary>A label whose caption Language writes.</summary>
    static GameObject Label(string name, GameObject parent) => Make(name, parent, typeof(Text), typeof(Language));

    /// <summary>Sets a serialized private field, as the engine's inspector data would.</summary>
    public static void SetField(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    public static Dictionary<string, GameObject> BuildMenu()
    {
        built = new Dictionary<string, GameObject>();
        var canvas = Make("Canvas");
        var header = Make("Header", canvas);
        Make("Score", header, typeof(Text), typeof(HighScore));
        Make("WaveNumber", header, typeof(Text), typeof(HighScore));
        var mainMenu = Make("MainMenu", canvas);
        var buttons = Make("MainMenuButtons", mainMenu);
        foreach (var name in new[] { "NewGameButton", "OptionsButton", "CreditsButton", "QuitButton", "HowToPlayButton", "LeaderboardsButton", "RemoveAdsButton" }) Label(name, buttons);
        var options = Make("OptionButtons", mainMenu);
        foreach (var name in new[] { "SFXVolume", "MusicVolume", "ShowBlood", "Return" }) Label(name, options);
        var toggle = Make("BloodToggle", options, typeof(Toggle));
        Label("Credits", Make("CreditsScreen", canvas));
        var perkScreen = Make("PerkScreen", canvas);
        foreach (var name in new[] { "PackUpYourArmory", "WeaponBox", "PerkBox", "UtilityBox", "WatchAd" }) Label(name, perkScreen);
        var mapScreen = Make("MapScreen", canvas);
        foreach (var name in new[] { "ChooseMap", "Dock", "SCIFI" }) Label(name, mapScreen);
        var warning = Make("WarningScreen", canvas);
        Label("Warning", warning);
        Label("WatchAdS", warning);

        var wheels = new List<GameObject>();
        foreach (var kind in new[] { "weapon", "perk", "utility" })
        {
            var wheel = Make(kind + "Wheel", canvas, typeof(WheelScript));
            wheel.GetComponent<WheelScript>().rewardKey = kind + "Reward";
            Make("BoardName", wheel, typeof(TextMesh), typeof(Language));
            wheels.Add(wheel);
        }
        // Won screens in MainMenu's order: weapon rewards 1-5, then perk, then utility.
        var wonScreens = new List<GameObject>();
        foreach (var name in new[] { "Wonm4h", "Wonshotgunh", "Wonminih", "Wonrpgh", "Wonflameh", "Wonarmorh", "Wonarh", "Wonhealmoreh", "Wonhealrateh", "Wonwrateh", "Wonsth", "Wonrfh", "Wonimmoh", "Wonash", "Wonozh" })
        {
            wonScreens.Add(Label(name, canvas));
        }
        GameObject[] Prizes(string kind)
        {
            var prizes = new GameObject[6];
            for (int i = 0; i < prizes.Length; i++) prizes[i] = Make(kind + "Prize" + i, perkScreen);
            return prizes;
        }

        var menuObject = Make("Menu", null, typeof(AudioSource));
        var menu = menuObject.AddComponent<MainMenu>();
        menu.header = header;
        menu.weaponWheel = wheels[0];
        menu.perkWheel = wheels[1];
        menu.utilityWheel = wheels[2];
        menu.wonScreens = wonScreens.ToArray();
        menu.weaponPrizes = Prizes("weapon");
        menu.perkPrizes = Prizes("perk");
        menu.utilityPrizes = Prizes("utility");
        menu.howToPlay = Make("HowToPlay", canvas);
        menu.howToPlayTur = Make("HowToPlayTur", canvas);
        menu.warningScreen = warning;
        menu.noAds = built["RemoveAdsButton"];
        menu.toggle = toggle.GetComponent<Toggle>();
        Make("Purchaser", null, typeof(Purchaser));
        return built;
    }

    static GameObject Joystick(string name)
    {
        var stick = Make(name, null, typeof(RectTransform), typeof(Image));
        stick.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(200, 200);
        Make(name + "Knob", stick, typeof(RectTransform), typeof(Image));
        return stick;
    }

    public static Dictionary<string, GameObject> BuildGame()
    {
        built = new Dictionary<string, GameObject>();
        var player = Make("Player", null, typeof(CharacterMove));
        player.tag = "Player";
        player.GetComponent<CharacterMove>().Health = 100;
        Make("HealthBar", null, typeof(HealthBar));
        Joystick("FireBase").AddComponent<FireJoystick>().enableFading = true;
        Joystick("MoveBase").AddComponent<MoveJoystick>();
        Make("SpawnPoints", null, typeof(WaveSpawner)).GetComponent<WaveSpawner>().nextWave = 3;

        Enemy("Enemy", new Vector3(0, 0, 10));

        var weapon = Make("Weapon", player, typeof(WeaponSpecs));
        Make("Laser", weapon, typeof(LineRenderer), typeof(LaserScript));
        var aim = Make("AimAssist", player, typeof(Closest)).GetComponent<Closest>();
        aim.player = player.transform;
        aim.FireJoy = built["FireBase"].GetComponent<FireJoystick>();
        var indicator = Make("M4Indicator", null, typeof(SpriteRenderer));
        indicator.tag = "m4Pickup";
        indicator.AddComponent<IndicatorRotation>();
        var music = Make("Music", null, typeof(AudioSource), typeof(DeleteObject));
        SetField(music.GetComponent<DeleteObject>(), "maxParticle", 5);
        return built;
    }

    /// <summary>An enemy as its prefab gives it: child 0 places projectiles, child 1 blood.</summary>
    public static GameObject Enemy(string name, Vector3 position)
    {
        var enemy = Make(name, null, typeof(AudioSource), typeof(Animator), typeof(NavMeshAgent), typeof(CapsuleCollider));
        enemy.tag = "EnemyClub";
        enemy.GetComponent<NavMeshAgent>().speed = 4;
        Make("ProjectilePoint", enemy);
        Make("BloodPoint", enemy);
        Make("Model", enemy, typeof(Animator)).GetComponent<Animator>().avatar = new Avatar();
        enemy.transform.position = position;
        var mechanics = enemy.AddComponent<EnemyMechanics>();
        mechanics.Health = 10;
        mechanics.attackSpeed = 1;
        mechanics.deathSounds = new[] { new AudioClip() };
        mechanics.tauntSounds = new[] { new AudioClip() };
        mechanics.burnPoint = Make("BurnPoint", enemy);
        return enemy;
    }
}
