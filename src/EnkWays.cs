using UnityEngine;
/// <summary>
/// The preview camera's route round one circuit; movetoAreaCamera enables it.
/// </summary>
[System.Serializable]
public class EnkWays : wayPoints {
}
