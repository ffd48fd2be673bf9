/*
 * Input state between turns: pressing D asks BattleApp to start the move to the next turn, and any
 * other key is ignored.
 */
using UnityEngine;

public class WaitForNextTurnInputState : InputState
{
    public WaitForNextTurnInputState()
    {

    }

    public override void OnKeyPress(KeyCode key)
    {
        switch (key)
        {
            case KeyCode.D:
                BattleApp.Instance.PlayInitiatedMoveToNextTurn();
                break;
            default:
                break;
        }
    }
}
