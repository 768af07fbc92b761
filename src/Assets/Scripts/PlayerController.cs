/*
 * Reacts to 2D collisions: touching a BubbleObject records it and starts its pop timer, and
 * touching an Arrow-tagged object sets the die state and plays the hurt sound. Before a bubble
 * destroys itself, it calls DetachFromBubble, which centers the player horizontally on that bubble
 * and clears the record.
 */
using UnityEngine;

public enum PlayerFSM
{
    None = 0,
    Jump,
    Sprint,
    scaring,
    IsDie
}

public partial class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; BubbleObject reaches the player through this reference.
    /// </summary>
    public static PlayerController instance;
    public float moveSpeed = 5, SprintSpeed = 15f;          // 玩家移动速度 
    PlayerFSM _PlayerFSM;
    bool isOnBubble;
    GameObject currentBubble;

    void Awake()
    {
        instance = this;
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.GetComponent<BubbleObject>() is BubbleObject bubble)
        {
            isOnBubble = true;
            currentBubble = collision.gameObject;
            bubble.SetInPlayerToTrue();
        }
        else if (collision.gameObject.CompareTag("Arrow"))
        {
            _PlayerFSM = PlayerFSM.IsDie;
            SoundManager.Instance.PlayGetHurtSFX();
        }
    }

    public bool GetPlayerBoolDie()
    {
        if (_PlayerFSM == PlayerFSM.IsDie)
            return true;
        else
            return false;
    }

    public void DetachFromBubble(GameObject bubble)
    {
        // Ignores bubbles other than the one the player currently stands on.
        if (isOnBubble && currentBubble == bubble)
        {
            // 确保玩家在泡泡破裂前停留在稳定的位置
            Vector3 bubbleCenter = currentBubble.GetComponent<Collider2D>().bounds.center;
            transform.position = new Vector3(bubbleCenter.x, transform.position.y, transform.position.z);

            isOnBubble = false;
            currentBubble = null;
        }
    }

}
