/// <summary>
/// Input state in which nothing the player does has an effect, as during the monster's turn.
/// </summary>
public class NoopState : InputState {
}
