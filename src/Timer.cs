using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a delegate once after a delay in seconds, using a coroutine on the given MonoBehaviour. The
/// returned Coroutine can be passed to StopCoroutine to cancel it.
/// </summary>
public class Timer
{
    static MonoBehaviour behaviour;
    public delegate void Task();

    public static Coroutine Schedule(MonoBehaviour _behaviour,float delay,Task task)
    {
        behaviour = _behaviour;
        return behaviour.StartCoroutine(DoTask(task,delay));
    }

    /// <summary>
    /// If the host object is disabled or destroyed before the wait ends, the coroutine stops and
    /// task never runs.
    /// </summary>
    static IEnumerator DoTask(Task task, float delay) 
    {
        yield return new WaitForSeconds(delay);
        task();
    }
}
