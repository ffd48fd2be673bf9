/*
 * Exception type for lacking charges; it carries no message or data.
 */
using System;
using UnityEngine;

public class NotEnoughChargesException : Exception
{

    public NotEnoughChargesException()
    {

    }
}
