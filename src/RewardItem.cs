/*
 * Serializable data describing one reward's sprite, quantity, type, duration and two text
 * descriptions, with no logic of its own.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

[Serializable]
public class RewardItem
{
    public Sprite rewardSprite;
    public int rewardQuantity;
    public RewardType rewardType;
    public float rewardDuration;
    public string rewardDesc;
    public string messageDesc;
}
