/*
 * Names the two kinds of spawner, one for diamonds and one for coins.
 */
using UnityEngine;

public enum DiamondSpawnerType
{
    Diamond,
    Coin
}
