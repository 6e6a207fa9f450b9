/// <summary>
/// Holds one plane entry's numbers with no logic: id, level, unlock and coin-purchase levels,
/// default coin and diamond prices, earnings, round duration and AUTOSpawnLevel.
/// </summary>
public class PlaneStaticData {

    public string Id { get; set; }

    public int Level { get; set; }

    public int UnlockLevel { get; set; }

    public int CanBoughtByCoinLevel { get; set; }

    public double DefaultPrice { get; set; }

    public double DefaultDiamondPrice { get; set; }

    public double DefaultEarnings { get; set; }

    public float OneRoundDuration { get; set; }
    public int AUTOSpawnLevel { get; set; }


    public PlaneStaticData() {
    }
}
