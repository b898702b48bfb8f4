/*
 * Holds the store's shared static state and copies the coins and the three ability levels to and
 * from PlayerPrefs, under the keys CoinAll and Abilities0 to Abilities2.
 */
using System.Linq;
using UnityEngine;

public static class Data
{
    public static int _CoinAll;
    public static int[] _ValueAbilities = new int[3];
    public static string[] _PriceAbilities = { "100*200*400*800*1600", "150*300*600*1200*2400", "200*400*800*1600*3200" };
    public static int _SumAbilities;
    public static int _IndexCurrentPageStore;
    public static int[] _PricePowerUp = { 50, 120 };
    public static int[] _PriceUtilities = { 300, 600 };

    public static void SaveMoney()
    {
        PlayerPrefs.SetInt("CoinAll", _CoinAll);
    }

    public static void LoadAbilities()
    {
        for (var i = 0; i < _ValueAbilities.Length; i++)
        {
            _ValueAbilities[i] = PlayerPrefs.GetInt("Abilities" + i);
        }
    }

    public static void SaveAbilities()
    {
        for (var i = 0; i < _ValueAbilities.Length; i++)
        {
            PlayerPrefs.SetInt("Abilities" + i, _ValueAbilities[i]);
        }
    }

    public static void LoadNumNew()
    {
        // The level-5 check runs first, so a full level never indexes past the five prices. With
        // every level at 0 and 200 coins, 100 and 150 count but 200 does not, which gives 2.
        _SumAbilities = Enumerable.Range(0, _ValueAbilities.Length).Count(i => _ValueAbilities[i] < 5 && int.Parse(_PriceAbilities[i].Split('*')[_ValueAbilities[i]]) < _CoinAll);
    }
}
