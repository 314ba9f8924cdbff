/*
 * Runs a tap-to-mine idle game from one Unity component. Each tap on the main block button takes
 * pickaxe damage off the block's hit points. Breaking the block pays gold and gems and unlocks the
 * next of 38 block levels. Gems buy randomly rolled pickaxes whose power drives tap damage, gold
 * buys eleven repeatable upgrades, and rebirth tokens, earned by passing the last level, buy
 * lasting mining and gold bonuses. Update keeps up to five self-restarting coroutines alive for
 * income, ad timing, the gold buff, clearing the log and a five-second save to PlayerPrefs, which
 * Start reads back. Static fields carry gold, tokens and rebirth bonuses across the scene reload
 * that rebirth performs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps every piece of game state in public fields, set from the inspector or by its own methods.
/// The public methods take no arguments and act only on these shared fields, so the order they run
/// in matters. For example, a MouseEnter method must set upgradeButtonSelect before upgradeSelect
/// can buy anything, and an EnderUpgrade method must set upgradeBtnEnderSelect before
/// upgradeSelectEnder spends a token.
/// </summary>
public class ClickEffects : MonoBehaviour
{
    /// <summary>
    /// Static, so the value survives SceneManager.LoadScene. RebirthMenuYes relies on this to start
    /// the reloaded scene with 500 gold. Start overwrites it from the "Gold" key only when it
    /// resumes a full save.
    /// </summary>
    public static double gold;
    public Text pickName;
    public Text pickPower;
    public Text pickQuality;
    /// <summary>
    /// Seconds elapsed in the current ad gold buff. goldStrong adds one per second and ends the
    /// buff once this passes 900.
    /// </summary>
    public int goldBuffDuration;
    /// <summary>
    /// Added to 1 in the block payout, so 1 doubles the gold from every broken block and 0 leaves
    /// it unchanged. HandleAdResult sets it to 1 and goldStrong puts it back to 0.
    /// </summary>
    public double adWatchReward;
    public string SceneTesto123;
    /// <summary>
    /// Seconds counter for ad timing. Start sets it to 32 and adMan adds one per second, showing a
    /// banner when it hits 40 and an interstitial once it passes 120, then starting again from 0.
    /// </summary>
    public int adCounter;
    public Button adButton;
    /// <summary>
    /// Rebirth tokens. It is static so RebirthMenuYes can add one and save it before the reload,
    /// and every ender purchase spends exactly one.
    /// </summary>
    public static int rbTokens;
    public Text enderText1;
    public Text enderText2;
    public Text enderText3;
    public Text enderTokens;
    /// <summary>
    /// Number of Master Miner levels bought. Unlike the two trees it has no upper limit in
    /// upgradeSelectEnder, and it is shown in the Master Miner title.
    /// </summary>
    public static int enderMasterMiner;
    /// <summary>
    /// Progress along the mining tree, from 0 to 5, counting the Advanced Mining tiers bought.
    /// OpenPressEnder uses it to decide which single button among shop buttons 1 to 5 is
    /// interactable.
    /// </summary>
    public static int enderTree1;
    /// <summary>
    /// Progress along the gold tree, from 0 to 5, driving shop buttons 6 to 10 the same way. Master
    /// Miner unlocks only when this and enderTree1 are both 5.
    /// </summary>
    public static int enderTree2;
    /// <summary>
    /// Fraction added to block gold payouts by ender purchases. The full gold tree adds 0.25 + 0.3
    /// + 0.35 + 0.4 + 0.5 = 1.8, so a payout of 10 becomes 28 before the ad multiplier.
    /// </summary>
    public static double enderBonusGold;
    /// <summary>
    /// Fraction added to tap damage. Clicked multiplies each hit by 1 + this value, so the full
    /// mining tree's 1.8 turns 100 damage into 280.
    /// </summary>
    public static double enderBonusMining;
    public string strEnderBonusMining;
    public string strEnderBonusGold;
    public Button enderShopButton1;
    public Button enderShopButton2;
    public Button enderShopButton3;
    public Button enderShopButton4;
    public Button enderShopButton5;
    public Button enderShopButton6;
    public Button enderShopButton7;
    public Button enderShopButton8;
    public Button enderShopButton9;
    public Button enderShopButton10;
    public Button enderShopButton11;
    /// <summary>
    /// Static resume flag: when it is true, Start restores the full save. Clicked and the end of
    /// Start set it, and autoSave writes SaveFixInt 1 whenever it is true. RebirthMenuYes clears it
    /// and writes 0, so the reloaded scene starts fresh but keeps ender progress.
    /// </summary>
    public static bool saveFix;
    public Text adText;

    //MAIN
    public int gemCount = 100;
    /// <summary>
    /// Shows the damage of the last hit. It changes only when a hit deals positive damage, so a
    /// blocked hit leaves the previous number on screen.
    /// </summary>
    public Text txtDamage;
    public Canvas upgradeMenu;
    /// <summary>
    /// Start disables this canvas. The open and close methods toggle cnvEnder instead.
    /// </summary>
    public Canvas EnderShop; 
    /// <summary>
    /// True while the upgrade menu is closed, meaning the next OpenPress opens it. Every method
    /// that closes the menu from another panel sets it back to true.
    /// </summary>
    public bool tabC1 = true;
    /// <summary>
    /// Multiplier on the extra damage a crit adds: a crit adds tap damage times this value. With 2,
    /// a crit hits three times as hard before defence is taken off. Each Crit Damage upgrade adds
    /// 0.5.
    /// </summary>
    public float critDamage = 2;
    /// <summary>
    /// Multiplies rounded pickaxe power in every hit. Each Strength upgrade adds 0.08, and the
    /// panel shows it as a percentage, so 1.08 reads 108%.
    /// </summary>
    public float tapStrength = 1;
    /// <summary>
    /// Gems spent per craft. CraftPickaxe does nothing but the tutorial step unless gemCount is at
    /// least this value.
    /// </summary>
    public int gemCost = 100;

    //Defence
    public double block = 200;
    /// <summary>
    /// Defence of the current block. It is subtracted once from each hit's raw damage, before the
    /// ender mining bonus scales the result.
    /// </summary>
    public double def = 1;

    //Pick Values
    public double goldpermine = 3;

    //Blocks Health and Defense
    public double blockMaxHP;
    /// <summary>
    /// The per-block stats come in three parallel sets: HP, DEF, and GPL (gold per break). Each set
    /// has a normal and an "h" version. BackwardsButton, ForwardsButton and Start copy one block's
    /// three values into blockMaxHP, def and goldpermine.
    /// </summary>
    public double dirtHP;
    public double gravelHP;
    public double sandHP;
    public double stoneHP;
    public double mossStoneHP;
    public double coalOreHP;
    public double redStoneOreHP;
    public double ironOreHP;
    public double emeraldOreHP;
    public double lapizLuziliOreHP;
    public double goldOreHP;
    public double diamondOreHP;
    public double obsidianHP;
    public double nettherrackHP;
    public double netherBrickHP;
    public double glowstoneHP;
    public double soulSandHP;
    public double endStoneHP;
    public double dragonEggHP;
    /// <summary>
    /// Holds the "SaveFixInt" PlayerPrefs value read in Start. A value of 1 forces a full resume; a
    /// missing key reads as 0.
    /// </summary>
    public int SaveFixInt1;
    //Hardmode Blocks Overworld
    public double hDirtHP;
    public double hGravelHP;
    public double hSandHP;
    public double hStoneHP;
    public double hMossStoneHP;
    public double hCoalOreHP;
    public double hRedStoneOreHP;
    public double hIronOreHP;
    public double hEmeraldOreHP;
    public double hLapizLuziliOreHP;
    public double hGoldOreHP;
    public double hDiamondOreHP;
    public double hObsidianHP;
    public double hNettherrackHP;
    public double hNetherBrickHP;
    public double hGlowstoneHP;
    public double hSoulSandHP;
    public double hEndStoneHP;
    public double hDragonEggHP;

    //Def for Blocks
    public double dirtDEF;
    public double gravelDEF;
    public double sandDEF;
    public double stoneDEF;
    public double mossStoneDEF;
    public double coalOreDEF;
    public double redStoneOreDEF;
    public double ironOreDEF;
    public double emeraldOreDEF;
    public double lapizLuziliOreDEF;
    public double goldOreDEF;
    public double diamondOreDEF;
    public double obsidianDEF;
    public double nettherrackDEF;
    public double netherBrickDEF;
    public double glowstoneDEF;
    public double soulSandDEF;
    public double endStoneDEF;
    public double dragonEggDEF;
    //H Def OverWorld Blocks
    public double hDirtDEF;
    public double hGravelDEF;
    public double hSandDEF;
    public double hStoneDEF;
    public double hMossStoneDEF;
    public double hCoalOreDEF;
    public double hRedStoneOreDEF;
    public double hIronOreDEF;
    public double hEmeraldOreDEF;
    public double hLapizLuziliOreDEF;
    public double hGoldOreDEF;
    public double hDiamondOreDEF;
    public double hObsidianDEF;
    public double hNettherrackDEF;
    public double hNetherBrickDEF;
    public double hGlowstoneDEF;
    public double hSoulSandDEF;
    public double hEndStoneDEF;
    public double hDragonEggDEF;

    //Gold per mine for Blocks
    public double dirtGPL;
    public double gravelGPL;
    public double sandGPL;
    public double stoneGPL;
    public double mossStoneGPL;
    public double coalOreGPL;
    public double redStoneOreGPL;
    public double ironOreGPL;
    public double emeraldOreGPL;
    public double lapizLuziliOreGPL;
    public double goldOreGPL;
    public double diamondOreGPL;
    public double obsidianGPL;
    public double nettherrackGPL;
    public double netherBrickGPL;
    public double glowstoneGPL;
    public double soulSandGPL;
    public double endStoneGPL;
    public double dragonEggGPL;
    //H Gold Per Mine OverWorld Blocks
    public double hDirtGPL;
    public double hGravelGPL;
    public double hSandGPL;
    public double hStoneGPL;
    public double hMossStoneGPL;
    public double hCoalOreGPL;
    public double hRedStoneOreGPL;
    public double hIronOreGPL;
    public double hEmeraldOreGPL;
    public double hLapizLuziliOreGPL;
    public double hGoldOreGPL;
    public double hDiamondOreGPL;
    public double hObsidianGPL;
    public double hNettherrackGPL;
    public double hNetherBrickGPL;
    public double hGlowstoneGPL;
    public double hSoulSandGPL;
    public double hEndStoneGPL;
    public double hDragonEggGPL;

    /// <summary>
    /// Highest block level reached so far, saved as "BlockComp". The forward button is hidden while
    /// blockLevel equals it, until breaking a block enables the button again.
    /// </summary>
    public int blockComp;
    public bool tabC2 = false;
    /// <summary>
    /// Tutorial step. It is 0 before the first craft attempt, 1 after it, 2 after the upgrade menu
    /// is opened, and 3 after the first upgrade is hovered. Each step moves the highlighted help
    /// arrow, and buying the first upgrade at step 3 hides all arrows.
    /// </summary>
    public int firstPlay;
    public Image helpArrow1;
    public Image helpArrow2;
    public Image helpArrow3;
    public Image helpArrow4;
    public Sprite sprHelpArrow;
    public Sprite sprBackForwardsBtn;

    public Button MainDog;

    public int intBlock;
    /// <summary>
    /// Index of the block being mined. 1 is Dirt, 2 to 19 follow the normal list up to Dragon Egg,
    /// and 20 to 38 are the "Unholy" set from hDirt to hDragonEgg. Pressing forward at 38 opens the
    /// rebirth canvas instead of advancing.
    /// </summary>
    public int blockLevel;
    public bool forwardsButton;
    public bool backwardsButton;
    public Button btnForwards;
    public Button btnBackwards;

    //Block Sprites
    public Sprite Blank;
    public Sprite Dirt;
    public Sprite Gravel;
    public Sprite Sand;
    public Sprite Stone;
    public Sprite MossStone;
    public Sprite CoalOre;
    public Sprite RedStoneOre;
    public Sprite IronOre;
    public Sprite EmeraldOre;
    public Sprite LapizLuziliOre;
    public Sprite GoldOre;
    public Sprite DiamondOre;
    public Sprite Obsidian;
    public Sprite Nettherrack;
    public Sprite NetherBrick;
    public Sprite Glowstone;
    public Sprite SoulSand;
    public Sprite EndStone;
    public Sprite DragonEgg;
    //Hardmode Blocks
    public Sprite hDirt;
    public Sprite hGravel;
    public Sprite hSand;
    public Sprite hStone;
    public Sprite hMossStone;
    public Sprite hCoalOre;
    public Sprite hRedStoneOre;
    public Sprite hIronOre;
    public Sprite hEmeraldOre;
    public Sprite hLapizLuziliOre;
    public Sprite hGoldOre;
    public Sprite hDiamondOre;
    public Sprite hObsidian;
    public Sprite hNettherrack;
    public Sprite hNetherBrick;
    public Sprite hGlowstone;
    public Sprite hSoulSand;
    public Sprite hEndStone;
    public Sprite hDragonEgg;

    /// <summary>
    /// Damage computed for the latest hit. Clicked subtracts it from block only when it is
    /// positive.
    /// </summary>
    public double blockHeal;

    //Upgrades
    public double upgrade1cost;
    /// <summary>
    /// Gold prices of upgrades 1 to 11, matched to upgradeButtonSelect in upgradeSelect. Each price
    /// grows by its own formula after a purchase and is saved as a string under the "UpgNCost"
    /// keys.
    /// </summary>
    public double upgrade2cost;
    public double upgrade3cost;
    public double upgrade4cost;
    public double upgrade5cost;
    public double upgrade6cost;
    public double upgrade7cost;
    public double upgrade8cost;
    public double upgrade9cost;
    public double upgrade10cost;
    public double upgrade11cost;

    //Craftables
    public double finalPower;
    /// <summary>
    /// Crafting multiplies this by the rolled quality fraction to get a new pickaxe's power. The
    /// Armory upgrade raises it by 9% plus 6, rounded.
    /// </summary>
    public double basePower;
    /// <summary>
    /// Percent chance per broken block of 100 extra gems, compared against a float roll from 0 to
    /// 100.
    /// </summary>
    public float gemJackpot;
    /// <summary>
    /// Percent chance per broken block of goldpermine × 25 extra gold. This jackpot is not scaled
    /// by the ender or ad multipliers.
    /// </summary>
    public float goldJackpot;
    /// <summary>
    /// Percent of current gold that Wait adds every regenEcon seconds. Each Gold Investments
    /// upgrade adds 0.01.
    /// </summary>
    public float goldRegen;
    /// <summary>
    /// Multiplies the rolled quality percentage before the enchant bonuses are added. A value of 1
    /// leaves the roll unchanged, and each Blacksmith upgrade adds 0.01.
    /// </summary>
    public float qualityBonus;
    /// <summary>
    /// Gems that Wait adds every regenEcon seconds.
    /// </summary>
    public int gemRegen;
    /// <summary>
    /// Crit chance in whole percent, checked against a roll of 1 to 99, so 0 never crits.
    /// </summary>
    public int critChance;
    /// <summary>
    /// Added to the rolled enchant level in every craft. It raises both the flat +20-per-level
    /// quality bonus and the 2%-per-level scaling.
    /// </summary>
    public int bonusEnchant;
    public string strFinalPower;
    public string strGold;
    public string strPickName;
    public string strPickPower;
    public string strPickQuality;
    public string strUpgrade1cost;
    public string strUpgrade2cost;
    public string strUpgrade3cost;
    public string strUpgrade4cost;
    public string strUpgrade5cost;
    public string strUpgrade6cost;
    public string strUpgrade7cost;
    public string strUpgrade8cost;
    public string strUpgrade9cost;
    public string strUpgrade10cost;
    public string strUpgrade11cost;
    public string strBasePower;

    //GemUI
    public Canvas cnvGem;
    /// <summary>
    /// True while the gem canvas is closed, so the next OpenPressGems opens it.
    /// </summary>
    public bool tabGem = true;

    //EnderShopUI
    public Canvas cnvEnder;
    /// <summary>
    /// True while the ender canvas is closed, so the next OpenPressEnder opens it and rebuilds the
    /// shop buttons.
    /// </summary>
    public bool tabEnder = true;

    //RebirthUI
    public Canvas cnvRebirth;
    /// <summary>
    /// Set to false when ForwardsButton opens the rebirth canvas at level 38, and back to true when
    /// RebirthMenuNo closes it.
    /// </summary>
    public bool tabRebirth;


    //Additional Scripts
    public short upgradeButtonSelect;
    /// <summary>
    /// Which ender upgrade upgradeSelectEnder buys. EnderUpgrade1 to 11 set it, and a purchase in
    /// either tree clears it to 0. A Master Miner purchase leaves it at 11.
    /// </summary>
    public short upgradeBtnEnderSelect;
    /// <summary>
    /// Marks the ad gold buff as active. It also guards Update so only one goldStrong runs at a
    /// time.
    /// </summary>
    public bool goldBuff = false;


    //Randomizers
    public int rnd1;
    /// <summary>
    /// rnd1 to rnd3 are craft rolls from 1 to 999: rnd1 picks the quality band and rnd2 the enchant
    /// level. rnd4 is the crit roll, and rnd5 and rnd6 are the gem and gold jackpot rolls.
    /// </summary>
    public int rnd2;
    public int rnd3;
    public int rnd4;
    public float rnd5;
    public float rnd6;
    /// <summary>
    /// Quality of the current roll. It starts as a whole-number percentage and ends, after
    /// CraftPickaxe's conversion, as a fraction such as 1.456.
    /// </summary>
    public double powerPercent;
    /// <summary>
    /// Enchant level from 0 to 4, taken from rnd2.
    /// </summary>
    public double bsEnchant;
    /// <summary>
    /// 1 on a crit and 0 otherwise. The damage formula uses it as a multiplier, which zeroes the
    /// crit term without needing a branch.
    /// </summary>
    public int critTrue;
    /// <summary>
    /// Power of the pickaxe just crafted. It is kept even for a dud so the log can show what was
    /// rolled.
    /// </summary>
    public double pickaxePower;
    public double enchantTotal;

    //UI Text
    public Text gemCostPick;
    public Text goldDisplay;
    public Text health;
    public Text gem;
    public Text blockDef;
    public Text blockReward;
    public Text blockName;
    /// <summary>
    /// Five text slots of the upgrade detail panel. The MouseEnter methods and upgradeSelect fill
    /// them, and they are cleared whenever the panel closes.
    /// </summary>
    public Text textChangable1;
    public Text textChangable2;
    public Text textChangable3;
    public Text textChangable4;
    public Text textChangable5;
    /// <summary>
    /// Message line for craft results and the end of the gold buff. timeCounter clears it about
    /// eleven seconds after runningCounter is reset to 12.
    /// </summary>
    public Text pickLog;
    /// <summary>
    /// Set in CraftPickaxe when the new roll beats finalPower, then read and cleared in the same
    /// call.
    /// </summary>
    public bool pickUpg;
    public string pickType;
    public string pickTypeText;
    /// <summary>
    /// Pickaxe tier images. Each tier check enables exactly one of them, chosen from finalPower.
    /// </summary>
    public Image pick1;
    public Image pick2;
    public Image pick3;
    public Image pick4;
    public Image pick5;


    //timers
    public int regenEcon = 4;
    /// <summary>
    /// Each of these four flags, and regenEcon's Wait, belongs to one repeating coroutine. The
    /// coroutine clears its flag before waiting and sets it again afterwards, so Update starts a
    /// new run only after the previous wait has finished.
    /// </summary>
    public bool isRunning = true;
    public bool adRunning = true;
    public bool isRunningCounter = true;
    public bool autoSaveRunning = true;
    /// <summary>
    /// Seconds left before pickLog is cleared. CraftPickaxe resets it to 12 after every craft.
    /// </summary>
    public int runningCounter = 12;

    /// <summary>
    /// Shows the interstitial that Start or adMan loaded, through the admob plugin singleton.
    /// </summary>
    public void ShowAd()
    {
        admob.Admob.Instance().showInterstitial();
    }

    /// <summary>
    /// Grants the ad reward: 3000 gems plus a 900-second double-gold buff. It sets adWatchReward to
    /// 1, resets goldBuffDuration, and raises goldBuff so Update launches goldStrong. The ad button
    /// stays disabled until goldStrong ends the buff.
    /// </summary>
    public void HandleAdResult()
    {
        adText.text = "Player Gains +3000 Gems and 2x Gold for 15 minutes";
        gemCount = gemCount + 3000;
        adWatchReward = 1;
        goldBuffDuration = 0;
        goldBuff = true;
        adButton.interactable = false;
    }

    /// <summary>
    /// Moves one level down. The branch for level L loads the sprite, stats and name of block L−1
    /// and lowers blockLevel by one, using the same level-to-block mapping as ForwardsButton. At
    /// level 1 or below no branch matches, and only the reset at the end runs.
    /// </summary>
    public void BackwardsButton()
    {
       // Checks block being minned and backs it up by 1
       if(blockLevel==2)
        {
            MainDog.image.overrideSprite = Dirt;
            blockMaxHP = dirtHP;
            goldpermine = dirtGPL;
            def = dirtDEF;
            blockName.text = "Dirt";
            // Dirt is the lowest block, so the back button is blanked and disabled here.
            // ForwardsButton and Start enable it again.
            btnBackwards.image.overrideSprite = Blank;
            btnBackwards.enabled = false;
            blockLevel--;
        }
        
        else if (blockLevel == 3)
        {
            MainDog.image.overrideSprite = Gravel;
            blockMaxHP = gravelHP;
            goldpermine = gravelGPL;
            def = gravelDEF;
            blockLevel--;
            blockName.text = "Gravel";
        }
        else if (blockLevel == 4)
        {
            MainDog.image.overrideSprite = Sand;
            blockMaxHP = sandHP;
            goldpermine = sandGPL;
            def = sandDEF;
            blockLevel--;
            blockName.text = "Sand";
        }
        else if (blockLevel == 5)
        {
            MainDog.image.overrideSprite = Stone;
            blockMaxHP = stoneHP;
            goldpermine = stoneGPL;
            def = stoneDEF;
            blockLevel--;
            blockName.text = "Stone";
        }
        else if (blockLevel == 6)
        {
            MainDog.image.overrideSprite = MossStone;
            blockMaxHP = mossStoneHP;
            goldpermine = mossStoneGPL;
            def = mossStoneDEF;
            blockLevel--;
            blockName.text = "Moss Stone";
        }
        else if (blockLevel == 7)
        {
            MainDog.image.overrideSprite = CoalOre;
            blockMaxHP = coalOreHP;
            goldpermine = coalOreGPL;
            def = coalOreDEF;
            blockLevel--;
            blockName.text = "Coal Ore";
        }
        else if (blockLevel == 8)
        {
            MainDog.image.overrideSprite = RedStoneOre;
            blockMaxHP = redStoneOreHP;
            goldpermine = redStoneOreGPL;
            def = redStoneOreDEF;
            blockLevel--;
            blockName.text = "Redstone Ore";
        }
        else if (blockLevel == 9)
        {
            MainDog.image.overrideSprite = IronOre;
            blockMaxHP = ironOreHP;
            goldpermine = ironOreGPL;
            def = ironOreDEF;
            blockLevel--;
            blockName.text = "Iron Ore";
        }
        else if (blockLevel == 10)
        {
            MainDog.image.overrideSprite = EmeraldOre;
            blockMaxHP = emeraldOreHP;
            goldpermine = emeraldOreGPL;
            def = emeraldOreDEF;
            blockLevel--;
            blockName.text = "Emerald Ore";
        }
        else if (blockLevel == 11)
        {
            MainDog.image.overrideSprite = LapizLuziliOre;
            blockMaxHP = lapizLuziliOreHP;
            goldpermine = lapizLuziliOreGPL;
            def = lapizLuziliOreDEF;
            blockLevel--;
            blockName.text = "Lapiz Luzili";
        }
        else if (blockLevel == 12)
        {
            MainDog.image.overrideSprite = GoldOre;
            blockMaxHP = goldOreHP;
            goldpermine = goldOreGPL;
            def = goldOreDEF;
            blockLevel--;
            blockName.text = "Gold Ore";
        }
        else if (blockLevel == 13)
        {
            MainDog.image.overrideSprite = DiamondOre;
            blockMaxHP = diamondOreHP;
            goldpermine = diamondOreGPL;
            def = diamondOreDEF;
            blockLevel--;
            blockName.text = "Diamond Ore";
        }
        else if (blockLevel == 14)
        {
            MainDog.image.overrideSprite = Obsidian;
            blockMaxHP = obsidianHP;
            goldpermine = obsidianGPL;
            def = obsidianDEF;
            blockLevel--;
            blockName.text = "Obsidian";
        }
        else if (blockLevel == 15)
        {
            MainDog.image.overrideSprite = Nettherrack;
            blockMaxHP = nettherrackHP;
            goldpermine = nettherrackGPL;
            def = nettherrackDEF;
            blockLevel--;
            blockName.text = "Netherrack";
        }
        else if (blockLevel == 16)
        {
            MainDog.image.overrideSprite = NetherBrick;
            blockMaxHP = netherBrickHP;
            goldpermine = netherBrickGPL;
            def = netherBrickDEF;
            blockLevel--;
            blockName.text = "Netherbrick";
        }
        else if (blockLevel == 17)
        {
            MainDog.image.overrideSprite = Glowstone;
            blockMaxHP = glowstoneHP;
            goldpermine = glowstoneGPL;
            def = glowstoneDEF;
            blockLevel--;
            blockName.text = "Glowstone";
        }
        else if (blockLevel == 18)
        {
            MainDog.image.overrideSprite = SoulSand;
            blockMaxHP = soulSandHP;
            goldpermine = soulSandGPL;
            def = soulSandDEF;
            blockLevel--;
            blockName.text = "Soul Sand";
        }
        else if (blockLevel == 19)
        {
            MainDog.image.overrideSprite = EndStone;
            blockMaxHP = endStoneHP;
            goldpermine = endStoneGPL;
            def = endStoneDEF;
            blockLevel--;
            blockName.text = "End Stone";
        }
        else if (blockLevel == 20)
        {
            MainDog.image.overrideSprite = DragonEgg;
            blockMaxHP = dragonEggHP;
            goldpermine = dragonEggGPL;
            def = dragonEggDEF;
            blockLevel--;
            blockName.text = "Dragon Egg";
        }
        else if (blockLevel == 21)
        {
            MainDog.image.overrideSprite = hDirt;
            blockMaxHP = hDirtHP;
            goldpermine = hDirtGPL;
            def = hDirtDEF;
            blockLevel--;
            blockName.text = "Unholy Dirt";
        }
        else if (blockLevel == 22)
        {
            MainDog.image.overrideSprite = hGravel;
            blockMaxHP = hGravelHP;
            goldpermine = hGravelGPL;
            def = hGravelDEF;
            blockLevel--;
            blockName.text = "Unholy Gravel";
        }
        else if (blockLevel == 23)
        {
            MainDog.image.overrideSprite = hSand;
            blockMaxHP = hSandHP;
            goldpermine = hSandGPL;
            def = hSandDEF;
            blockLevel--;
            blockName.text = "Unholy Sand";
        }
        else if (blockLevel == 24)
        {
            MainDog.image.overrideSprite = hStone;
            blockMaxHP = hStoneHP;
            goldpermine = hStoneGPL;
            def = hStoneDEF;
            blockLevel--;
            blockName.text = "Unholy Stone";
        }
        else if (blockLevel == 25)
        {
            MainDog.image.overrideSprite = hMossStone;
            blockMaxHP = hMossStoneHP;
            goldpermine = hMossStoneGPL;
            def = hMossStoneDEF;
            blockLevel--;
            blockName.text = "Unholy Moss Stone";
        }
        else if (blockLevel == 26)
        {
            MainDog.image.overrideSprite = hCoalOre;
            blockMaxHP = hCoalOreHP;
            goldpermine = hCoalOreGPL;
            def = hCoalOreDEF;
            blockLevel--;
            blockName.text = "Unholy Coal Ore";
        }
        else if (blockLevel == 27)
        {
            MainDog.image.overrideSprite = hRedStoneOre;
            blockMaxHP = hRedStoneOreHP;
            goldpermine = hRedStoneOreGPL;
            def = hRedStoneOreDEF;
            blockLevel--;
            blockName.text = "Unholy Redstone Ore";
        }
        else if (blockLevel == 28)
        {
            MainDog.image.overrideSprite = hIronOre;
            blockMaxHP = hIronOreHP;
            goldpermine = hIronOreGPL;
            def = hIronOreDEF;
            blockLevel--;
            blockName.text = "Unholy Iron Ore";
        }
        else if (blockLevel == 29)
        {
            MainDog.image.overrideSprite = hEmeraldOre;
            blockMaxHP = hEmeraldOreHP;
            goldpermine = hEmeraldOreGPL;
            def = hEmeraldOreDEF;
            blockLevel--;
            blockName.text = "Unholy Emerald Ore";
        }
        else if (blockLevel == 30)
        {
            MainDog.image.overrideSprite = hLapizLuziliOre;
            blockMaxHP = hLapizLuziliOreHP;
            goldpermine = hLapizLuziliOreGPL;
            def = hLapizLuziliOreDEF;
            blockLevel--;
            blockName.text = "Unholy Lapiz Luzili";
        }
        else if (blockLevel == 31)
        {
            MainDog.image.overrideSprite = hGoldOre;
            blockMaxHP = hGoldOreHP;
            goldpermine = hGoldOreGPL;
            def = hGoldOreDEF;
            blockLevel--;
            blockName.text = "Unholy Gold Ore";
        }
        else if (blockLevel == 32)
        {
            MainDog.image.overrideSprite = hDiamondOre;
            blockMaxHP = hDiamondOreHP;
            goldpermine = hDiamondOreGPL;
            def = hDiamondOreDEF;
            blockLevel--;
            blockName.text = "Unholy Diamond Ore";
        }
        else if (blockLevel == 33)
        {
            MainDog.image.overrideSprite = hObsidian;
            blockMaxHP = hObsidianHP;
            goldpermine = hObsidianGPL;
            def = hObsidianDEF;
            blockLevel--;
            blockName.text = "Unholy Obsidian";
        }
        else if (blockLevel == 34)
        {
            MainDog.image.overrideSprite = hNettherrack;
            blockMaxHP = hNettherrackHP;
            goldpermine = hNettherrackGPL;
            def = hNettherrackDEF;
            blockLevel--;
            blockName.text = "Unholy Nettherrack";
        }
        else if (blockLevel == 35)
        {
            MainDog.image.overrideSprite = hNetherBrick;
            blockMaxHP = hNetherBrickHP;
            goldpermine = hNetherBrickGPL;
            def = hNetherBrickDEF;
            blockLevel--;
            blockName.text = "Unholy Netherbrick";
        }
        else if (blockLevel == 36)
        {
            MainDog.image.overrideSprite = hGlowstone;
            blockMaxHP = hGlowstoneHP;
            goldpermine = hGlowstoneGPL;
            def = hGlowstoneDEF;
            blockLevel--;
            blockName.text = "Unholy Glowstone";
        }
        else if (blockLevel == 37)
        {
            MainDog.image.overrideSprite = hSoulSand;
            blockMaxHP = hSoulSandHP;
            goldpermine = hSoulSandGPL;
            def = hSoulSandDEF;
            blockLevel--;
            blockName.text = "Unholy Soul Sand";
        }
        else if (blockLevel == 38)
        {
            MainDog.image.overrideSprite = hEndStone;
            blockMaxHP = hEndStoneHP;
            goldpermine = hEndStoneGPL;
            def = hEndStoneDEF;
            blockLevel--;
            blockName.text = "Unholy End Stone";
        }
        // Every move restores the new block to full health and refreshes the HP, DEF and gold
        // labels. Damage already dealt to the previous block is discarded.
        block = blockMaxHP;
        health.text = "HP: " + block;
        blockDef.text = "DEF: " + string.Format("{0:n0}",def);
        blockReward.text = "$: " + goldpermine;
        // Going back leaves the player below their highest level, so the forward button is shown
        // again.
        if (blockComp > blockLevel)
        {
            btnForwards.image.overrideSprite = sprBackForwardsBtn;
            btnForwards.enabled = true;
        }

    }

    /// <summary>
    /// Moves one level up. The branch for level L loads block L+1 into the sprite, blockMaxHP,
    /// goldpermine, def and the name label. At level 38 it instead closes the gem, upgrade and
    /// ender panels and opens the rebirth canvas, leaving blockLevel at 38. The reset and label
    /// refresh at the end run either way.
    /// </summary>
    public void ForwardsButton()
    {
        // Level 0 or values above 38 match no branch. The button and label code after the chain
        // still runs.
        if(blockLevel==1)
        {
            MainDog.image.overrideSprite = Gravel;
            blockMaxHP = gravelHP;
            goldpermine = gravelGPL;
            def = gravelDEF;
            blockLevel = 2;
            blockName.text = "Gravel";
        }
        else if (blockLevel == 2)
        {
            MainDog.image.overrideSprite = Sand;
            blockMaxHP = sandHP;
            goldpermine = sandGPL;
            def = sandDEF;
            blockLevel = 3;
            blockName.text = "Sand";
        }
        else if (blockLevel == 3)
        {
            MainDog.image.overrideSprite = Stone;
            blockMaxHP = stoneHP;
            goldpermine = stoneGPL;
            def = stoneDEF;
            blockLevel = 4;
            blockName.text = "Stone";
        }
        else if (blockLevel == 4)
        {
            MainDog.image.overrideSprite = MossStone;
            blockMaxHP = mossStoneHP;
            goldpermine = mossStoneGPL;
            def = mossStoneDEF;
            blockLevel = 5;
            blockName.text = "Moss Stone";
        }
        else if (blockLevel == 5)
        {
            MainDog.image.overrideSprite = CoalOre;
            blockMaxHP = coalOreHP;
            goldpermine = coalOreGPL;
            def = coalOreDEF;
            blockLevel = 6;
            blockName.text = "Coal Ore";
        }
        else if (blockLevel == 6)
        {
            MainDog.image.overrideSprite = RedStoneOre;
            blockMaxHP = redStoneOreHP;
            goldpermine = redStoneOreGPL;
            def = redStoneOreDEF;
            blockLevel = 7;
            blockName.text = "Redstone Ore";
        }
        else if(blockLevel == 7)
        {
            MainDog.image.overrideSprite = IronOre;
            blockMaxHP = ironOreHP;
            goldpermine = ironOreGPL;
            def = ironOreDEF;
            blockLevel = 8;
            blockName.text = "Iron Ore";
        }
        else if (blockLevel == 8)
        {
            MainDog.image.overrideSprite = EmeraldOre;
            blockMaxHP = emeraldOreHP;
            goldpermine = emeraldOreGPL;
            def = emeraldOreDEF;
            blockLevel = 9;
            blockName.text = "Emerald Ore";
        }
        else if (blockLevel == 9)
        {
            MainDog.image.overrideSprite = LapizLuziliOre;
            blockMaxHP = lapizLuziliOreHP;
            goldpermine = lapizLuziliOreGPL;
            def = lapizLuziliOreDEF;
            blockLevel = 10;
            blockName.text = "Lapiz Luzili";
        }
        else if (blockLevel == 10)
        {
            MainDog.image.overrideSprite = GoldOre;
            blockMaxHP = goldOreHP;
            goldpermine = goldOreGPL;
            def = goldOreDEF;
            blockLevel = 11;
            blockName.text = "Gold Ore";
        }
        else if (blockLevel == 11)
        {
            MainDog.image.overrideSprite = DiamondOre;
            blockMaxHP = diamondOreHP;
            goldpermine = diamondOreGPL;
            def = diamondOreDEF;
            blockLevel = 12;
            blockName.text = "Diamond Ore";
        }
        else if (blockLevel == 12)
        {
            MainDog.image.overrideSprite = Obsidian;
            blockMaxHP = obsidianHP;
            goldpermine = obsidianGPL;
            def = obsidianDEF;
            blockLevel = 13;
            blockName.text = "Obsidian";
        }
        else if (blockLevel == 13)
        {
            MainDog.image.overrideSprite = Nettherrack;
            blockMaxHP = nettherrackHP;
            goldpermine = nettherrackGPL;
            def = nettherrackDEF;
            blockLevel = 14;
            blockName.text = "Netherrack";
        }
        else if (blockLevel == 14)
        {
            MainDog.image.overrideSprite = NetherBrick;
            blockMaxHP = netherBrickHP;
            goldpermine = netherBrickGPL;
            def = netherBrickDEF;
            blockLevel = 15;
            blockName.text = "Netherbrick";
        }
        else if (blockLevel == 15)
        {
            MainDog.image.overrideSprite = Glowstone;
            blockMaxHP = glowstoneHP;
            goldpermine = glowstoneGPL;
            def = glowstoneDEF;
            blockLevel = 16;
            blockName.text = "Glowstone";
        }
        else if (blockLevel == 16)
        {
            MainDog.image.overrideSprite = SoulSand;
            blockMaxHP = soulSandHP;
            goldpermine = soulSandGPL;
            def = soulSandDEF;
            blockLevel = 17;
            blockName.text = "Soul Sand";
        }
        else if (blockLevel == 17)
        {
            MainDog.image.overrideSprite = EndStone;
            blockMaxHP = endStoneHP;
            goldpermine = endStoneGPL;
            def = endStoneDEF;
            blockLevel = 18;
            blockName.text = "End Stone";
        }
        else if (blockLevel == 18)
        {
            MainDog.image.overrideSprite = DragonEgg;
            blockMaxHP = dragonEggHP;
            goldpermine = dragonEggGPL;
            def = dragonEggDEF;
            blockLevel = 19;
            blockName.text = "Dragon Egg";
        }
        else if (blockLevel == 19)
        {
            MainDog.image.overrideSprite = hDirt;
            blockMaxHP = hDirtHP;
            goldpermine = hDirtGPL;
            def = hDirtDEF;
            blockName.text = "Unholy Dirt";
            blockLevel = 20;
        }
        else if (blockLevel == 20)
        {
            MainDog.image.overrideSprite = hGravel;
            blockMaxHP = hGravelHP;
            goldpermine = hGravelGPL;
            def = hGravelDEF;
            blockLevel = 21;
            blockName.text = "Unholy Gravel";
        }
        else if (blockLevel == 21)
        {
            MainDog.image.overrideSprite = hSand;
            blockMaxHP = hSandHP;
            goldpermine = hSandGPL;
            def = hSandDEF;
            blockLevel = 22;
            blockName.text = "Unholy Sand";
        }
        else if (blockLevel == 22)
        {
            MainDog.image.overrideSprite = hStone;
            blockMaxHP = hStoneHP;
            goldpermine = hStoneGPL;
            def = hStoneDEF;
            blockLevel = 23;
            blockName.text = "Unholy Stone";
        }
        else if (blockLevel == 23)
        {
            MainDog.image.overrideSprite = hMossStone;
            blockMaxHP = hMossStoneHP;
            goldpermine = hMossStoneGPL;
            def = hMossStoneDEF;
            blockLevel = 24;
            blockName.text = "Unholy Moss Stone";
        }
        else if (blockLevel == 24)
        {
            MainDog.image.overrideSprite = hCoalOre;
            blockMaxHP = hCoalOreHP;
            goldpermine = hCoalOreGPL;
            def = hCoalOreDEF;
            blockLevel = 25;
            blockName.text = "Unholy Coal Ore";
        }
        else if (blockLevel == 25)
        {
            MainDog.image.overrideSprite = hRedStoneOre;
            blockMaxHP = hRedStoneOreHP;
            goldpermine = hRedStoneOreGPL;
            def = hRedStoneOreDEF;
            blockLevel = 26;
            blockName.text = "Unholy Redstone Ore";
        }
        else if (blockLevel == 26)
        {
            MainDog.image.overrideSprite = hIronOre;
            blockMaxHP = hIronOreHP;
            goldpermine = hIronOreGPL;
            def = hIronOreDEF;
            blockLevel = 27;
            blockName.text = "Unholy Iron Ore";
        }
        else if (blockLevel == 27)
        {
            MainDog.image.overrideSprite = hEmeraldOre;
            blockMaxHP = hEmeraldOreHP;
            goldpermine = hEmeraldOreGPL;
            def = hEmeraldOreDEF;
            blockLevel = 28;
            blockName.text = "Unholy Emerald Ore";
        }
        else if (blockLevel == 28)
        {
            MainDog.image.overrideSprite = hLapizLuziliOre;
            blockMaxHP = hLapizLuziliOreHP;
            goldpermine = hLapizLuziliOreGPL;
            def = hLapizLuziliOreDEF;
            blockLevel = 29;
            blockName.text = "Unholy Lapiz Luzili";
        }
        else if (blockLevel == 29)
        {
            MainDog.image.overrideSprite = hGoldOre;
            blockMaxHP = hGoldOreHP;
            goldpermine = hGoldOreGPL;
            def = hGoldOreDEF;
            blockLevel = 30;
            blockName.text = "Unholy Gold Ore";
        }
        else if (blockLevel == 30)
        {
            MainDog.image.overrideSprite = hDiamondOre;
            blockMaxHP = hDiamondOreHP;
            goldpermine = hDiamondOreGPL;
            def = hDiamondOreDEF;
            blockLevel = 31;
            blockName.text = "Unholy Diamond Ore";
        }
        else if (blockLevel == 31)
        {
            MainDog.image.overrideSprite = hObsidian;
            blockMaxHP = hObsidianHP;
            goldpermine = hObsidianGPL;
            def = hObsidianDEF;
            blockLevel = 32;
            blockName.text = "Unholy Obsidian";
        }
        else if (blockLevel == 32)
        {
            MainDog.image.overrideSprite = hNettherrack;
            blockMaxHP = hNettherrackHP;
            goldpermine = hNettherrackGPL;
            def = hNettherrackDEF;
            blockLevel = 33;
            blockName.text = "Unholy Netherrack";
        }
        else if (blockLevel == 33)
        {
            MainDog.image.overrideSprite = hNetherBrick;
            blockMaxHP = hNetherBrickHP;
            goldpermine = hNetherBrickGPL;
            def = hNetherBrickDEF;
            blockLevel = 34;
            blockName.text = "Unholy Nether Brick";
        }
        else if (blockLevel == 34)
        {
            MainDog.image.overrideSprite = hGlowstone;
            blockMaxHP = hGlowstoneHP;
            goldpermine = hGlowstoneGPL;
            def = hGlowstoneDEF;
            blockLevel = 35;
            blockName.text = "Unholy Glowstone";
        }
        else if (blockLevel == 35)
        {
            MainDog.image.overrideSprite = hSoulSand;
            blockMaxHP = hSoulSandHP;
            goldpermine = hSoulSandGPL;
            def = hSoulSandDEF;
            blockLevel = 36;
            blockName.text = "Unholy Soul Sand";
        }
        else if (blockLevel == 36)
        {
            MainDog.image.overrideSprite = hEndStone;
            blockMaxHP = hEndStoneHP;
            goldpermine = hEndStoneGPL;
            def = hEndStoneDEF;
            blockLevel = 37;
            blockName.text = "Unholy End Stone";
        }
        else if (blockLevel == 37)
        {
            MainDog.image.overrideSprite = hDragonEgg;
            blockMaxHP = hDragonEggHP;
            goldpermine = hDragonEggGPL;
            def = hDragonEggDEF;
            blockLevel = 38;
            blockName.text = "Unholy Dragon Egg";
        }
        else if (blockLevel == 38)
        {
            //REBIRTH UI
            cnvGem.enabled = false;
            // Setting each tab flag to true marks its panel as closed, so the next open press
            // opens it.
            tabGem = true;
            upgradeMenu.enabled = false;
            tabC1 = true;
            cnvEnder.enabled = false;
            tabEnder = true;
            cnvRebirth.enabled = true;
            tabRebirth = false;
        }
        // Any forward press leaves a level below the player, so the back button is enabled
        // afterwards.
        btnBackwards.image.overrideSprite = sprBackForwardsBtn;
        btnBackwards.enabled = true;
        // blockComp is raised before the next check, so the forward button is hidden whenever the
        // player now stands on their highest level. For example, going from 5 to 6 with blockComp
        // 5 sets blockComp to 6 and hides the button until a block is broken.
        if (blockLevel > blockComp)
        {
           blockComp = blockLevel;
        }
        if (blockComp == blockLevel)
        {
            btnForwards.image.overrideSprite = Blank;
            btnForwards.enabled = false;
        }

        // Same full-health reset and label refresh as the end of BackwardsButton.
        block = blockMaxHP;
        health.text = "HP: " + block;
        blockDef.text = "DEF: " + string.Format("{0:n0}", def);
        blockReward.text = "$: " + goldpermine;
    }

    /// <summary>
    /// Handles one tap on the block. It rolls the crit and both jackpots first. If the block is
    /// already at or below 1.01 HP it pays out at once; otherwise it applies damage and pays out if
    /// that hit brings the block below 1.01. A payout restores full HP and enables the forward
    /// button, which is how a new level becomes reachable.
    /// </summary>
    public void Clicked()
    {
        // Any tap marks the session as having progress. autoSave will then write SaveFixInt 1, and
        // the next Start resumes from the save.
        saveFix = true;

        critTrue = 0;
        //Check for Crit first
        rnd4 = UnityEngine.Random.Range(1, 100);
        // Unity's integer Random.Range excludes its maximum, so rnd4 is 1 to 99 and this passes
        // when rnd4 ≤ critChance. A critChance of 5 crits on 5 of the 99 values, and 0 never
        // crits.
        if (rnd4 < critChance + 1)
        {
            critTrue = 1;
        }

        // The float overload of Random.Range includes both ends, so each jackpot roll lies in 0 to
        // 100. A gemJackpot of 0.5 pays on about half a percent of breaks.
        rnd5 = UnityEngine.Random.Range(0f, 100f);
        rnd6 = UnityEngine.Random.Range(0f, 100f);


        // Covers a block whose HP is already at or below the threshold, for example when
        // blockMaxHP is under 1.01. It pays out without a damage step.
        if (block < 1.01)
        {
            // For example, goldpermine 10 with enderBonusGold 0.25 and an active ad buff gives 10
            // × 1.25 × 2 = 25 gold, plus one gem.
            gold += goldpermine * (1 + enderBonusGold) * (1 + adWatchReward);
            gemCount = gemCount + 1;
            block = blockMaxHP;
            btnForwards.image.overrideSprite = sprBackForwardsBtn;
            btnForwards.enabled = true;

            // The jackpots use rolls made at the start of this tap, so each tap can pay at most
            // one gem jackpot and one gold jackpot.
            if (rnd5 < gemJackpot)
            {
                gemCount = gemCount + 100;
            }
            if (rnd6 < goldJackpot)
            {
                gold = gold + goldpermine * 25;
            }
            
        }
        else
        {
            // Damage is (P·t + P·t·crit·critDamage − def) × (1 + enderBonusMining), where P is the
            // rounded finalPower and t is tapStrength. With P 100, t 1, def 1 and no bonus, a
            // normal hit deals 99. A crit with critDamage 2 deals 100 + 200 − 1 = 299.
            blockHeal = ((System.Math.Round(finalPower) * tapStrength) + ((System.Math.Round(finalPower) * tapStrength) * critTrue * critDamage - def)) * (1 + enderBonusMining);
            // If defence is at or above the raw damage, the result is zero or negative. The block
            // then keeps its HP and the damage label is not updated.
            if (blockHeal > 0)
            {
                block = block - blockHeal;
                txtDamage.text = "DMG: " + string.Format("{0:n0}",System.Math.Round(blockHeal));
            }

            // Same payout as the branch above, applied when this hit was the breaking one.
            if (block < 1.01)
            {
                gold = gold + goldpermine * (1 + enderBonusGold) * (1 + adWatchReward);

                gemCount = gemCount + 1;
                block = blockMaxHP;
                btnForwards.image.overrideSprite = sprBackForwardsBtn;
                btnForwards.enabled = true;
                if (rnd5 < gemJackpot)
                {
                    gemCount = gemCount + 100;
                }
                if (rnd6 < goldJackpot)
                {
                    gold = gold + goldpermine * 25;
                }

            }
        }

    }


    /// <summary>
    /// Spends gemCost gems on one random pickaxe. rnd1 picks a quality band and rnd2 an enchant
    /// level; these combine with qualityBonus, bonusEnchant and basePower into pickaxePower. The
    /// result replaces finalPower only if it is higher; otherwise it is logged as a dud. With too
    /// few gems, only the tutorial step runs.
    /// </summary>
    public void CraftPickaxe()
    {
        // A new player's first craft press moves the tutorial from arrow 1 to arrow 2, even if the
        // gem check below then fails.
        if (firstPlay==0)
        {
            helpArrow1.overrideSprite = Blank;
            helpArrow2.overrideSprite = sprHelpArrow;
            firstPlay = 1;
            helpArrow1.enabled = false;
            helpArrow2.enabled = true;
            helpArrow3.enabled = false;
            helpArrow4.enabled = false;

        }

        // Integer form of gemCount ≥ gemCost: with 100 gems and a cost of 100 the craft goes ahead
        // and leaves 0.
        if (gemCount > gemCost - 1)
        {
            gemCount = gemCount - gemCost;

            //RandomRoll
            rnd1 = UnityEngine.Random.Range(1, 1000);
            rnd2 = UnityEngine.Random.Range(1, 1000);
            rnd3 = UnityEngine.Random.Range(1, 1000);

            // rnd1 lies in 1 to 999 because the integer overload excludes 1000, and every band's
            // upper bound is likewise excluded. The bands are: 1–199 → 60–89, 200–799 → 91–109,
            // 800–899 → 111–139, 900–949 → 140–199, 950–979 → 200–299, 980–996 → 300–699, and
            // 997–999 → 700–3999.
            if (rnd1 < 800 && rnd1 >= 200)
            {
                powerPercent = UnityEngine.Random.Range(91, 110);
            }
            else if (rnd1 < 200)
            {
                powerPercent = UnityEngine.Random.Range(60, 90);
            }
            else if (rnd1 >= 800 && rnd1 < 900)
            {
                powerPercent = UnityEngine.Random.Range(111, 140);
            }
            else if (rnd1 >= 900 && rnd1 < 950)
            {
                powerPercent = UnityEngine.Random.Range(140, 200);
            }
            else if (rnd1 >= 950 && rnd1 < 980)
            {
                powerPercent = UnityEngine.Random.Range(200, 300);
            }
            else if (rnd1 >= 980 && rnd1 < 997)
            {
                powerPercent = UnityEngine.Random.Range(300, 700);
            }
            else if (rnd1 >= 997 && rnd1 < 1001)
            {
                powerPercent = UnityEngine.Random.Range(700, 4000);
            }
            // rnd2 also lies in 1 to 999. Values 1–599 give enchant 0, each following hundred
            // gives 1, 2 or 3, and 900–999 give 4.
            if (rnd2 < 600)
            {
                bsEnchant = 0;
            }
            else if (rnd2 < 700)
            {
                bsEnchant = 1;
            }
            else if (rnd2 < 800)
            {
                bsEnchant = 2;
            }
            else if (rnd2 < 900)
            {
                bsEnchant = 3;
            }
            else if (rnd2 < 1001)
            {
                bsEnchant = 4;
            }

            // Final Power Conversion
            powerPercent = powerPercent * qualityBonus + ((bsEnchant + bonusEnchant) * 20);

            // Worked example: a quality roll of 100, qualityBonus 1 and total enchant 2 give 100 +
            // 40 = 140. Then 140 + 140 × 0.04 = 145.6, and dividing by 100 gives 1.456. So a
            // basePower of 1000 yields a pick with 1456 power.
            powerPercent = powerPercent + (powerPercent * (bsEnchant + bonusEnchant) * 0.02);

            powerPercent = powerPercent / 100;
            pickaxePower = basePower * powerPercent;

            // Only a strictly higher roll replaces finalPower. Equal and lower rolls count as
            // duds.
            if (pickaxePower > finalPower)
            {
                finalPower = pickaxePower;
                pickUpg = true;
            }

            // The tier comes from finalPower, not the new roll, so a dud redisplays the current
            // pick. Thresholds: under 2000 wooden, under 10000 stone, under 50000 iron, under
            // 300000 gold, otherwise diamond. Start repeats the same table twice.
            if (finalPower < 2000)
            {
                pick1.enabled = true;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Wooden Pickaxe ";
            }
            else if (finalPower < 10000)
            {
                pick1.enabled = false;
                pick2.enabled = true;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Stone Pickaxe ";
            }
            else if (finalPower < 50000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = true;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Iron Pickaxe ";
            }
            else if (finalPower < 300000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = true;
                pick5.enabled = false;
                pickTypeText = " Gold Pickaxe ";
            }
            else if (finalPower >= 300000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = true;
                pickTypeText = " Diamond Pickaxe ";
            }

            if (pickUpg)
            {
                // The efficiency shown in the pick name is the rolled level plus bonusEnchant, so
                // a roll of 4 with two Magic Mastery levels reads Efficiency 6.
                enchantTotal = bsEnchant + bonusEnchant;
                // finalPower is rounded only when a new pick is accepted, so the saved and
                // displayed power is a whole number.
                finalPower = System.Math.Round(finalPower);
                // The quality shown is the final multiplier after enchant scaling, so the
                // example's 1.456 appears as 146%, not the raw 100% roll.
                pickQuality.text = "Pickaxe Quality: " + System.Math.Round(powerPercent * 100) + "%";
                pickPower.text = "Pickaxe Power: " + string.Format("{0:n0}", finalPower);
                pickName.text = pickTypeText + "  Efficiency " + enchantTotal;
                pickLog.text = "Congratulations! You've upgraded your pick. Power: " + string.Format("{0:n0}", System.Math.Round(finalPower)) + " Quality: " + System.Math.Round(powerPercent * 100) + "%";
                pickUpg = false;
                runningCounter = 12;
            }
            else
            {
                // A dud shows the rolled power and quality. finalPower and the pick labels stay as
                // they were.
                pickLog.text = "Sorry, the blacksmith created a dud.      Power: " + string.Format("{0:n0}", System.Math.Round(pickaxePower)) + "   Quality: " + System.Math.Round(powerPercent * 100) + "%";
                // Either outcome restarts the countdown that clears pickLog.
                runningCounter = 12;
            }


        }
    }

    //MouseEnter and Leave
    public void MouseEnter1()
    {
        // Hovering Armory rounds the stored cost and base power before showing them. Like every
        // MouseEnter method, it sets upgradeButtonSelect, which decides what the next
        // upgradeSelect buys.
        upgrade1cost = System.Math.Round(upgrade1cost);
        basePower = System.Math.Round(basePower);
        textChangable1.text = "Armory";
        textChangable2.text = "Makes the blacksmith slightly better, increasing the power of the pickaxe he produces";
        textChangable5.text = "Base Power: " + string.Format("{0:n0}", basePower) + " > " + string.Format("{0:n0}",System.Math.Round(basePower*1.1 + 6));
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade1cost);
        textChangable3.text = string.Empty;
        upgradeButtonSelect = 1;
        //Help
        if(firstPlay==2)
        {
            // Tutorial step 2 to 3: hovering the first upgrade moves the highlight from arrow 3 to
            // arrow 4.
            helpArrow3.overrideSprite = Blank;
            helpArrow4.overrideSprite = sprHelpArrow;
            helpArrow1.enabled = false;
            helpArrow2.enabled = false;
            helpArrow3.enabled = false;
            helpArrow4.enabled = true;
            firstPlay = 3;

        }
    }
    public void MouseEnter2()
    {
        textChangable1.text = "Blacksmith";
        textChangable2.text = "Upgrade average quality of Pickaxe";
        // Quality is shown as a percentage, so a qualityBonus of 1.02 reads 102% > 103%.
        textChangable3.text = "Average Quality: " + (qualityBonus * 100) + "% > " + ((qualityBonus + 0.01f) * 100) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade2cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 2;
    }

    public void MouseEnter3()
    {
        textChangable1.text = "Magic Mastery";
        textChangable2.text = "Upgrade base and max enchantment on gear";
        textChangable3.text = "Enchantment Bonus: " + bonusEnchant + " > " + (bonusEnchant + 1);
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade3cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 3;
    }

    public void MouseEnter4()
    {
        textChangable1.text = "Strength";
        textChangable2.text = "Upgrades the strength of your Tap ";
        // Preview of one more Strength level: a tapStrength of 1.08 reads 108% > 116%.
        textChangable3.text = "Tap Strength: " + (tapStrength * 100) + "% > " + ((tapStrength + 0.08f) * 100) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade4cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 4;
    }


    public void MouseEnter5()
    {
        textChangable1.text = "Critical Strike";
        textChangable2.text = "Increases your Crit Chance, dealing 3x damage";
        textChangable3.text = "Crit Chance: " + critChance + "% > " + (critChance + 1) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade5cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 5;
    }

    public void MouseEnter6()
    {
        textChangable1.text = "Crit Damage";
        textChangable2.text = "Increases your critical strike damage";
        // Preview of one more Crit Damage level: 2 reads 200% > 250%.
        textChangable3.text = "Crit Damage: " + (critDamage * 100) + "% > " + ((critDamage + 0.5f) * 100) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade6cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 6;
    }

    public void MouseEnter7()
    {
        textChangable1.text = "Gem Mines";
        textChangable2.text = "Earn gems every 5 seconds";
        textChangable3.text = "Gem per 5s: " + gemRegen + " > " + (gemRegen + 1);
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade7cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 7;
    }

    public void MouseEnter8()
    {
        textChangable1.text = "Gem Efficiency";
        textChangable2.text = "Use less gems to create a pickaxe";
        // Preview of one more Gem Efficiency level, which lowers the craft cost by one gem.
        textChangable3.text = "Upgrade Cost: " + gemCost + " > " + (gemCost - 1);
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade8cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 8;
    }

    public void MouseEnter9()
    {
        textChangable1.text = "Gem Jackpot";
        textChangable2.text = "Small chance to get 100 gems every block";
        textChangable3.text = "Jackpot Chance: " + gemJackpot + "% > " + (gemJackpot + 0.1f) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade9cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 9;
    }

    public void MouseEnter10()
    {
        textChangable1.text = "Gold Jackpot";
        textChangable2.text = "Small chance to get 25x gold from block";
        textChangable3.text = "Jackpot Chance: " + goldJackpot + "% > " + (goldJackpot + 0.2f) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade10cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 10;
    }

    public void MouseEnter11()
    {
        textChangable1.text = "Gold Investments";
        textChangable2.text = "Every 5 sec, earn a % of your current gold";
        textChangable3.text = "Gold per 5s: " + goldRegen + "% > " + (goldRegen + 0.01f) + "%";
        textChangable4.text = "$: " + string.Format("{0:n0}",upgrade11cost);
        textChangable5.text = string.Empty;
        upgradeButtonSelect = 11;
    }

    /// <summary>
    /// Clears the detail panel but leaves upgradeButtonSelect set, so a later upgradeSelect still
    /// buys the upgrade last hovered.
    /// </summary>
    public void MouseLeave()
    {
        textChangable1.text = string.Empty;
        textChangable2.text = string.Empty;
        textChangable3.text = string.Empty;
        textChangable4.text = string.Empty;
        textChangable5.text = string.Empty;

    }

    //ender Shop
    public void EnderUpgrade1()
    {
        // The EnderUpgrade methods only fill the ender detail texts and set upgradeBtnEnderSelect.
        // Nothing is spent until upgradeSelectEnder runs.
        enderText1.text = "Advanced Mining I";
        enderText2.text = "25% additional mining damage";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 1;

    }
    public void EnderUpgrade2() 
    {
        enderText1.text = "Advanced Mining II";
        enderText2.text = "30% additional mining damage";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 2;
    }

    public void EnderUpgrade3() 
    {
        enderText1.text = "Advanced Mining III";
        enderText2.text = "35% additional mining damage";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 3;
    }

    public void EnderUpgrade4() 
    { 
        enderText1.text = "Advanced Mining IV";
        enderText2.text = "40% additional mining damage";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 4;
    }

    public void EnderUpgrade5() 
    {
        enderText1.text = "Advanced Mining V";
        enderText2.text = "50% additional mining damage";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 5;
    }

    public void EnderUpgrade6() 
    {
        enderText1.text = "Swedish Banking I";
        enderText2.text = "25% additional gold gain";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 6;
    }

    public void EnderUpgrade7()
    { 
        enderText1.text = "Swedish Banking II";
        enderText2.text = "30% additional gold gain";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 7;
    }

    public void EnderUpgrade8() 
    {
        enderText1.text = "Swedish Banking III";
        enderText2.text = "35% additional gold gain";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 8;
    }

    public void EnderUpgrade9()
    { 
        enderText1.text = "Swedish Banking IV";
        enderText2.text = "40% additional gold gain";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 9;
    }

    public void EnderUpgrade10() 
    {
        enderText1.text = "Swedish Banking V";
        enderText2.text = "50% additional gold gain";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 10;
    }

    public void EnderUpgrade11() 
    {
        // The title carries the current Master Miner count, and upgradeSelectEnder refreshes it
        // after each level.
        enderText1.text = "Master Miner " + enderMasterMiner;
        enderText2.text = "50% additional mining damage and gold gained";
        enderText3.text = "Cost: 1 Rebirth Token";
        upgradeBtnEnderSelect = 11;
    }

    /// <summary>
    /// Buys the selected ender upgrade for one token. Tiers 1 to 5 add to enderBonusMining and
    /// tiers 6 to 10 to enderBonusGold. Each records its tier in enderTree1 or enderTree2, disables
    /// its own button and enables the next tier's. The selection and texts are then cleared, so a
    /// second press buys nothing. With no tokens nothing changes.
    /// </summary>
    public void upgradeSelectEnder()
    {
        if (upgradeBtnEnderSelect==1)
        {
            // Only the token count is checked here. Tier order is enforced by which shop buttons
            // are interactable, set here and in OpenPressEnder.
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusMining += 0.25;
                enderTree1 = 1;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 2)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusMining += 0.3;
                enderTree1 = 2;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 3)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusMining += 0.35;
                enderTree1 = 3;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;


            }

        }
        else if (upgradeBtnEnderSelect == 4)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusMining += 0.4;
                enderTree1 = 4;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 5)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusMining += 0.5;
                enderTree1 = 5;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton5.interactable = false;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;
                // Finishing the mining tree unlocks Master Miner only if the gold tree is already
                // complete. The gold tree's last tier has the same check, so whichever tree
                // finishes second unlocks it.
                if ((enderTree1 == 5)&&(enderTree2 == 5))
                {
                    enderShopButton11.interactable = true;
                }

            }

        }
        else if (upgradeBtnEnderSelect == 6)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.25;
                enderTree2 = 1;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 7)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.3;
                enderTree2 = 2;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 8)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.35;
                enderTree2 = 3;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 9)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.4;
                enderTree2 = 4;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = true;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;

            }

        }
        else if (upgradeBtnEnderSelect == 10)
        {
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.5;
                enderTree2 = 5;
                enderShopButton10.interactable = false;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                upgradeBtnEnderSelect = 0;
                enderText1.text = string.Empty;
                enderText2.text = string.Empty;
                enderText3.text = string.Empty;
                if ((enderTree1 == 5) && (enderTree2 == 5))
                {
                    enderShopButton11.interactable = true;
                }

            }

        }
        else if (upgradeBtnEnderSelect == 11)
        {
            // Master Miner leaves upgradeBtnEnderSelect at 11, and its button stays interactable.
            // Each press spends another token and adds 0.5 to both bonuses, so two levels after
            // completing both trees make enderBonusMining 1.8 + 1.0 = 2.8.
            if (rbTokens > 0)
            {
                rbTokens = rbTokens - 1;
                enderBonusGold += 0.5;
                enderBonusMining += 0.5;
                enderMasterMiner += 1;
                enderTokens.text = "Rebirth Tokens: " + rbTokens;
                enderText1.text = "Master Miner " + enderMasterMiner;
            }
        }

    }

    /// <summary>
    /// Buys the upgrade last chosen by a MouseEnter method, if gold allows. It subtracts the
    /// current price, applies the effect, raises the price and refreshes the panel with the new
    /// values. upgradeButtonSelect stays set, so repeated presses keep buying the same upgrade.
    /// </summary>
    public void upgradeSelect()
    {
        if (upgradeButtonSelect == 1)
        {
            // Passes when gold is more than cost − 1; with whole-number gold and cost this is the
            // same as gold ≥ cost. Every case below uses the same test.
            if (upgrade1cost < gold + 1)
            {
                gold = gold - upgrade1cost;
                // The Armory price grows by 13% plus 50, rounded, so 100 becomes 163 and then 234.
                // Base power grows by 9% plus 6, so 100 becomes 115.
                upgrade1cost = System.Math.Round((upgrade1cost * 1.13) + 50);
                basePower = System.Math.Round((basePower * 1.09) + 6);
                textChangable1.text = "Armory";
                textChangable2.text = "Makes the blacksmith slightly better, increasing the power of the pickaxe he produces";

                textChangable5.text = "Base Power: " + string.Format("{0:n0}", basePower) + " > " + string.Format("{0:n0}", System.Math.Round((basePower * 1.1) + 6));
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade1cost);
                textChangable3.text = string.Empty;
                //help
                if(firstPlay ==3)
                {
                    // Buying the first upgrade during tutorial step 3 hides every help arrow.
                    // firstPlay itself stays at 3.
                    helpArrow4.overrideSprite = Blank;

                    helpArrow1.enabled = false;
                    helpArrow2.enabled = false;
                    helpArrow3.enabled = false;
                    helpArrow4.enabled = false;
                }
            }
        }
        else if (upgradeButtonSelect == 2)
        {
            if (upgrade2cost < gold + 1)
            {
                gold = gold - upgrade2cost;
                qualityBonus = qualityBonus + 0.01f;
                // The Blacksmith price triples and adds 400: 100, then 700, then 2500.
                upgrade2cost = System.Math.Round((upgrade2cost * 3) + 400);
                textChangable1.text = "Blacksmith";
                textChangable2.text = "Upgrade average quality of Pickaxe";
                textChangable3.text = "Average Quality: " + (qualityBonus * 100) + "% > " + ((qualityBonus + 0.01f) * 100) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade2cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 3)
        {
            if (upgrade3cost < gold + 1)
            {
                gold = gold - upgrade3cost;
                bonusEnchant = bonusEnchant + 1;
                // The Magic Mastery price is multiplied by 7 and 8000 is added, so 1000 becomes
                // 15000.
                upgrade3cost = System.Math.Round((upgrade3cost * 7) + 8000);
                textChangable1.text = "Magic Mastery";
                textChangable2.text = "Upgrade base and max enchantment on gear";
                textChangable3.text = "Enchantment Bonus: " + bonusEnchant + " > " + (bonusEnchant + 1);
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade3cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 4)
        {
            if (upgrade4cost < gold + 1)
            {
                gold = gold - upgrade4cost;
                tapStrength = tapStrength + 0.08f;
                // From here on the prices are not rounded. Strength follows (cost + 100) × 3, so
                // 100 becomes 600 and then 2100.
                upgrade4cost = (upgrade4cost + 100) * 3;
                textChangable1.text = "Strength";
                textChangable2.text = "Upgrades the strength of your Tap ";
                textChangable3.text = "Tap Strength: " + (tapStrength * 100) + " > " + ((tapStrength + 0.08f) * 100) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade4cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 5)
        {
            if (upgrade5cost < gold + 1)
            {
                gold = gold - upgrade5cost;
                // Crit chance price follows (cost + 100) × 7, so 100 becomes 1400.
                upgrade5cost = (upgrade5cost + 100) * 7;
                critChance = critChance + 1;
                textChangable1.text = "Critical Strike";
                textChangable2.text = "Increases your Crit Chance, dealing 3x damage";
                textChangable3.text = "Crit Chance: " + critChance + "% > " + (critChance + 1) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade5cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 6)
        {
            if (upgrade6cost < gold + 1)
            {
                gold = gold - upgrade6cost;
                // Crit damage price follows (cost + 6000) × 20, so 1000 becomes 140000.
                upgrade6cost = (upgrade6cost + 6000) * 20;
                critDamage = critDamage + 0.5f;
                textChangable1.text = "Crit Damage";
                textChangable2.text = "Increases your critical strike damage";
                textChangable3.text = "Crit Damage: " + (critDamage * 100) + "% > " + ((critDamage + 0.5f) * 100) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade6cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 7)
        {
            if (upgrade7cost < gold + 1)
            {
                gold = gold - upgrade7cost;
                // Gem Mines price follows (cost + 300) × 8, so 100 becomes 3200.
                upgrade7cost = (upgrade7cost + 300) * 8;
                gemRegen = gemRegen + 1;
                textChangable1.text = "Gem Mines";
                textChangable2.text = "Earn gems every 5 seconds";
                textChangable3.text = "Gem per 5s: " + gemRegen + " > " + (gemRegen + 1);
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade7cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 8)
        {
            if (upgrade8cost < gold + 1)
            {
                gold = gold - upgrade8cost;
                // Gem Efficiency price follows (cost + 100) × 4, so 100 becomes 800, and each
                // purchase lowers gemCost by one.
                upgrade8cost = (upgrade8cost + 100) * 4;
                gemCost = gemCost - 1;
                textChangable1.text = "Gem Efficiency";
                textChangable2.text = "Use less gems to create a pickaxe";
                textChangable3.text = "Upgrade Cost: " + gemCost + " > " + (gemCost - 1);
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade8cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 9)
        {
            if (upgrade9cost < gold + 1)
            {
                gold = gold - upgrade9cost;
                // Gem Jackpot price follows (cost + 200) × 9, so 100 becomes 2700, and each level
                // adds 0.1 percentage points.
                upgrade9cost = (upgrade9cost + 200) * 9;
                gemJackpot = gemJackpot + 0.1f;
                textChangable1.text = "Gem Jackpot";
                textChangable2.text = "Small chance to get 100 gems every block";
                textChangable3.text = "Jackpot Chance: " + gemJackpot + "% > " + (gemJackpot + 0.1f) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade9cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 10)
        {
            if (upgrade10cost < gold + 1)
            {
                gold = gold - upgrade10cost;
                // Gold Jackpot price follows (cost + 2000) × 9, so 1000 becomes 27000, and each
                // level adds 0.2 percentage points.
                upgrade10cost = (upgrade10cost + 2000) * 9;
                goldJackpot = goldJackpot + 0.2f;
                textChangable1.text = "Gold Jackpot";
                textChangable2.text = "Small chance to get 25x gold from block";
                textChangable3.text = "Jackpot Chance: " + goldJackpot + "% > " + (goldJackpot + 0.2f) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade10cost);
                textChangable5.text = string.Empty;
            }
        }
        else if (upgradeButtonSelect == 11)
        {
            if (upgrade11cost < gold + 1)
            {
                gold = gold - upgrade11cost;
                upgrade11cost = (upgrade11cost + 200) * 9;
                // Each Gold Investments level adds 0.01 percentage points, so a goldRegen of 0.05
                // returns 0.05% of gold on every Wait tick.
                goldRegen = goldRegen + 0.01f;
                textChangable1.text = "Gold Investments";
                textChangable2.text = "Every 5 sec, earn a % of your current gold";
                textChangable3.text = "Gold per 5s: " + goldRegen + "% > " + (goldRegen + 0.01f) + "%";
                textChangable4.text = "$: " + string.Format("{0:n0}", upgrade11cost);
                textChangable5.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Advances blockLevel by one without changing the sprite or stats. The one exception: reaching
    /// exactly 1 sets block 200, def 1 and goldpermine 10 directly.
    /// </summary>
    public void LevelForwards()
    {
        blockLevel++;
        if(blockLevel==1)
        {
            block = 200;
            def = 1;
            goldpermine = 10;
        }
    }

    /// <summary>
    /// Adds one trillion gold at once.
    /// </summary>
    public void OPMAN()
    {
        gold = gold + 1000000000000;
    }

    //Rebirth Menu
    public void RebirthMenuNo()
    {
        // Closes the rebirth prompt and keeps the player on the last level. The forward button
        // stays enabled, so ForwardsButton's level-38 branch can open the prompt again.
        cnvRebirth.enabled = false;
        tabRebirth = true;
        blockLevel = 38;
        btnForwards.image.overrideSprite = sprBackForwardsBtn;
        btnForwards.enabled = true;
    }
    /// <summary>
    /// Performs rebirth. It clears saveFix and writes SaveFixInt 0 so the next Start skips the full
    /// restore. LoadScene finishes on a later frame, so the following lines still run on this
    /// object: static gold becomes 500, a token is added, and the rebirth keys are written at once
    /// instead of waiting for the next autoSave.
    /// </summary>
    public void RebirthMenuYes()
    {
        saveFix = false;
        PlayerPrefs.SetInt("SaveFixInt", 0);
        SceneManager.LoadScene("MainScene");
        gold = 500;
        rbTokens += 1;
        PlayerPrefs.SetInt("RBTokens", rbTokens);
        PlayerPrefs.SetInt("EnderTree1", enderTree1);
        PlayerPrefs.SetInt("EnderTree2", enderTree2);
        PlayerPrefs.SetInt("EnderMasterMiner", enderMasterMiner);
        PlayerPrefs.SetString("EnderBonusGold", enderBonusGold.ToString());
        PlayerPrefs.SetString("EnderBonusMining", enderBonusMining.ToString());

        print("test");
    }
    public void deleteTest()
    {
        // Erases every PlayerPrefs key, rebirth progress included. After this, the GetInt calls in
        // Start return 0.
        PlayerPrefs.DeleteAll();
    }

    //All open and close commands for Upgrades and shops
    public void OpenPressEnder()
    {
        // Toggles the ender shop. Opening it closes the upgrade and gem panels, clears the detail
        // texts and rebuilds the shop buttons from tree progress; a second press closes it.
        if (tabEnder == true)
        {
            cnvEnder.enabled = true;
            tabEnder = false;
            enderTokens.text = "Rebirth Tokens: " + rbTokens;
            upgradeMenu.enabled = false;
            textChangable1.text = string.Empty;
            textChangable2.text = string.Empty;
            textChangable3.text = string.Empty;
            textChangable4.text = string.Empty;
            textChangable5.text = string.Empty;
            tabC1 = true;
            tabGem = true;
            cnvGem.enabled = false;
            // Button 11 is disabled first and enabled again below only when both trees are at 5.
            enderShopButton11.interactable = false;

            // In each tree, only the button for the next tier is interactable. For example,
            // enderTree1 = 2 enables button 3 alone, and 5 leaves all five disabled. Values
            // outside 0 to 5 leave the buttons as they were.
            if (enderTree1 == 0)
            {
                enderShopButton1.interactable = true;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = false;

            }
            else if (enderTree1 == 1)
            {
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = true;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = false;
            }
            else if (enderTree1 == 2)
            {
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = true;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = false;
            }
            else if (enderTree1 == 3)
            {
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = true;
                enderShopButton5.interactable = false;
            }
            else if (enderTree1 == 4)
            {
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = true;
            }
            else if (enderTree1 == 5)
            {
                enderShopButton1.interactable = false;
                enderShopButton2.interactable = false;
                enderShopButton3.interactable = false;
                enderShopButton4.interactable = false;
                enderShopButton5.interactable = false;

            }
            if (enderTree2 == 0)
            {
                enderShopButton6.interactable = true;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = false;
            }
            else if (enderTree2 == 1)
            {
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = true;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = false;
            }
            else if (enderTree2 == 2)
            {
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = true;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = false;
            }
            else if (enderTree2 == 3)
            {
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = true;
                enderShopButton10.interactable = false;
            }
            else if (enderTree2 == 4)
            {
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = true;

            }
            else if (enderTree2 == 5)
            {
                enderShopButton6.interactable = false;
                enderShopButton7.interactable = false;
                enderShopButton8.interactable = false;
                enderShopButton9.interactable = false;
                enderShopButton10.interactable = false;
            }
            if ((enderTree2 == 5)&&(enderTree1 == 5))
            {
                enderShopButton11.interactable = true;
            }
            
        }
        else
        {
            cnvEnder.enabled = false;
            tabEnder = true;
            
        }
        


    }


    /// <summary>
    /// Toggles the gem panel. Opening it closes the upgrade menu and ender shop, clears the detail
    /// texts and the ad message, and resets their tab flags.
    /// </summary>
    public void OpenPressGems()
    {
        if (tabGem == true)
        {
            cnvGem.enabled = true;
            tabGem = false;
            upgradeMenu.enabled = false;
            textChangable1.text = string.Empty;
            textChangable2.text = string.Empty;
            textChangable3.text = string.Empty;
            textChangable4.text = string.Empty;
            textChangable5.text = string.Empty;
            tabC1 = true;
            adText.text = string.Empty;
            cnvEnder.enabled = false;
            tabEnder = true;
        }
        else
        {
            tabGem = true;
            cnvGem.enabled = false;
        }
    }

    /// <summary>
    /// Toggles the upgrade menu. Opening it closes the gem and ender panels; closing it clears the
    /// detail texts. The tutorial step below runs on every call while firstPlay is 1, whether the
    /// menu opened or closed.
    /// </summary>
    public void OpenPress()
    {
        
        if (tabC1==true)
        {
            tabGem = true;
            cnvGem.enabled = false;
            upgradeMenu.enabled = true;
            tabC1 = false;
            cnvEnder.enabled = false;
            tabEnder = true;
        }
        else
        {
            upgradeMenu.enabled = false;
            textChangable1.text = string.Empty;
            textChangable2.text = string.Empty;
            textChangable3.text = string.Empty;
            textChangable4.text = string.Empty;
            textChangable5.text = string.Empty;
            tabC1 = true;
        }
        //Help
        if (firstPlay==1)
        {
            helpArrow2.overrideSprite = Blank;
            helpArrow3.overrideSprite = sprHelpArrow;
            firstPlay = 2;
            // The 50 gold is granted only once, because firstPlay moves to 2 in the same step.
            gold += 50;

            helpArrow1.enabled = false;
            helpArrow2.enabled = false;
            helpArrow3.enabled = true;
            helpArrow4.enabled = false;
        }

    }

    /// <summary>
    /// Closes the gem, upgrade and ender panels, returning to the mining view. The rebirth canvas
    /// is left as it is.
    /// </summary>
    public void OpenPressMine()
    {
        cnvGem.enabled = false;
        tabGem = true;
        upgradeMenu.enabled = false;
        textChangable1.text = string.Empty;
        textChangable2.text = string.Empty;
        textChangable3.text = string.Empty;
        textChangable4.text = string.Empty;
        textChangable5.text = string.Empty;
        tabC1 = true;
        cnvEnder.enabled = false;
        tabEnder = true;
    }

    /// <summary>
    /// Hides the menu and clears its texts but leaves tabC1 false. The next OpenPress therefore
    /// takes its closing branch before the menu can be reopened.
    /// </summary>
    public void ClosePress()
    {
        upgradeMenu.enabled = false;
        textChangable1.text = string.Empty;
        textChangable2.text = string.Empty;
        textChangable3.text = string.Empty;
        textChangable4.text = string.Empty;
        textChangable5.text = string.Empty;
    }

    /// <summary>
    /// Shows the bottom banner again through the admob singleton.
    /// </summary>
    public void ShowBanner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 5, "defaultBanner");
    }

    //Start and Update Method
    void Start()
    {
        // Starts the admob plugin with the banner and interstitial unit IDs, shows the banner and
        // preloads an interstitial for ShowAd and adMan.
        admob.Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 5, "defaultBanner");
        admob.Admob.Instance().loadInterstitial(); 

        // SaveFixInt reads 0 when it is missing. The static saveFix may already be true from
        // earlier in this session, so either source triggers a full restore.
        SaveFixInt1 = PlayerPrefs.GetInt("SaveFixInt");
        if (SaveFixInt1 == 1)
        {
            saveFix = true;
        }
        if (saveFix == true)
        {
            firstPlay = PlayerPrefs.GetInt("FirstPlay");
            blockComp = PlayerPrefs.GetInt("BlockComp");
            // A nonzero frontier means there is a level to return to, so the forward button is
            // shown. The frontier checks after the block chain may hide it again.
            if (blockComp > 0)
            {
                btnForwards.image.overrideSprite = sprBackForwardsBtn;
                btnForwards.enabled = true;
            }
            helpArrow1.enabled = false;
            blockLevel = PlayerPrefs.GetInt("BlockLevel");
            rbTokens = PlayerPrefs.GetInt("RBTokens");

            enderTree1 = PlayerPrefs.GetInt("EnderTree1");
            enderTree2 = PlayerPrefs.GetInt("EnderTree2");
            enderMasterMiner = PlayerPrefs.GetInt("EnderMasterMiner");
            strEnderBonusGold = PlayerPrefs.GetString("EnderBonusGold");
            enderBonusGold = System.Convert.ToDouble(strEnderBonusGold);

            strEnderBonusMining = PlayerPrefs.GetString("EnderBonusMining");
            enderBonusMining = System.Convert.ToDouble(strEnderBonusMining);

            strFinalPower = PlayerPrefs.GetString("FinalPower");
            finalPower = System.Convert.ToDouble(strFinalPower);

            strGold = PlayerPrefs.GetString("Gold");
            gold = System.Convert.ToDouble(strGold);


            gemCount = PlayerPrefs.GetInt("GemCount");


            // The pick labels use their current scene text as the default, so a missing key leaves
            // the label unchanged.
            pickName.text = PlayerPrefs.GetString("PickName",pickName.text);
            pickPower.text = PlayerPrefs.GetString("PickPower", pickPower.text);
            pickQuality.text = PlayerPrefs.GetString("PickQuality",pickQuality.text);
            strBasePower = PlayerPrefs.GetString("BasePower");
            basePower = System.Convert.ToDouble(strBasePower);

            gemJackpot = PlayerPrefs.GetFloat("GemJackpot");
            goldJackpot = PlayerPrefs.GetFloat("GoldJackpot");
            critDamage = PlayerPrefs.GetFloat("CritDamage");
            goldRegen = PlayerPrefs.GetFloat("GoldRegen");
            qualityBonus = PlayerPrefs.GetFloat("QualityBonus");
            tapStrength = PlayerPrefs.GetFloat("TapStrength");
            gemRegen = PlayerPrefs.GetInt("GemRegen");
            gemCost = PlayerPrefs.GetInt("GemCost");
            critChance = PlayerPrefs.GetInt("CritChance");
            bonusEnchant = PlayerPrefs.GetInt("BonusEnchant");

            strUpgrade1cost = PlayerPrefs.GetString("Upg1Cost");
            strUpgrade2cost = PlayerPrefs.GetString("Upg2Cost");
            strUpgrade3cost = PlayerPrefs.GetString("Upg3Cost");
            strUpgrade4cost = PlayerPrefs.GetString("Upg4Cost");
            strUpgrade5cost = PlayerPrefs.GetString("Upg5Cost");
            strUpgrade6cost = PlayerPrefs.GetString("Upg6Cost");
            strUpgrade7cost = PlayerPrefs.GetString("Upg7Cost");
            strUpgrade8cost = PlayerPrefs.GetString("Upg8Cost");
            strUpgrade9cost = PlayerPrefs.GetString("Upg9Cost");
            strUpgrade10cost = PlayerPrefs.GetString("Upg10Cost");
            strUpgrade11cost = PlayerPrefs.GetString("Upg11Cost");
            upgrade1cost = System.Convert.ToDouble(strUpgrade1cost);
            upgrade2cost = System.Convert.ToDouble(strUpgrade2cost);
            upgrade3cost = System.Convert.ToDouble(strUpgrade3cost);
            upgrade4cost = System.Convert.ToDouble(strUpgrade4cost);
            upgrade5cost = System.Convert.ToDouble(strUpgrade5cost);
            upgrade6cost = System.Convert.ToDouble(strUpgrade6cost);
            upgrade7cost = System.Convert.ToDouble(strUpgrade7cost);
            upgrade8cost = System.Convert.ToDouble(strUpgrade8cost);
            upgrade9cost = System.Convert.ToDouble(strUpgrade9cost);
            upgrade10cost = System.Convert.ToDouble(strUpgrade10cost);
            upgrade11cost = System.Convert.ToDouble(strUpgrade11cost);

            
            // Same tier table as CraftPickaxe, restoring the pick image and type from the loaded
            // finalPower.
            if (finalPower < 2000)
            {
                pick1.enabled = true;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Wooden Pickaxe ";
            }
            else if (finalPower < 10000)
            {
                pick1.enabled = false;
                pick2.enabled = true;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Stone Pickaxe ";
            }
            else if (finalPower < 50000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = true;
                pick4.enabled = false;
                pick5.enabled = false;
                pickTypeText = " Iron Pickaxe ";
            }
            else if (finalPower < 300000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = true;
                pick5.enabled = false;
                pickTypeText = " Gold Pickaxe ";
            }
            else if (finalPower >= 300000)
            {
                pick1.enabled = false;
                pick2.enabled = false;
                pick3.enabled = false;
                pick4.enabled = false;
                pick5.enabled = true;
                pickTypeText = " Diamond Pickaxe ";
            }
            // The saved level goes through the same step ForwardsButton takes. A saved level L
            // loads block L+1 and sets blockLevel to L+1, while 38 reloads Unholy Dragon Egg and
            // stays at 38. A saved 0 matches no branch and keeps the field values.
            if (blockLevel == 1)
            {
                MainDog.image.overrideSprite = Gravel;
                blockMaxHP = gravelHP;
                goldpermine = gravelGPL;
                def = gravelDEF;
                blockLevel = 2;
                blockName.text = "Gravel";
            }
            else if (blockLevel == 2)
            {
                MainDog.image.overrideSprite = Sand;
                blockMaxHP = sandHP;
                goldpermine = sandGPL;
                def = sandDEF;
                blockLevel = 3;
                blockName.text = "Sand";
            }
            else if (blockLevel == 3)
            {
                MainDog.image.overrideSprite = Stone;
                blockMaxHP = stoneHP;
                goldpermine = stoneGPL;
                def = stoneDEF;
                blockLevel = 4;
                blockName.text = "Stone";
            }
            else if (blockLevel == 4)
            {
                MainDog.image.overrideSprite = MossStone;
                blockMaxHP = mossStoneHP;
                goldpermine = mossStoneGPL;
                def = mossStoneDEF;
                blockLevel = 5;
                blockName.text = "Moss Stone";
            }
            else if (blockLevel == 5)
            {
                MainDog.image.overrideSprite = CoalOre;
                blockMaxHP = coalOreHP;
                goldpermine = coalOreGPL;
                def = coalOreDEF;
                blockLevel = 6;
                blockName.text = "Coal Ore";
            }
            else if (blockLevel == 6)
            {
                MainDog.image.overrideSprite = RedStoneOre;
                blockMaxHP = redStoneOreHP;
                goldpermine = redStoneOreGPL;
                def = redStoneOreDEF;
                blockLevel = 7;
                blockName.text = "Redstone Ore";
            }
            else if (blockLevel == 7)
            {
                MainDog.image.overrideSprite = IronOre;
                blockMaxHP = ironOreHP;
                goldpermine = ironOreGPL;
                def = ironOreDEF;
                blockLevel = 8;
                blockName.text = "Iron Ore";
            }
            else if (blockLevel == 8)
            {
                MainDog.image.overrideSprite = EmeraldOre;
                blockMaxHP = emeraldOreHP;
                goldpermine = emeraldOreGPL;
                def = emeraldOreDEF;
                blockLevel = 9;
                blockName.text = "Emerald Ore";
            }
            else if (blockLevel == 9)
            {
                MainDog.image.overrideSprite = LapizLuziliOre;
                blockMaxHP = lapizLuziliOreHP;
                goldpermine = lapizLuziliOreGPL;
                def = lapizLuziliOreDEF;
                blockLevel = 10;
                blockName.text = "Lapiz Luzili";
            }
            else if (blockLevel == 10)
            {
                MainDog.image.overrideSprite = GoldOre;
                blockMaxHP = goldOreHP;
                goldpermine = goldOreGPL;
                def = goldOreDEF;
                blockLevel = 11;
                blockName.text = "Gold Ore";
            }
            else if (blockLevel == 11)
            {
                MainDog.image.overrideSprite = DiamondOre;
                blockMaxHP = diamondOreHP;
                goldpermine = diamondOreGPL;
                def = diamondOreDEF;
                blockLevel = 12;
                blockName.text = "Diamond Ore";
            }
            else if (blockLevel == 12)
            {
                MainDog.image.overrideSprite = Obsidian;
                blockMaxHP = obsidianHP;
                goldpermine = obsidianGPL;
                def = obsidianDEF;
                blockLevel = 13;
                blockName.text = "Obsidian";
            }
            else if (blockLevel == 13)
            {
                MainDog.image.overrideSprite = Nettherrack;
                blockMaxHP = nettherrackHP;
                goldpermine = nettherrackGPL;
                def = nettherrackDEF;
                blockLevel = 14;
                blockName.text = "Netherrack";
            }
            else if (blockLevel == 14)
            {
                MainDog.image.overrideSprite = NetherBrick;
                blockMaxHP = netherBrickHP;
                goldpermine = netherBrickGPL;
                def = netherBrickDEF;
                blockLevel = 15;
                blockName.text = "Netherbrick";
            }
            else if (blockLevel == 15)
            {
                MainDog.image.overrideSprite = Glowstone;
                blockMaxHP = glowstoneHP;
                goldpermine = glowstoneGPL;
                def = glowstoneDEF;
                blockLevel = 16;
                blockName.text = "Glowstone";
            }
            else if (blockLevel == 16)
            {
                MainDog.image.overrideSprite = SoulSand;
                blockMaxHP = soulSandHP;
                goldpermine = soulSandGPL;
                def = soulSandDEF;
                blockLevel = 17;
                blockName.text = "Soul Sand";
            }
            else if (blockLevel == 17)
            {
                MainDog.image.overrideSprite = EndStone;
                blockMaxHP = endStoneHP;
                goldpermine = endStoneGPL;
                def = endStoneDEF;
                blockLevel = 18;
                blockName.text = "End Stone";
            }
            else if (blockLevel == 18)
            {
                MainDog.image.overrideSprite = DragonEgg;
                blockMaxHP = dragonEggHP;
                goldpermine = dragonEggGPL;
                def = dragonEggDEF;
                blockLevel = 19;
                blockName.text = "Dragon Egg";
            }
            else if (blockLevel == 19)
            {
                MainDog.image.overrideSprite = hDirt;
                blockMaxHP = hDirtHP;
                goldpermine = hDirtGPL;
                def = hDirtDEF;
                blockName.text = "Unholy Dirt";
                blockLevel = 20;
            }
            else if (blockLevel == 20)
            {
                MainDog.image.overrideSprite = hGravel;
                blockMaxHP = hGravelHP;
                goldpermine = hGravelGPL;
                def = hGravelDEF;
                blockLevel = 21;
                blockName.text = "Unholy Gravel";
            }
            else if (blockLevel == 21)
            {
                MainDog.image.overrideSprite = hSand;
                blockMaxHP = hSandHP;
                goldpermine = hSandGPL;
                def = hSandDEF;
                blockLevel = 22;
                blockName.text = "Unholy Sand";
            }
            else if (blockLevel == 22)
            {
                MainDog.image.overrideSprite = hStone;
                blockMaxHP = hStoneHP;
                goldpermine = hStoneGPL;
                def = hStoneDEF;
                blockLevel = 23;
                blockName.text = "Unholy Stone";
            }
            else if (blockLevel == 23)
            {
                MainDog.image.overrideSprite = hMossStone;
                blockMaxHP = hMossStoneHP;
                goldpermine = hMossStoneGPL;
                def = hMossStoneDEF;
                blockLevel = 24;
                blockName.text = "Unholy Moss Stone";
            }
            else if (blockLevel == 24)
            {
                MainDog.image.overrideSprite = hCoalOre;
                blockMaxHP = hCoalOreHP;
                goldpermine = hCoalOreGPL;
                def = hCoalOreDEF;
                blockLevel = 25;
                blockName.text = "Unholy Coal Ore";
            }
            else if (blockLevel == 25)
            {
                MainDog.image.overrideSprite = hRedStoneOre;
                blockMaxHP = hRedStoneOreHP;
                goldpermine = hRedStoneOreGPL;
                def = hRedStoneOreDEF;
                blockLevel = 26;
                blockName.text = "Unholy Redstone Ore";
            }
            else if (blockLevel == 26)
            {
                MainDog.image.overrideSprite = hIronOre;
                blockMaxHP = hIronOreHP;
                goldpermine = hIronOreGPL;
                def = hIronOreDEF;
                blockLevel = 27;
                blockName.text = "Unholy Iron Ore";
            }
            else if (blockLevel == 27)
            {
                MainDog.image.overrideSprite = hEmeraldOre;
                blockMaxHP = hEmeraldOreHP;
                goldpermine = hEmeraldOreGPL;
                def = hEmeraldOreDEF;
                blockLevel = 28;
                blockName.text = "Unholy Emerald Ore";
            }
            else if (blockLevel == 28)
            {
                MainDog.image.overrideSprite = hLapizLuziliOre;
                blockMaxHP = hLapizLuziliOreHP;
                goldpermine = hLapizLuziliOreGPL;
                def = hLapizLuziliOreDEF;
                blockLevel = 29;
                blockName.text = "Unholy Lapiz Luzili";
            }
            else if (blockLevel == 29)
            {
                MainDog.image.overrideSprite = hGoldOre;
                blockMaxHP = hGoldOreHP;
                goldpermine = hGoldOreGPL;
                def = hGoldOreDEF;
                blockLevel = 30;
                blockName.text = "Unholy Gold Ore";
            }
            else if (blockLevel == 30)
            {
                MainDog.image.overrideSprite = hDiamondOre;
                blockMaxHP = hDiamondOreHP;
                goldpermine = hDiamondOreGPL;
                def = hDiamondOreDEF;
                blockLevel = 31;
                blockName.text = "Unholy Diamond Ore";
            }
            else if (blockLevel == 31)
            {
                MainDog.image.overrideSprite = hObsidian;
                blockMaxHP = hObsidianHP;
                goldpermine = hObsidianGPL;
                def = hObsidianDEF;
                blockLevel = 32;
                blockName.text = "Unholy Obsidian";
            }
            else if (blockLevel == 32)
            {
                MainDog.image.overrideSprite = hNettherrack;
                blockMaxHP = hNettherrackHP;
                goldpermine = hNettherrackGPL;
                def = hNettherrackDEF;
                blockLevel = 33;
                blockName.text = "Unholy Netherrack";
            }
            else if (blockLevel == 33)
            {
                MainDog.image.overrideSprite = hNetherBrick;
                blockMaxHP = hNetherBrickHP;
                goldpermine = hNetherBrickGPL;
                def = hNetherBrickDEF;
                blockLevel = 34;
                blockName.text = "Unholy Nether Brick";
            }
            else if (blockLevel == 34)
            {
                MainDog.image.overrideSprite = hGlowstone;
                blockMaxHP = hGlowstoneHP;
                goldpermine = hGlowstoneGPL;
                def = hGlowstoneDEF;
                blockLevel = 35;
                blockName.text = "Unholy Glowstone";
            }
            else if (blockLevel == 35)
            {
                MainDog.image.overrideSprite = hSoulSand;
                blockMaxHP = hSoulSandHP;
                goldpermine = hSoulSandGPL;
                def = hSoulSandDEF;
                blockLevel = 36;
                blockName.text = "Unholy Soul Sand";
            }
            else if (blockLevel == 36)
            {
                MainDog.image.overrideSprite = hEndStone;
                blockMaxHP = hEndStoneHP;
                goldpermine = hEndStoneGPL;
                def = hEndStoneDEF;
                blockLevel = 37;
                blockName.text = "Unholy End Stone";
            }

            else if (blockLevel == 37)
            {
                MainDog.image.overrideSprite = hDragonEgg;
                blockMaxHP = hDragonEggHP;
                goldpermine = hDragonEggGPL;
                def = hDragonEggDEF;
                blockLevel = 38;
                blockName.text = "Unholy Dragon Egg";
            }
            else if (blockLevel == 38)
            {
                MainDog.image.overrideSprite = hDragonEgg;
                blockMaxHP = hDragonEggHP;
                goldpermine = hDragonEggGPL;
                def = hDragonEggDEF;
                blockLevel = 38;
                blockName.text = "Unholy Dragon Egg";
            }
            // The frontier update and forward-button hiding mirror ForwardsButton, applied to the
            // level just loaded.
            if (blockLevel > blockComp)
            { 
                blockComp = blockLevel;
            }
            if (blockComp == blockLevel)
            {
                btnForwards.image.overrideSprite = Blank;
                btnForwards.enabled = false;
            }
            // At level 38 the forward button stays available even at the frontier, because
            // pressing it there opens the rebirth prompt.
            if (blockLevel == 38)
            {
                btnForwards.image.overrideSprite = sprBackForwardsBtn;
                btnForwards.enabled = true;
            }
            // Any restored level above 0 can step back, so the back button is shown.
            if (blockLevel > 0)
            {
                btnBackwards.image.overrideSprite = sprBackForwardsBtn;
                btnBackwards.enabled = true;
            }

            // The restored block starts at full health, and its labels show the loaded stats.
            block = blockMaxHP;
            health.text = "HP: " + block;
            blockDef.text = "DEF: " + string.Format("{0:n0}", def);
            blockReward.text = "$: " + goldpermine;
        }
        else
        {
            // Fresh start, after a rebirth or on a first run: only the values that outlive rebirth
            // are loaded. The bonus keys default to "0" so a first run parses 0. gold keeps its
            // static value, which is 500 after a rebirth.
            rbTokens = PlayerPrefs.GetInt("RBTokens");
            enderTree1 = PlayerPrefs.GetInt("EnderTree1");
            enderTree2 = PlayerPrefs.GetInt("EnderTree2");
            enderMasterMiner = PlayerPrefs.GetInt("EnderMasterMiner");
            enderBonusGold = System.Convert.ToDouble(PlayerPrefs.GetString("EnderBonusGold", "0"));
            enderBonusMining = System.Convert.ToDouble(PlayerPrefs.GetString("EnderBonusMining", "0"));
        }

        // Set on every start, so autoSave marks the save as resumable five seconds later. The
        // false set by RebirthMenuYes lasts only until this line in the new scene.
        saveFix = true;



        // Starting at 32 puts the first banner refresh 8 seconds in and the first interstitial
        // about 89 seconds in.
        adCounter = 32;
        helpArrow2.enabled = false;
        helpArrow3.enabled = false;
        helpArrow4.enabled = false;
        cnvGem.enabled = false;
        EnderShop.enabled = false;
        cnvRebirth.enabled = false;
        // At tutorial step 4, arrow 1 is blanked as well as hidden.
        if(firstPlay==4)
        {
            helpArrow1.overrideSprite = Blank;
        }
  
        //Forcing block to dirt
        if (blockLevel == 1)
        {
            // Only reached when blockLevel is 1, which the resume chain never leaves since it
            // moves 1 to 2. Both arrow buttons are hidden and the dirt HP and gold are loaded;
            // block and def are not changed here.
            btnBackwards.image.sprite = Blank;
            btnBackwards.enabled = false;
            btnForwards.image.sprite = Blank;
            btnForwards.enabled = false;
            blockMaxHP = dirtHP;
            goldpermine = dirtGPL;
        }
   

        // Refreshes the defence and reward labels from whichever stats the branches above left in
        // place.
        blockDef.text = "DEF: " + string.Format("{0:n0}", def);
        blockReward.text = "$: " + string.Format("{0:n0}",goldpermine);
        //Pick Text
        if (finalPower < 2000)
        {
            // Third copy of the pickaxe tier table. It runs on both start paths, so a fresh start
            // shows the wooden pick when finalPower is below 2000.
            pick1.enabled = true;
            pick2.enabled = false;
            pick3.enabled = false;
            pick4.enabled = false;
            pick5.enabled = false;
            pickTypeText = " Wooden Pickaxe ";
        }
        else if (finalPower < 10000)
        {
            pick1.enabled = false;
            pick2.enabled = true;
            pick3.enabled = false;
            pick4.enabled = false;
            pick5.enabled = false;
            pickTypeText = " Stone Pickaxe ";
        }
        else if (finalPower < 50000)
        {
            pick1.enabled = false;
            pick2.enabled = false;
            pick3.enabled = true;
            pick4.enabled = false;
            pick5.enabled = false;
            pickTypeText = " Iron Pickaxe ";
        }
        else if (finalPower < 300000)
        {
            pick1.enabled = false;
            pick2.enabled = false;
            pick3.enabled = false;
            pick4.enabled = true;
            pick5.enabled = false;
            pickTypeText = " Gold Pickaxe ";
        }
        else
        {
            pick1.enabled = false;
            pick2.enabled = false;
            pick3.enabled = false;
            pick4.enabled = false;
            pick5.enabled = true;
            pickTypeText = " Diamond Pickaxe ";
        }
        //closePress
        upgradeMenu = upgradeMenu.GetComponent<Canvas>();
        // upgradeMenu now refers to the Canvas component on its own GameObject. It is closed and
        // the detail texts are cleared, as in ClosePress.
        upgradeMenu.enabled = false;
        textChangable1.text = string.Empty;
        textChangable2.text = string.Empty;
        textChangable3.text = string.Empty;
        textChangable4.text = string.Empty;
        textChangable5.text = string.Empty;
    }

    /// <summary>
    /// Every frame, starts each coroutine whose guard flag is true, then refreshes the gold, HP,
    /// gem and craft-cost labels. Gold is shown rounded and with thousands separators.
    /// </summary>
    void Update()
    {
        if (adRunning == true)
        {
            StartCoroutine(adMan());
        }

        if (isRunning == true)
        {
            StartCoroutine(Wait());
        }

        if (isRunningCounter == true)
        {
            StartCoroutine(timeCounter());
        }
        if (autoSaveRunning == true)
        {
            StartCoroutine(autoSave());
        }

        // goldStrong runs only while the ad buff is active, one instance at a time.
        if(goldBuff == true)
        {
            StartCoroutine(goldStrong());
        }

        goldDisplay.text = "Gold: " + string.Format("{0:n0}", System.Math.Round(gold));
        health.text = "HP: " + string.Format("{0:n0}",block);
        gem.text = "Gems: " + string.Format("{0:n0}", gemCount);
        gemCostPick.text = "Cost: " + gemCost + " Gems";

    }

    /// <summary>
    /// Counts one second of the ad buff per run. goldBuff is cleared during the wait so Update
    /// cannot start a second copy, then set again. After more than 900 ticks, it zeroes
    /// adWatchReward and leaves goldBuff false, which stops the loop and re-enables the ad button.
    /// </summary>
    public IEnumerator goldStrong()
    {
        goldBuff = false;
        yield return new WaitForSeconds(1.0f);
        goldBuffDuration++;
        goldBuff = true;
        // Using > 900 means the buff ends on tick 901, about fifteen minutes after HandleAdResult.
        if (goldBuffDuration > 900)
        {
            adWatchReward = 0;
            goldBuff = false;
            pickLog.text = "Your Gold Buff duration Reward has Ran Out!";
            adButton.interactable = true;
        }
    }

    /// <summary>
    /// Ticks adCounter once per second, guarded by adRunning like the other timers.
    /// </summary>
    public IEnumerator adMan()
    {
        adRunning = false;
        yield return new WaitForSeconds(1f);
        adRunning = true;
        adCounter++;
        // The banner is shown again each time the counter passes 40, including after the reset to
        // 0 below.
        if (adCounter == 40)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 5, "defaultBanner");
        }
        // Loads a fresh interstitial and shows it straight away, then restarts the cycle. After
        // the first cycle, interstitials come about every 121 seconds.
        if (adCounter > 120)
        {
            admob.Admob.Instance().loadInterstitial();
            admob.Admob.Instance().showInterstitial();
            adCounter = 0;
        }
    }

    /// <summary>
    /// Economy tick every regenEcon seconds, 4 by default: adds gemRegen gems and goldRegen percent
    /// of current gold.
    /// </summary>
    public IEnumerator Wait()
    {
        isRunning = false;
        yield return new WaitForSeconds(regenEcon);
        isRunning = true;
        gemCount = gemCount + gemRegen;
        // goldRegen is a percentage, so 1,000,000 gold with a goldRegen of 0.05 gains 500.
        gold = gold + (gold * (goldRegen / 100));
        // Rounding after each tick also strips fractions left by taps. Increments under 0.5 are
        // lost: 1000 gold at 0.01% would add 0.1 and round back to 1000.
        gold = System.Math.Round(gold);
    }

    /// <summary>
    /// Counts down runningCounter once per second and clears pickLog near the end.
    /// </summary>
    public IEnumerator timeCounter()
    {
        isRunningCounter = false;
        yield return new WaitForSeconds(1.0f);
        isRunningCounter = true;
        runningCounter--;
        // After a reset to 12, the log clears once the counter reaches 1, about 11 seconds later.
        // It is cleared again every second after that until the next craft.
        if (runningCounter < 2)
        {
            pickLog.text = string.Empty;
        }
    }

    /// <summary>
    /// Every five seconds, writes the full game state under the keys Start reads, in the same types
    /// Start uses to read them.
    /// </summary>
    public IEnumerator autoSave()
    {
        autoSaveRunning = false;
        yield return new WaitForSeconds(5f);
        autoSaveRunning = true;


        PlayerPrefs.SetInt("BlockLevel", blockLevel);
        PlayerPrefs.SetInt("FirstPlay", firstPlay);
        PlayerPrefs.SetInt("RBTokens", rbTokens);
        PlayerPrefs.SetInt("BlockComp", blockComp);
        PlayerPrefs.SetInt("EnderTree1", enderTree1);
        PlayerPrefs.SetInt("EnderTree2", enderTree2);
        PlayerPrefs.SetInt("EnderMasterMiner", enderMasterMiner);




        // The double fields go through their string mirrors, because PlayerPrefs has no double
        // setter.
        strEnderBonusGold = enderBonusGold.ToString();
        PlayerPrefs.SetString("EnderBonusGold", strEnderBonusGold);

        strEnderBonusMining = enderBonusMining.ToString();
        PlayerPrefs.SetString("EnderBonusMining", strEnderBonusMining);

        strFinalPower = finalPower.ToString();
        PlayerPrefs.SetString("FinalPower",strFinalPower);

        strGold = gold.ToString();
        PlayerPrefs.SetString("Gold",strGold);

        strBasePower = basePower.ToString();
        PlayerPrefs.SetString("BasePower", strBasePower);

        PlayerPrefs.SetInt("GemCount",gemCount);


        // The pick labels are saved as finished text, so Start restores the exact strings instead
        // of rebuilding them.
        PlayerPrefs.SetString("PickName",pickName.text);
        PlayerPrefs.SetString("PickPower",pickPower.text);
        PlayerPrefs.SetString("PickQuality",pickQuality.text);


        strUpgrade1cost = upgrade1cost.ToString();
        PlayerPrefs.SetString("Upg1Cost", strUpgrade1cost);
        strUpgrade2cost = upgrade2cost.ToString();
        PlayerPrefs.SetString("Upg2Cost", strUpgrade2cost);
        strUpgrade3cost = upgrade3cost.ToString();
        PlayerPrefs.SetString("Upg3Cost", strUpgrade3cost);
        strUpgrade4cost = upgrade4cost.ToString();
        PlayerPrefs.SetString("Upg4Cost", strUpgrade4cost);
        strUpgrade5cost = upgrade5cost.ToString();
        PlayerPrefs.SetString("Upg5Cost", strUpgrade5cost);
        strUpgrade6cost = upgrade6cost.ToString();
        PlayerPrefs.SetString("Upg6Cost", strUpgrade6cost);
        strUpgrade7cost = upgrade7cost.ToString();
        PlayerPrefs.SetString("Upg7Cost", strUpgrade7cost);
        strUpgrade8cost = upgrade8cost.ToString();
        PlayerPrefs.SetString("Upg8Cost", strUpgrade8cost);
        strUpgrade9cost = upgrade9cost.ToString();
        PlayerPrefs.SetString("Upg9Cost", strUpgrade9cost);
        strUpgrade10cost = upgrade10cost.ToString();
        PlayerPrefs.SetString("Upg10Cost", strUpgrade10cost);
        strUpgrade11cost = upgrade11cost.ToString();
        PlayerPrefs.SetString("Upg11Cost", strUpgrade11cost);

        PlayerPrefs.SetFloat("GemJackpot",gemJackpot);
        PlayerPrefs.SetFloat("GoldJackpot",goldJackpot);
        PlayerPrefs.SetFloat("CritDamage",critDamage);
        PlayerPrefs.SetFloat("GoldRegen",goldRegen);
        PlayerPrefs.SetFloat("QualityBonus",qualityBonus);
        PlayerPrefs.SetFloat("TapStrength",tapStrength);
        PlayerPrefs.SetInt("GemRegen",gemRegen);
        PlayerPrefs.SetInt("GemCost",gemCost);
        PlayerPrefs.SetInt("CritChance",critChance);
        PlayerPrefs.SetInt("BonusEnchant",bonusEnchant);
        // This method only ever writes 1 and RebirthMenuYes writes 0. A save is marked resumable
        // only after saveFix has been set by a tap or by Start.
        if (saveFix == true)
        {
            PlayerPrefs.SetInt("SaveFixInt",1);
        }

    }
}
