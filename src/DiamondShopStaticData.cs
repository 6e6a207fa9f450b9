/*
 * Plain holder for one diamond shop entry: video count, diamond count and icon path.
 */
using UnityEngine;

public class DiamondShopStaticData {

    public int VideoCount { get; set; }

    public int DiamondCount { get; set; }

    public string IconPath { get; set; }

    public DiamondShopStaticData() {
    }
}
