/*
 * Runs the power-up page. setTab shows one of two tab objects and hides the other. While the
 * menu's flag is on, LoadNew lights each marker whose price is strictly below the coins, and
 * HideNew clears every marker.
 */
using UnityEngine;

public class PowerUpController : MonoBehaviour
{
    public static PowerUpController instance;

    public GameObject[] _ListObjTab;
    public GameObject[] _listImgBtnNew;

    private void Awake()
    {
        instance = this;
    }

    public void setTab(bool _isOn)
    {
        _ListObjTab[0].SetActive(_isOn);
        _ListObjTab[1].SetActive(!_isOn);
    }

    public void LoadNew()
    {
        for (var i = 0; i < _listImgBtnNew.Length; i++)
        {
            _listImgBtnNew[i].SetActive(PanelMenuController.instance._IsShowNew && Data._PricePowerUp[i] < Data._CoinAll);
        }
    }

    public void HideNew()
    {
        for (var i = 0; i < _listImgBtnNew.Length; i++)
        {
            _listImgBtnNew[i].SetActive(false);
        }
    }
}
