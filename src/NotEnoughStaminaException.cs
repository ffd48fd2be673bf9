/*
 * UnityException type for lacking stamina; it carries no message or data.
 */
using UnityEngine;

public class NotEnoughStaminaException : UnityException
{

    public NotEnoughStaminaException()
    {

    }
}
