/*
 * Activates one of two music objects at random on start and leaves the other inactive.
 */
using System;
using UnityEngine;

[Serializable]
public class musictracktoplay : MonoBehaviour
{
    public GameObject musicone;
    public GameObject musictwo;
    public int thenumber;

    public virtual void Start()
    {
        // With int bounds the maximum is excluded, so 0 to 5 (six values) picks musicone and 6 to
        // 9 (four values) picks musictwo.
        thenumber = UnityEngine.Random.Range(0, 10);
        musictwo.gameObject.active = false;
        musicone.gameObject.active = false;
        if (thenumber <= 5)
        {
            musicone.gameObject.active = true;
        }
        else
        {
            musictwo.gameObject.active = true;
        }
    }
}
