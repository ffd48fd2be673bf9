/*
 * Counts pointer releases on this object and, from the 21st release onward, opens the debug
 * section of the linked settings view on every release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DebugTrigger : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    public SettingsView SettingsView;

    int _count = 0;

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _count++;

        if (_count > 20)
        {
            SettingsView.ShowDebug();
        }
    }
}
