/// <summary>
/// Removes the attached game object three seconds after Start runs.
/// </summary>
[System.Serializable]
public class destroyBullets : UnityEngine.MonoBehaviour {
    public destroyBullets() {
    }
    /// <summary>
    /// The delay is in seconds; Destroy schedules the removal for later.
    /// </summary>
    public virtual void Start() => Destroy(gameObject, 3);
}
