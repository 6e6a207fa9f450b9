/*
 * Plain holder for one boost shop entry: diamond price, a Seconds value, two descriptions and an
 * icon path, with no logic.
 */
using UnityEngine;

public class BoostsShopStaticData {

    public int DiamondPrice { get; set; }

    public float Seconds { get; set; }

    public string Desc1 { get; set; }
    public string Desc2 { get; set; }
    public string IconPath { get; set; }

    public BoostsShopStaticData() {
    }
}
