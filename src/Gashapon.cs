using System.Collections.Generic;

/// <summary>
/// Weighted random draw with the session RNG. Drawing leaves the ticket in; Draw on an empty
/// machine gives null.
/// </summary>
public class Gashapon {
    protected List<Ticket> _tickets = new List<Ticket>();

    public Gashapon() { }

    public void AddTicket(Ticket ticket) {
        _tickets.Add(ticket);
    }

    public void AddTicket(string id, int weight) {
        AddTicket(new Ticket(id, weight));
    }

    public void RemoveAllTicketsWithId(string id) {
        _tickets.RemoveAll(ticket => ticket.Id == id);
    }

    public Ticket Draw() {
        var total = 0;
        _tickets.ForEach(ticket => total += ticket.Weight);
        if (total <= 0) {
            return null;
        }
        var roll = Session.Instance.Rng.Next(total);
        foreach (var ticket in _tickets) {
            roll -= ticket.Weight;
            if (roll < 0) {
                return ticket;
            }
        }
        return null;
    }
}
