/*
 * Names the three reward kinds a UFO can carry: box, coin ratio, diamond.
 */
using UnityEngine;
using UnityEngine.UI;

public enum UFOType
{
    GoldenBox,
    CoinRatio,
    Diamond
}
