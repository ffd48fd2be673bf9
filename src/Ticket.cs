using System;

/// <summary>
/// One entry in a Gashapon: the id it stands for and its weight in a draw.
/// </summary>
[Serializable]
public class Ticket {
    public string Id;
    public int Weight;

    public Ticket(string id, int weight = 1) {
        Id = id;
        Weight = weight;
    }
}
