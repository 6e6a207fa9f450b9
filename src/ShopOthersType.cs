/*
 * Lists the two kinds of other shop entries: bar counter and discount.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Game.Walker;

public enum ShopOthersType
{
    BarCounter,
    Discount,
}
