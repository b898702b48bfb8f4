/*
 * Shows a coin count as decimal text in the assigned label.
 */
using UnityEngine;
using UnityEngine.UI;

public class PannelStoreStateManager : MonoBehaviour
{
    public Text _lbCoin;

    public void setlbCoin(int coin)
    {
        _lbCoin.text = coin + "";
    }
}
