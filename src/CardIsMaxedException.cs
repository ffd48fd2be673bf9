/*
 * Exception type marking a card as maxed; it carries no message or data.
 */
using System;

public class CardIsMaxedException : Exception
{
    public CardIsMaxedException()
    {
        
    }
}
