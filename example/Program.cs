// The engine's part: builds the garage and feeds it standard input.
using System;
using System.Linq;
using UnityEngine;
using static GameManager;

public static class Program
{
    /// <summary>
    /// Assembles the scene by hand, a Managers object and three menu objects with the garage on the
    /// middle one, and wires every garage field before its Start runs.
    /// </summary>
    public static VehicleMenuManager BuildGarage()
    {
        GameObject managers = new GameObject("Managers");
        // AddComponent runs GameManager's Awake at once, which sets Instance and loads UserPrefs
        // from PlayerPrefs; sounds slot 0 matches SoundState.BUTTONCLICKSOUND.
        managers.AddComponent<GameManager>().sounds = new[] { new GameObject("ButtonClick").AddComponent<AudioSource>() };
        managers.AddComponent<GAManager>();
        managers.AddComponent<AdsManager>();
        MenuManager menus = managers.AddComponent<MenuManager>();
        // Index order matters: 0 main, 1 vehicle selection, 2 level selection, since MenuManager
        // moves between neighbours by index.
        menus.menus = new[] { "MainMenu", "VehicleSelectionMenu", "LevelSelectionMenu" }.Select(name => new GameObject(name)).ToArray();
        // Only the middle menu stays active and currentMenu points at it, so the first switch
        // hides the garage.
        menus.menus[0].SetActive(false);
        menus.menus[2].SetActive(false);
        menus.currentMenu = 1;
        VehicleMenuManager garage = menus.menus[1].AddComponent<VehicleMenuManager>();
        garage.coinsLabel = Make<UILabel>();
        garage.priceLabel = Make<UILabel>();
        garage.carlabel = Make<UILabel>();
        garage.engineBar = Make<UISprite>();
        garage.steerBar = Make<UISprite>();
        garage.accelBar = Make<UISprite>();
        garage.lockedPanel = new GameObject("Locked");
        garage.unlockedPanel = new GameObject("Unlocked");
        garage.platform = new GameObject("Platform");
        garage.platform.transform.localPosition = new Vector3(-1.81f, -2, 4);
        // Tuples are name, topspeed, control, accel, price.
        garage.stats = new[] { ("Rookie", 50, 60, 40, 0), ("Racer", 75, 55, 65, 500), ("Drifter", 60, 90, 70, 1200), ("Beast", 95, 65, 90, 3000) }
            .Select(car => new VehicleStats { name = car.Item1, topspeed = car.Item2, control = car.Item3, accel = car.Item4, price = car.Item5 }).ToArray();
        // One vehicle object per stats entry, in the same order and named after it, so ShowFrame
        // can report the shown car by name.
        garage.vehicles = garage.stats.Select(car => new MenuVehicle { vehicle = new GameObject(car.name) }).ToArray();
        // Start reaches every component on the menu object that has one, and only after all fields
        // above are set.
        garage.gameObject.SendMessage("Start");
        return garage;
    }

    static T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>
    /// pose holds position x, y, z then rotation x, y, z, w, so seven values are needed; the
    /// trigger gets a Collider whose object has tag as both name and tag.
    /// </summary>
    public static void EnterCheckpoint(string tag, params float[] pose)
    {
        GameObject checkpoint = new GameObject("CheckPoint");
        checkpoint.transform.position = new Vector3(pose[0], pose[1], pose[2]);
        checkpoint.transform.rotation = new Quaternion(pose[3], pose[4], pose[5], pose[6]);
        checkpoint.AddComponent<CheckPointController>();
        checkpoint.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
    }

    public static string ShowFrame(VehicleMenuManager garage)
    {
        garage.gameObject.SendMessage("Update");
        MenuManager menus = MenuManager.Instance;
        GameState state = GameManager.Instance.currentState;
        // The 0.## format drops trailing zeros, so 0.50 prints as 0.5; the popup text is kept on
        // one line by removing its newlines.
        return $"coins {garage.coinsLabel.text}, {garage.carlabel.text} {garage.engineBar.fillAmount:0.##} {garage.steerBar.fillAmount:0.##} {garage.accelBar.fillAmount:0.##}, "
            + (garage.lockedPanel.activeSelf ? "locked at " + garage.priceLabel.text : "unlocked")
            + $", shown {garage.vehicles.FirstOrDefault(car => car.vehicle.activeSelf)?.vehicle.name}"
            + $", platform {garage.platform.transform.localPosition}, {menus.menus[menus.currentMenu].name}, {state}"
            + (state == GameState.VEHICLEUNLOCK ? ": " + Constants.POPUP_MESSAGE.Replace("\n", "") : "")
            + (state == GameState.OUTOFCOINS ? ": " + VehicleUpgradeMenuListener.CoinsNeeded + " short" : "");
    }

    public static void Main()
    {
        VehicleMenuManager garage = BuildGarage();
        GameManager game = GameManager.Instance;
        // commands and buttons are parallel, so the index of a typed command picks the action at
        // the same index.
        string[] commands = { "next", "previous", "play", "buy", "back", "shop", "freecoins" };
        Action[] buttons = { garage.NextVehicle, garage.PreviousVehicle, garage.Play, garage.BuyVehicle, garage.Back, garage.Shop, garage.FreeCoins };
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            int button = Array.IndexOf(commands, line);
            // yes only counts while the purchase popup state is active; it confirms the purchase
            // and returns the state to MENU.
            if (line == "yes" && game.currentState == GameState.VEHICLEUNLOCK)
            {
                garage.VehiclePurchaseSuccessfull();
                game.ChangeState(GameState.MENU);
                Console.WriteLine(ShowFrame(garage));
            }
            else if (button >= 0 && garage.gameObject.activeSelf)
            {
                buttons[button]();
                Console.WriteLine(ShowFrame(garage));
            }
            else if (words.Length == 9 && words[0] == "checkpoint" && words.Skip(2).All(word => float.TryParse(word, out _)))
            {
                EnterCheckpoint(words[1], words.Skip(2).Select(float.Parse).ToArray());
                Console.WriteLine($"respawn at {UserPrefs.respawnPosition}, {UserPrefs.respawnRotation}");
            }
            else
            {
                Console.WriteLine("commands: " + string.Join(", ", commands) + ", yes, checkpoint TAG X Y Z QX QY QZ QW");
            }
        }
    }
}
