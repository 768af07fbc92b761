/*
 * Pops a bubble bubbleTime seconds after the player touches it, detaching the player through
 * PlayerController before destroying itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class BubbleObject : MonoBehaviour
{
    public float bubbleTime;
    public bool inPlayer = false;
    public float curTime = 0;
    public void SetInPlayerToTrue()
    {
        inPlayer = true;
    }
    public PlayerController pc;
    public float FlashSpeed = 1f;
    public List < SpriteRenderer > spriteRenderers;
    void Update()
    {
        // The && short-circuits, so curTime only accumulates once inPlayer is set.
        if (inPlayer && (curTime += Time.deltaTime) >= bubbleTime)
        {
            ToDestroy();
            Destroy(gameObject);
        }
    }
    public void ToDestroy()
    {
        PlayerController.instance.DetachFromBubble(gameObject);
    }
}
