using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Assigned in Start, not Awake, so instance stays null until this object's first frame.
/// </summary>
public class AnalyticsManager : MonoBehaviour
{

    // Singleton instance.
    public static AnalyticsManager instance;

    public AnalyticsEventTracker simpleEvent;
    public AnalyticsEventTracker stringEvent;
    public AnalyticsEventTracker intEvent;
    public AnalyticsEventTracker doubleEvent;

    // Start is called before the first frame after the game object is existing.
    public void Start()
    {
        instance = this;
    }
}
