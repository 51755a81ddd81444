/// <summary>
/// One car's menu data: display name, three stats and unlock price.
/// </summary>
[System.Serializable]
public class VehicleStats
{
    public string name;
    public float topspeed;
    public float control;
    public float accel;
    public int price;
}
