/*
 * Keeps the coin balance and three power-up levels in PlayerPrefs and sells level upgrades for
 * coins. A purchase looks up the price for the current level and deducts it only when the balance
 * covers it. It then raises the level, which stops at 5. Start must run before AddCoins, which
 * reads the score component found on this same object.
 */
using UnityEngine;

public class VirtualStore : MonoBehaviour {
    /// <summary>
    /// Filled in Start from this GameObject; AddCoins reads its CoinsScores.
    /// </summary>
    private ScoreManager scoremanager;
    private MainScript mainscript;
    // Use this for initialization
    void Start () {
        scoremanager = gameObject.GetComponent<ScoreManager>();
        mainscript = GameObject.Find("GameManager").GetComponent<MainScript>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void AddCoins(int CoinsStorage)
    {
        // New total is the stored Coins plus this run's CoinsScores; a missing key reads as 0.
        CoinsStorage = PlayerPrefs.GetInt("Coins") + scoremanager.CoinsScores;
        PlayerPrefs.SetInt("Coins", CoinsStorage);
    }

    public void DeductCoins(int coins)
    {
        int Coinbalance = PlayerPrefs.GetInt("Coins") - coins;
        PlayerPrefs.SetInt("Coins", Coinbalance);
    }

    public void SetMagnetLevel()
    {
        // Each call raises the level by one and stops at 5; a missing key reads as 0, so the first
        // upgrade gives level 1.
        if (PlayerPrefs.GetInt("MagnetLevel") < 5)
        {
            int MagnetLevelbalance = PlayerPrefs.GetInt("MagnetLevel") + 1;
            PlayerPrefs.SetInt("MagnetLevel", MagnetLevelbalance);
        }
    }

    public void SetShieldLevel()
    {
        if (PlayerPrefs.GetInt("ShieldLevel") < 5)
        {
            int ShieldLevelbalance = PlayerPrefs.GetInt("ShieldLevel") + 1;
            PlayerPrefs.SetInt("ShieldLevel", ShieldLevelbalance);
        }
    }

    public void SetNitroLevel()
    {
        if (PlayerPrefs.GetInt("NitroLevel") < 5)
        {
            int NitroLevelbalance = PlayerPrefs.GetInt("NitroLevel") + 1;
            PlayerPrefs.SetInt("NitroLevel", NitroLevelbalance);
        }
    }

    /// <summary>
    /// Starts at 7 and grows by 3 per level to 19 at level 4; level 5 repeats 19 and any other
    /// input gives 0.
    /// </summary>
    public float checkLevel(int level)
    {
        switch (level)
        {
            case 0:
                return 7;

            case 1:
                return 10;
            case 2:
                return 13;
            case 3:
                return 16;
            case 4:
                return 19;
            case 5:
                return 19;
        }
        return 0;
    }

    /// <summary>
    /// Price of upgrading from the given level; level 5 or any unlisted level costs 0.
    /// </summary>
    public int GetRequiredCoins(int level)
    {
        switch (level)
        {
            case 0:
                return 500;
            case 1:
                return 1500;
            case 2:
                return 3000;
            case 3:
                return 7000;
            case 4:
                return 10000;
        }
        return 0;
    }
    public void PurchaseMagnet()
    {
        // Example: level 2 with 3500 coins costs 3000, leaving 500 coins and level 3. At level 5
        // the cost is 0, so nothing is deducted and the capped level stays.
        int RequiredCoinsToPurchaseNext = GetRequiredCoins(PlayerPrefs.GetInt("MagnetLevel"));
        if (RequiredCoinsToPurchaseNext <= PlayerPrefs.GetInt("Coins"))
        {
            int Coinbalance = PlayerPrefs.GetInt("Coins") - RequiredCoinsToPurchaseNext;
            PlayerPrefs.SetInt("Coins", Coinbalance);
            SetMagnetLevel();
        }
    }
    public void PurchaseSheild()
    {
        // Same flow as PurchaseMagnet, priced from ShieldLevel.
        int RequiredCoinsToPurchaseNext = GetRequiredCoins(PlayerPrefs.GetInt("ShieldLevel"));
          if (RequiredCoinsToPurchaseNext <= PlayerPrefs.GetInt("Coins"))
        {
            int Coinbalance = PlayerPrefs.GetInt("Coins") - RequiredCoinsToPurchaseNext;
            PlayerPrefs.SetInt("Coins", Coinbalance);
            SetShieldLevel();
        }
    }
}
