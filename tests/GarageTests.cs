/*
 * xUnit tests that drive a freshly built garage through its buttons and check the one-line
 * ShowFrame text or the saved values. Garage resets PlayerPrefs and UserPrefs first, so no test
 * depends on an earlier one or on a saved file.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GarageTests
{
    static VehicleMenuManager Garage(int coins, int vehicle)
    {
        // Clearing PlayerPrefs first makes the Load run by BuildGarage keep the coins and vehicle
        // set below.
        PlayerPrefs.DeleteAll();
        UserPrefs.totalCoins = coins;
        UserPrefs.currentVehicle = vehicle;
        // A new array, since other tests unlock entries in it.
        UserPrefs.vehicleUnlockArray = new[] { true, false, false, false };
        return BuildGarage();
    }

    [Fact]
    public void OpensOnTheSavedVehicleWithTheCoins()
    {
        // Vehicle 2 is Racer, shown with its stats 75, 55, 65 as 0.75, 0.55, 0.65 and locked at
        // its price of 500.
        Assert.Equal("coins 120, Racer 0.75 0.55 0.65, locked at 500, shown Racer, platform (0, -2, 4), VehicleSelectionMenu, MENU", ShowFrame(Garage(120, 2)));
    }

    [Fact]
    public void NextAndPreviousWrap()
    {
        VehicleMenuManager garage = Garage(0, 1);
        // From Rookie, previous wraps to Beast; two nexts then go Beast, Rookie, Racer.
        garage.PreviousVehicle();
        Assert.Contains("shown Beast,", ShowFrame(garage));
        garage.NextVehicle();
        garage.NextVehicle();
        Assert.Contains("shown Racer, platform (0, -2, 4)", ShowFrame(garage));
    }

    [Fact]
    public void PlayGoesToTheNextMenuAndBackToThePrevious()
    {
        VehicleMenuManager garage = Garage(0, 1);
        garage.Play();
        Assert.Contains("LevelSelectionMenu", ShowFrame(garage));
        garage.Back();
        garage.Back();
        Assert.Contains("MainMenu", ShowFrame(garage));
    }

    [Fact]
    public void BuyAsksToConfirmOrShowsTheShortfall()
    {
        VehicleMenuManager garage = Garage(500, 2);
        garage.BuyVehicle();
        Assert.Equal(500, UserPrefs.totalCoins);
        Assert.EndsWith("$ 500?", ShowFrame(garage));
        // Racer costs 500, so with 320 coins the frame reports 500 - 320 = 180 short.
        UserPrefs.totalCoins = 320;
        garage.Play();
        Assert.EndsWith("VehicleSelectionMenu, OUTOFCOINS: 180 short", ShowFrame(garage));
    }

    [Fact]
    public void ConfirmedPurchaseUnlocksAndIsSaved()
    {
        VehicleMenuManager garage = Garage(800, 2);
        garage.VehiclePurchaseSuccessfull();
        Assert.Contains("unlocked, shown Racer, platform (-1.81,", ShowFrame(garage));
        UserPrefs.totalCoins = 0;
        UserPrefs.vehicleUnlockArray[1] = false;
        // Load brings back 800 - 500 = 300 coins and Racer unlocked from PlayerPrefs, undoing the
        // two resets above.
        UserPrefs.Load();
        Assert.Equal((300, true), (UserPrefs.totalCoins, UserPrefs.vehicleUnlockArray[1]));
    }

    [Fact]
    public void ShopAndFreeCoinsChangeTheState()
    {
        VehicleMenuManager garage = Garage(0, 1);
        garage.Shop();
        Assert.EndsWith("STORE", ShowFrame(garage));
        garage.FreeCoins();
        Assert.EndsWith("FREECOINS", ShowFrame(garage));
    }

    [Fact]
    public void OnlyAPlayerSetsTheRespawnPose()
    {
        EnterCheckpoint("Player", 1, 2, 3, 0, 1, 0, 0);
        // The Enemy tag leaves the pose set by the Player checkpoint unchanged.
        EnterCheckpoint("Enemy", 9, 9, 9, 0, 0, 0, 1);
        Assert.Equal((new Vector3(1, 2, 3), new Quaternion(0, 1, 0, 0)), (UserPrefs.respawnPosition, UserPrefs.respawnRotation));
    }
}
