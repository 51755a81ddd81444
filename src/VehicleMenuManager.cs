/*
 * Drives a vehicle selection menu that shows one car model at a time, cycles through them with
 * wraparound, and shows the chosen car's stats, lock state and price. UserPrefs.currentVehicle is
 * the shared selection; it is 1-based, while the vehicles, stats and vehicleUnlockArray arrays are
 * 0-based, so every lookup subtracts one. Each change of car calls SetVehicleStatus, which starts
 * two coroutines that refresh the panels and the active model at the end of the frame. Buying goes
 * through BuyVehicle, which either asks to confirm or reports missing coins.
 * VehiclePurchaseSuccessfull then takes the coins, marks the car unlocked and saves.
 */
using System.Collections;
using UnityEngine;

public class VehicleMenuManager : MonoBehaviour
{
    //Common
    public UILabel coinsLabel;
    public GameObject upgradesPanel;
    public GameObject platform;    
    public GameObject lockedPanel;
    public GameObject unlockedPanel;
    public MenuVehicle[] vehicles;
    //vehicle stats
    public VehicleStats[] stats;

    [Header("Vehicle Attributes")]
    public UISprite engineBar;
    public UISprite steerBar;
    public UISprite accelBar;
    float posy;

    public UILabel priceLabel;
    public UILabel carlabel;

    int currentVehicleIndex = 0;

    void Start()
    {
        // Rest height of the platform; the car-switch animations drop it below this and tween it
        // back up.
        posy = platform.transform.localPosition.y;
        SetVehicleStatus();        
    }

    void Update()
    {
        // Refreshed every frame so the balance shown follows coin changes made elsewhere.
        coinsLabel.text = UserPrefs.totalCoins.ToString();
    }

    public void Play()
    {
        // A locked car cannot start play; pressing Play on it starts the purchase flow instead.
        if (UserPrefs.vehicleUnlockArray[UserPrefs.currentVehicle-1] == true)
        {
            GAManager.Instance.LogDesignEvent("VehicleSelectionMenu:Vehicle" + UserPrefs.currentVehicle+ "Selected");            
            MenuManager.Instance.SwitchNextMenu();
        }
        else
        {
            BuyVehicle();
        }
    }

    public void Back()
    {
        MenuManager.Instance.SwitchPreviousMenu();
    }

    public void Shop()
    {
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
    }

