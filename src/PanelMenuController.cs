/*
 * Exposes the latest awakened menu and its switch for new-item markers.
 */
using UnityEngine;

public class PanelMenuController : MonoBehaviour
{
    public static PanelMenuController instance;

    public bool _IsShowNew;

    private void Awake()
    {
        instance = this;
    }
}
