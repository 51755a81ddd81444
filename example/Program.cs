// The host's part that the engine plays in the game: builds the garage scene in code, sends Start
// and Update, and routes button presses and trigger entries from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static VehicleMenuManager BuildGarage()
    {
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<GameManager>().sounds = new[] { Make<AudioSource>("ButtonClick") };
        managers.AddComponent<GAManager>();
        managers.AddComponent<AdsManager>();
        MenuManager menuManager = managers.AddComponent<MenuManager>();
        menuManager.menus = new[] { "MainMenu", "VehicleSelectionMenu", "LevelSelectionMenu" }.Select(name => new GameObject(name)).ToArray();
        menuManager.menus[0].SetActive(false);
        menuManager.menus[2].SetActive(false);
        menuManager.currentMenu = 1;

        VehicleMenuManager garage = menuManager.menus[1].AddComponent<VehicleMenuManager>();
        garage.coinsLabel = Make<UILabel>("CoinsLabel");
        garage.priceLabel = Make<UILabel>("PriceLabel");
        garage.carlabel = Make<UILabel>("CarLabel");
        garage.engineBar = Make<UISprite>("EngineBar");
        garage.steerBar = Make<UISprite>("SteerBar");
        garage.accelBar = Make<UISprite>("AccelBar");
        garage.lockedPanel = new GameObject("LockedPanel");
        garage.unlockedPanel = new GameObject("UnlockedPanel");
        garage.platform = new GameObject("Platform");
        garage.platform.transform.localPosition = new Vector3(-1.81f, -2f, 4f);
        garage.stats = new[] { Stats("Rookie", 50, 60, 40, 0), Stats("Racer", 75, 55, 65, 500), Stats("Drifter", 60, 90, 70, 1200), Stats("Beast", 95, 65, 90, 3000) };
        garage.vehicles = garage.stats.Select(stats => new MenuVehicle { vehicle = new GameObject(stats.name) }).ToArray();
        garage.gameObject.SendMessage("Start");
        return garage;
    }

    public static void EnterCheckpoint(string tag, float[] pose)
    {
        GameObject checkpoint = new GameObject("CheckPoint");
        checkpoint.transform.position = new Vector3(pose[0], pose[1], pose[2]);
        checkpoint.transform.rotation = new Quaternion(pose[3], pose[4], pose[5], pose[6]);
        checkpoint.AddComponent<CheckPointController>();
        checkpoint.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
    }

    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static VehicleStats Stats(string name, float topspeed, float control, float accel, int price) =>
        new VehicleStats { name = name, topspeed = topspeed, control = control, accel = accel, price = price };

    public static void Main()
    {
        VehicleMenuManager garage = BuildGarage();
        GameManager game = SingeltonBase<GameManager>.Instance;
        Dictionary<string, Action> buttons = new Dictionary<string, Action>
        {
            ["next"] = garage.NextVehicle, ["previous"] = garage.PreviousVehicle, ["play"] = garage.Play, ["buy"] = garage.BuyVehicle,
            ["back"] = garage.Back, ["shop"] = garage.Shop, ["freecoins"] = garage.FreeCoins,
        };
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (line == "yes" && game.currentState == GameManager.GameState.VEHICLEUNLOCK)
            {
                garage.VehiclePurchaseSuccessfull();
                game.ChangeState(GameManager.GameState.MENU);
                Show(garage, game);
            }
            // A button on a hidden menu can't be pressed.
            else if (buttons.TryGetValue(line, out Action press) && garage.gameObject.activeSelf)
            {
                press();
                Show(garage, game);
            }
            else if (words.Length == 9 && words[0] == "checkpoint" && words.Skip(2).All(word => float.TryParse(word, out _)))
            {
                EnterCheckpoint(words[1], words.Skip(2).Select(float.Parse).ToArray());
                Console.WriteLine($"respawn position {UserPrefs.respawnPosition}, rotation {UserPrefs.respawnRotation}");
            }
            else
            {
                Console.WriteLine("commands: next, previous, play, buy, back, shop, freecoins, yes (in the unlock popup), checkpoint TAG X Y Z QX QY QZ QW");
            }
        }
    }

    static void Show(VehicleMenuManager garage, GameManager game)
    {
        garage.gameObject.SendMessage("Update");
        MenuManager menuManager = SingeltonBase<MenuManager>.Instance;
        string panel = garage.lockedPanel.activeSelf ? "locked, price " + garage.priceLabel.text : "unlocked";
        string shown = string.Join(" ", garage.vehicles.Where(vehicle => vehicle.vehicle.activeSelf).Select(vehicle => vehicle.vehicle.name));
        Console.WriteLine($"coins {garage.coinsLabel.text} | car {garage.carlabel.text} | bars {garage.engineBar.fillAmount} {garage.steerBar.fillAmount} {garage.accelBar.fillAmount}"
            + $" | {panel} | shown {shown} | platform {garage.platform.transform.localPosition} | menu {menuManager.menus[menuManager.currentMenu].name} | state {game.currentState}"
            + (game.currentState == GameManager.GameState.VEHICLEUNLOCK ? " | " + Constants.POPUP_MESSAGE.Replace("\n", "") : "")
            + (game.currentState == GameManager.GameState.OUTOFCOINS ? " | coins needed " + VehicleUpgradeMenuListener.CoinsNeeded : ""));
    }
}
