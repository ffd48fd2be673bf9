/*
 * UnityException type for lacking mana; it carries no message or data.
 */
using UnityEngine;

public class NotEnoughManaException : UnityException
{

    public NotEnoughManaException()
    {

    }
}
