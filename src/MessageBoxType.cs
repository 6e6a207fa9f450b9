/*
 * Distinguishes plain message boxes from message boxes that grant a reward.
 */
using UnityEngine;

public enum MessageBoxType
{
    Message,
    Reward,
}
