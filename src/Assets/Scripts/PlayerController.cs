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
    public static PlayerController instance;
    public float moveSpeed = 5, SprintSpeed = 15f;          // 玩家移动速度 
    public bool GetPlayerBoolDie()
    {
        if (_PlayerFSM == PlayerFSM.IsDie)
            return true;
        else
            return false;
    }

    public void DetachFromBubble()
    {
        if (isOnBubble)
        {
            // 确保玩家在泡泡破裂前停留在稳定的位置
            Vector3 bubbleBounds = currentBubble.GetComponent<Collider2D>().bounds.center;
            transform.position = new Vector3(bubbleBounds.x, transform.position.y, transform.position.z);

            isOnBubble = false;
            currentBubble = null;
        }
    }

}
