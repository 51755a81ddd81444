/*
 * Exposes a static CoinsNeeded, which the frame prints as the shortfall in OUTOFCOINS.
 */
using UnityEngine;

public class VehicleUpgradeMenuListener : MonoBehaviour
{
    public static int CoinsNeeded;
}
