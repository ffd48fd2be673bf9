/*
 * Exception type for a card that can't be played; it carries no message.
 */
using UnityEngine;
using System;

public class CardCantBePlayedException : Exception
{

    public CardCantBePlayedException()
    {

    }
}
