/*
 * Static player progress: coins, selected vehicle, unlocked vehicles and the last respawn pose.
 * Save copies all but the pose into PlayerPrefs and flushes them; Load reads them back, keeping
 * each current value when its key is missing.
 */
using UnityEngine;

public static class UserPrefs
{
    public static int totalCoins;
    public static int currentVehicle = 1;
    public static bool[] vehicleUnlockArray = { true, false, false, false };
    public static Vector3 respawnPosition;
    public static Quaternion respawnRotation;

    public static void Save()
    {
        PlayerPrefs.SetInt("TotalCoins", totalCoins);
        PlayerPrefs.SetInt("CurrentVehicle", currentVehicle);
        for (int i = 0; i < vehicleUnlockArray.Length; i++)
        {
            // Keys are one-based, so index 0 is stored as Vehicle1Unlocked.
            PlayerPrefs.SetInt("Vehicle" + (i + 1) + "Unlocked", vehicleUnlockArray[i] ? 1 : 0);
        }
        PlayerPrefs.Save();
    }

    public static void Load()
    {
        totalCoins = PlayerPrefs.GetInt("TotalCoins", totalCoins);
        currentVehicle = PlayerPrefs.GetInt("CurrentVehicle", currentVehicle);
        for (int i = 0; i < vehicleUnlockArray.Length; i++)
        {
            vehicleUnlockArray[i] = PlayerPrefs.GetInt("Vehicle" + (i + 1) + "Unlocked", vehicleUnlockArray[i] ? 1 : 0) == 1;
        }
    }
}
