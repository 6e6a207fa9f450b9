/*
 * Plain holder for one extra shop item: id, level, Number, ShopOthersType and price.
 */
using UnityEngine;

public class ShopOthersStaticData {

    public string Id { get; set; }
    public int Level { get; set; }

    public float Number { get; set; }

    public ShopOthersType Type { get; set; }

    public double Price { get; set; }
    public ShopOthersStaticData() {
    }
}
