/*
 * Input state for upgrading whose key handler lists D and A but takes no action for any key.
 */
using UnityEngine;

public class UpgradeInputState : InputState
{
    public UpgradeInputState()
    {

    }

    public override void OnKeyPress(KeyCode key)
    {
        switch (key)
        {
            case KeyCode.D:
                break;
            case KeyCode.A:
                break;
            default:
                break;
        }
    }
}
