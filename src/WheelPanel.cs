/*
 * Declares five wheel themes and an internal five-grade sub-level ranking.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.Walker;
using DG.Tweening;

public enum WheelTheme
{
    Theme1,
    Theme2,
    Theme3,
    Theme4,
    Theme5,
}

internal enum SubLevelGrade
{
    Strike,
    Spare,
    Good,
    Safe,
    Lucky
}
