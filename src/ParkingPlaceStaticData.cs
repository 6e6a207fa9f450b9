/// <summary>
/// Plain holder for one parking place: id, price and VIP-exclusive flag.
/// </summary>
public class ParkingPlaceStaticData {

    public int Id { get; set; }

    public double Price { get; set; }
    public bool IsVIPExclusive { get; set; }

    public ParkingPlaceStaticData() {
    }
}
