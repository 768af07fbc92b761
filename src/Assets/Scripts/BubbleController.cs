/*
 * Adds nothing to BubbleObject, so it inherits the timed-pop behavior unchanged.
 */
using UnityEngine;

public class BubbleController : BubbleObject
{
}
