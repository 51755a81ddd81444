[System.Serializable]
public class VehicleStats
{
    public string name;
    // Each 0 to 100.
    public float topspeed;
    public float control;
    public float accel;
    public int price;
}
