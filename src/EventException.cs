/*
 * Serializable exception that only carries a message string.
 */
using System;
using UnityEngine;

[Serializable]
public class EventException : Exception
{
    public EventException(string message) : base(message)
	{

	}
}
