/*
 * Adds one ticket per unit of each card's frequency on a floor, so a frequency of 3 gives three
 * tickets, skipping keys the optional filter rejects; returns itself for chaining.
 */
using System;
using UnityEngine;

public class FantasyGashapon : Gashapon
{
    public FantasyGashapon()
        : base() { }
    
    public FantasyGashapon Load(int floor, LootTable table, Func<string, bool> shouldIncludeTicketFunction = null)
    {
        foreach( var entry in table.CardFrequenciesByFloor(floor))
        {
            if (shouldIncludeTicketFunction == null || shouldIncludeTicketFunction(entry.Key))
            {
                for (int i = 0; i < entry.Value; i++)
                {
                    this.AddTicket(new Ticket(entry.Key));
                }
            }
        }


        return this;

    }
}
