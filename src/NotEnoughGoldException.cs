/*
 * UnityException type for lacking gold; it carries no message or data.
 */
using UnityEngine;

public class NotEnoughGoldException : UnityException
{

    public NotEnoughGoldException()
    {

    }
}
