using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: builds each scene, runs frames as the engine would, and prints what the scripts did.
var menuScene = Scenes.BuildMenu();
var menu = menuScene["Menu"].GetComponent<MainMenu>();
Host.Frame();
void Screens() => Console.WriteLine("Open: " + string.Join(", ", new[] { "MainMenu", "MainMenuButtons", "OptionButtons", "CreditsScreen", "PerkScreen", "MapScreen", "weaponWheel", "Wonm4h", "Wonshotgunh", "Wonminih", "Wonrpgh", "Wonflameh" }.Where(n => menuScene[n].activeInHierarchy)));
Console.WriteLine($"Menu (Language {PlayerPrefs.GetInt("Language")}):");
foreach (var label in menuScene.Values.Where(o => o.activeInHierarchy && (o.GetComponent<Text>() != null || o.GetComponent<TextMesh>() != null)))
{
    Console.WriteLine($"  {label.name}: {label.GetComponent<Text>()?.text ?? label.GetComponent<TextMesh>().text}");
}
Screens();

menu.ButtonSystem(0);
menu.ButtonSystem(6);
Host.Frame(7);
Console.WriteLine("Weapon wheel spinning: " + menu.weaponWheel.transform.GetChild(0).GetComponent<TextMesh>().text);
Host.Tap();
Host.Frame();
Console.WriteLine($"Weapon wheel stopped on reward {PlayerPrefs.GetInt("weaponReward")}");
Screens();
menu.ButtonSystem(12);
Console.WriteLine("Prize shown: " + menu.weaponPrizes.Single(p => p.activeSelf).name);
menu.ButtonSystem(15);
Host.Frame();
Console.WriteLine($"Remove ads bought: NoAds {PlayerPrefs.GetInt("NoAds")}, button shown {menu.noAds.activeSelf}");
menu.ButtonSystem(16);
menu.ButtonSystem(9);
menu.ButtonSystem(10);
Console.WriteLine("Scene asked for: " + UnityEngine.SceneManagement.SceneManager.requestedScene);

Host.Clear();
var game = Scenes.BuildGame();
var enemy = game["Enemy"].GetComponent<EnemyMechanics>();
var player = game["Player"].GetComponent<CharacterMove>();
Host.Frame(5);
Console.WriteLine($"Game: enemy chases to {game["Enemy"].GetComponent<UnityEngine.AI.NavMeshAgent>().destination}, health {enemy.Health}");
enemy.TakeDamage(5);
Host.Frame();
Console.WriteLine($"Enemy hit for 5: health {enemy.Health}");
enemy.TakeDamage(10);
Host.Frame();
Console.WriteLine($"Enemy killed: dead {enemy.isDeath}, score {player.score}");
player.TakeDamage(40);
Host.Frame();
Console.WriteLine($"Player hit for 40: health {player.Health}, health bar {game["HealthBar"].transform.localScale.x:F2}");
player.TakeDamage(60);
Host.Frame();
Console.WriteLine($"Player died: {player.isDeath}, HighScore {PlayerPrefs.GetInt("HighScore")}, HighWave {PlayerPrefs.GetInt("HighWave")}");
