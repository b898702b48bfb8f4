/*
 * Runs the abilities page of a store. Each ability's level from 0 to 5 is shown as filled sprites,
 * and its next price is taken from a '*'-separated price string indexed by the current level.
 * Buying spends coins and raises the level. It then saves abilities and money, updates the coin
 * label, and calls ReloadNew to recount the "new" badges here and on the power-up and utilities
 * pages. setTab(true) must run before ReloadNew, because setTab(true) is the only place Power and
 * Uti are assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class AbilitiesController : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so it refers to whichever instance woke last.
    /// </summary>
    public static AbilitiesController instance;

    public GameObject[] _ListObjTab;
    public Sprite[] _ListSpriteAbilities;
    public GameObject[] _ListObjImageAbilities;
    public Text[] _ListTextPrice;

    public GameObject[] _imgNew;
    public Text[] _lbNew;
    public GameObject[] _listImgBtnNew;

    PowerUpController Power;
    UtilitiesController Uti;

    private void Awake()
    {
        instance = this;
    }

    public void LoadNew()
    {
        if (PanelMenuController.instance._IsShowNew)
        {
            if (Data._SumAbilities > 0)
            {
                _imgNew[0].SetActive(true);
                _imgNew[1].SetActive(true);
                _lbNew[0].text = Data._SumAbilities + "";
                _lbNew[1].text = Data._SumAbilities + "";
            }
            else
            {
                _imgNew[0].SetActive(false);
                _imgNew[1].SetActive(false);
            }
            for (var i = 0; i < Data._ValueAbilities.Length; i++)
            {
                string[] prices = Data._PriceAbilities[i].Split('*');
                // A button badge needs a level below 5 and a price strictly below the coins. For
                // example, at level 2 with "100*200*300*400*500" it compares 300 against
                // Data._CoinAll.
                if (Data._ValueAbilities[i] < 5 && int.Parse(prices[Data._ValueAbilities[i]]) < Data._CoinAll)
                {
                    _listImgBtnNew[i].SetActive(true);
                }
                else
                {
                    _listImgBtnNew[i].SetActive(false);
                }
            }
        }
        else
            HideNew();
    }

    public void HideNew()
    {
        _imgNew[0].SetActive(false);
        _imgNew[1].SetActive(false);
        for (var i = 0; i < _listImgBtnNew.Length; i++)
        {
            _listImgBtnNew[i].SetActive(false);
        }
    }

    public void ReloadNew()
    {
        Data.LoadNumNew();
        LoadNew();
        Power.LoadNew();
        Uti.LoadNew();
    }

    public void LoadAbilities()
    {
        Data.LoadAbilities();
        for (var i = 0; i < _ListObjImageAbilities.Length; i++)
        {
            Image[] _listImage = _ListObjImageAbilities[i].GetComponentsInChildren<Image>();

            // Entry 0 of the image list is skipped, so level 3 fills entries 1 to 3.
            for (var j = 0; j < Data._ValueAbilities[i]; j++)
            {
                _listImage[j + 1].sprite = _ListSpriteAbilities[1];
            }

            string[] prices = Data._PriceAbilities[i].Split('*');
            // At level 5 there is no further price to show, so the label is cleared.
            _ListTextPrice[i].text = Data._ValueAbilities[i] == 5 ? string.Empty : prices[Data._ValueAbilities[i]];
        }
    }

    public void setTab(bool _isOn)
    {
        if (_isOn)
        {
            LoadAbilities();
            _ListObjTab[0].SetActive(true);
            _ListObjTab[1].SetActive(false);
            Power = PowerUpController.instance;
            Power.setTab(false);
            Uti = UtilitiesController.instance;
            Uti.setTab(false);

            // Clears the badges of the page being left (0 is power-ups, 2 is utilities) before
            // recording page 1 as current.
            switch (Data._IndexCurrentPageStore)
            {
                case 0:
                    Power.HideNew();
                    break;
                case 2:
                    Uti.HideNew();
                    break;
            }
            Data._IndexCurrentPageStore = 1;
        }
        else
        {
            _ListObjTab[0].SetActive(false);
            _ListObjTab[1].SetActive(true);
        }
    }

    public void btnUpdate(int index)
    {
        if (Data._ValueAbilities[index] >= 5)
            return;
        string[] prices = Data._PriceAbilities[index].Split('*');
        // Coins exactly equal to the price are enough to buy.
        if (Data._CoinAll < int.Parse(prices[Data._ValueAbilities[index]]))
        {
            return;
        }
        Data._CoinAll -= int.Parse(prices[Data._ValueAbilities[index]]);

        Data._ValueAbilities[index]++;
        Image[] _listImage = _ListObjImageAbilities[index].GetComponentsInChildren<Image>();

        // After the increment, the new level equals the image index to fill, which matches the j +
        // 1 offset used in LoadAbilities.
        _listImage[Data._ValueAbilities[index]].sprite = _ListSpriteAbilities[1];

        Data.SaveAbilities();

        GameObject.Find("PanelStoreState").GetComponent<PannelStoreStateManager>().setlbCoin(Data._CoinAll);
        Data.SaveMoney();
        // The split prices from before the increment are reused, because the price string itself
        // has not changed.
        _ListTextPrice[index].text = Data._ValueAbilities[index] == 5 ? string.Empty : prices[Data._ValueAbilities[index]];
        ReloadNew();
    }
}