    public void FreeCoins()
    {
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.FREECOINS);        
        AdsManager.Instance.ShowRewardedVideo();
    }

    public void NextVehicle()
    {
        vehicles[currentVehicleIndex].vehicle.SetActive(false);
        // Wraps forward: with 4 vehicles, index 3 goes to 0.
        currentVehicleIndex = currentVehicleIndex == vehicles.Length - 1 ? 0 : currentVehicleIndex + 1;
        // Stored 1-based, so index 0 is vehicle 1.
        UserPrefs.currentVehicle = (1 + currentVehicleIndex);
        vehicles[currentVehicleIndex].vehicle.SetActive(true);
        if (UserPrefs.vehicleUnlockArray[UserPrefs.currentVehicle - 1] == true)
        {
            // Unlocked cars sit at x -1.81 and locked ones at x 0, matching
            // SetVehicleUpgradesStatus. The platform starts 30 units down and rises back to posy.
            platform.transform.localPosition = new Vector3(-1.81f, -30.0f, platform.transform.localPosition.z);              
        }  
        else
        {
            platform.transform.localPosition = new Vector3(0.0f, -30.0f, platform.transform.localPosition.z);
        }          
        iTween.MoveTo(platform, iTween.Hash("y", posy,
                                        "time", .8f,
                                        "isLocal", true,
                                        "easeType", iTween.EaseType.easeOutCubic));        
        SetVehicleStatus();
    }

    public void PreviousVehicle()
    {
        vehicles[currentVehicleIndex].vehicle.SetActive(false);
        // Wraps backward: with 4 vehicles, index 0 goes to 3.
        currentVehicleIndex = currentVehicleIndex == 0 ? vehicles.Length - 1 : currentVehicleIndex - 1;
        UserPrefs.currentVehicle = (1 + currentVehicleIndex);
        vehicles[currentVehicleIndex].vehicle.SetActive(true);
        if (UserPrefs.vehicleUnlockArray[UserPrefs.currentVehicle - 1] == true)
        {
            // Starts only 15 units down with a 0.6 s tween, a shorter rise than NextVehicle's 30
            // units in 0.8 s.
            platform.transform.localPosition = new Vector3(-1.81f, -15.0f, platform.transform.localPosition.z);
        }
        else
        {
            platform.transform.localPosition = new Vector3(0.0f, -15.0f, platform.transform.localPosition.z);
        }
        iTween.MoveTo(platform, iTween.Hash("y", posy,
                                       "time", .6f,
                                       "isLocal", true,
                                       "easeType", iTween.EaseType.easeOutCubic));       
        SetVehicleStatus();
    }

    void SetVehicleStatus()
    {
        StartCoroutine(SetVehicleUpgradesStatus());
        StartCoroutine(EnableSelectedCar());
    }

    IEnumerator EnableSelectedCar()
    {
        yield return new WaitForEndOfFrame();
        // Reloads the index from UserPrefs, which keeps it in step after Start or a purchase. Then
        // it turns on exactly one model and turns off all the others.
        currentVehicleIndex = (UserPrefs.currentVehicle - 1);
        for(int i=0; i<vehicles.Length; i++)
        {
            if (currentVehicleIndex == i)
            {
                vehicles[i].vehicle.SetActive(true);
            }
            else
            {
                vehicles[i].vehicle.SetActive(false);
            }
        }
    }

    IEnumerator SetVehicleUpgradesStatus()
    {
        yield return new WaitForEndOfFrame();        
        // Stats are read as 0–100 values scaled into the 0–1 fill range; a topspeed of 75 gives a
        // fill of 0.75.
        engineBar.fillAmount = 0.01f * stats[UserPrefs.currentVehicle-1].topspeed;
        steerBar.fillAmount = 0.01f * stats[UserPrefs.currentVehicle-1].control;
        accelBar.fillAmount = 0.01f * stats[UserPrefs.currentVehicle-1].accel;
        carlabel.text = stats[UserPrefs.currentVehicle - 1].name;
        if (UserPrefs.vehicleUnlockArray[UserPrefs.currentVehicle-1] == true)
        {//unlocked 
            // Only x changes here; y is kept so that a rise animation already under way goes on.
            platform.transform.localPosition = new Vector3(-1.81f, platform.transform.localPosition.y, platform.transform.localPosition.z);
            lockedPanel.SetActive(false);
            unlockedPanel.SetActive(true);            
        }
        else
        {//locked
            platform.transform.localPosition = new Vector3(0f, platform.transform.localPosition.y, platform.transform.localPosition.z);
            lockedPanel.SetActive(true);
            unlockedPanel.SetActive(false);
            // The price label is updated only for locked cars, because only the locked panel shows
            // it.
            priceLabel.text = "" + stats[UserPrefs.currentVehicle - 1].price;
        }
    }

    #region Buying

    public void BuyVehicle()
    {
        //Unlock Car
        int priceTag = stats[UserPrefs.currentVehicle-1].price;
        // Holding exactly the price is enough to buy.
        if (UserPrefs.totalCoins >= priceTag)
        {
            Constants.POPUP_MESSAGE = "Do you want to unlock \n this car for $ " + priceTag + "?";
            GameManager.Instance.ChangeState(GameManager.GameState.VEHICLEUNLOCK);
        }
        else//buy coins
        {
            // Stores the shortfall for the out-of-coins screen; with a price of 500 and 320 coins
            // it is 180.
            VehicleUpgradeMenuListener.CoinsNeeded = priceTag - UserPrefs.totalCoins;            
            GameManager.Instance.ChangeState(GameManager.GameState.OUTOFCOINS);
        }
    }

    public void VehiclePurchaseSuccessfull()
    {
        GAManager.Instance.LogDesignEvent("VehicleSelectionMenu:Vehicle" + UserPrefs.currentVehicle + "Unlocked");        
        //Reduce the amount of coins
        int priceTag = stats[UserPrefs.currentVehicle-1].price;
        // The coins are taken from the selected car's price and not from a value passed in, so the
        // selection must not change between BuyVehicle and this call.
        GameManager.Instance.SubtractCoins(priceTag);                
        UserPrefs.vehicleUnlockArray[UserPrefs.currentVehicle - 1] = true;
        //save
        UserPrefs.Save();

        SetVehicleStatus();
    }    
    #endregion
}
