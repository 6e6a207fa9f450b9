/*
 * Banner placement values, explicitly numbered 1 and 2, so default value 0 matches no named
 * member.
 */
using UnityEngine;

public enum IronSourceBannerPosition
{
	TOP = 1,
	BOTTOM = 2
}
