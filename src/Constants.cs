/// <summary>
/// Holds the shared popup text that the frame prints during VEHICLEUNLOCK.
/// </summary>
public static class Constants
{
    public static string POPUP_MESSAGE;
}
