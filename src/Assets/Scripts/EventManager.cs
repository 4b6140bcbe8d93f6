/*
 * Keeps the names of the place events now happening; IsPlaceEventHappenning is an exact,
 * case-sensitive match against that list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 各个地点现在发生的事件
/// </summary>
public class EventManager : MonoBehaviour
{
    public static EventManager Instance;

    public List<string> PlaceEventHappenning = new List<string>();

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public bool IsPlaceEventHappenning(string eventName)
    {
        return PlaceEventHappenning.Contains(eventName);
    }
}
