/*
 * Tests for the game's ClickEffects script, run on the stub engine. Each test loads MainScene,
 * then drives the game by pressing its Buttons with Click, which respects enabled and
 * interactable, or by calling its public methods directly. Time moves on through PlayerLoop.Run,
 * 20 ms a frame, which lets the script's timers and coroutines fire. Gold, rebirth tokens and the
 * ender trees and bonuses are static fields of ClickEffects, so tests set and read them on the
 * class. Restart followed by a new load checks what PlayerPrefs carries from one start to the
 * next.
 */
using UnityEngine;
using Xunit;

public class PickaxeBaddieTests : SceneTest
{
	static ClickEffects NewGame()
	{
		return Load<ClickEffects>("MainScene");
	}

	// Taps the block until it breaks (a gem is won), and says how many taps that took.
	static int TapUntilBroken(ClickEffects game)
	{
		var gems = game.gemCount;
		var taps = 0;
		while (game.gemCount == gems && taps < 100)
		{
			game.MainDog.Click();
			taps++;
		}
		return taps;
	}

	[Fact]
	public void TappingDirtWithTheFirstPickBreaksItForGoldAndAGemAndUnlocksForward()
	{
		var game = NewGame();
		game.CraftPickaxe();
		Assert.False(game.btnForwards.enabled);

		// The first pick breaks the 200-HP dirt in one to seven taps, and the break pays 10 gold
		// and 1 gem.
		Assert.InRange(TapUntilBroken(game), 1, 7);
		Assert.Equal(10, ClickEffects.gold);
		Assert.Equal(1, game.gemCount);
		Assert.Equal(200, game.block);
		Assert.True(game.btnForwards.enabled);
	}

	[Fact]
	public void ATapDealsPowerTimesStrengthLessDefMoreOnACritAndNothingWithATooWeakPick()
	{
		var game = NewGame();
		game.finalPower = 100;
		game.tapStrength = 1.5f;
		game.def = 10;
		game.MainDog.Click();
		// Worked: power 100 times strength 1.5 is 150, less def 10 is 140, so the 200-HP block
		// drops to 60.
		Assert.Equal(60, game.block);
		Assert.Equal("DMG: 140", game.txtDamage.text);

		game.block = 1000;
		game.critChance = 99;
		game.MainDog.Click();
		Assert.Equal(1, game.critTrue);
		// The crit tap takes 440 off the 1000-HP block.
		Assert.Equal(560, game.block);

		game.critChance = 0;
		ClickEffects.enderBonusMining = 0.5;
		game.MainDog.Click();
		// The mining bonus scales the damage after def: 140 times 1.5 is 210, so 560 falls to 350.
		Assert.Equal(350, game.block);

		game.finalPower = 6;
		game.MainDog.Click();
		// Power 6 times 1.5 is 9, below def 10, so the block is untouched and the damage text
		// still shows the earlier 210.
		Assert.Equal(350, game.block);
		Assert.Equal("DMG: 210", game.txtDamage.text);
	}

	[Fact]
	public void BreakingABlockPaysItsGoldWithTheBonusesAndTheJackpots()
	{
		var game = NewGame();
		game.finalPower = 1000;
		ClickEffects.enderBonusGold = 1;
		game.adWatchReward = 1;
		game.gemJackpot = 100;
		game.goldJackpot = 100;
		game.MainDog.Click();
		// Dirt pays 10 gold, doubled by the gold bonus and doubled again by the ad reward, which
		// makes 40; the gold jackpot adds 250, for 290 in all.
		Assert.Equal(10 * 2 * 2 + 10 * 25, ClickEffects.gold);
		// The 100 gems a new game starts with, 1 for the break and 100 from the gem jackpot.
		Assert.Equal(100 + 1 + 100, game.gemCount);
	}

	[Fact]
	public void CraftingSpendsGemsForABetterPickOrADudAndIsRefusedWhenShort()
	{
		var game = NewGame();
		game.CraftPickaxe();
		// Crafting spends all 100 starting gems.
		Assert.Equal(0, game.gemCount);
		Assert.True(game.finalPower > 0);
		Assert.Equal(System.Math.Round(game.basePower * game.powerPercent), game.finalPower);
		Assert.StartsWith("Congratulations! You've upgraded your pick. Power: " + game.finalPower, game.pickLog.text);
		Assert.StartsWith("Pickaxe Power: ", game.pickPower.text);
		Assert.True(game.pick1.enabled);

		var power = game.finalPower;
		var log = game.pickLog.text;
		game.CraftPickaxe();
		// With no gems left the craft is refused, and both power and log stay as they were.
		Assert.Equal(power, game.finalPower);
		Assert.Equal(log, game.pickLog.text);

		game.gemCount = 100;
		game.finalPower = 5000;
		game.CraftPickaxe();
		Assert.StartsWith("Sorry, the blacksmith created a dud.", game.pickLog.text);
		Assert.Equal(5000, game.finalPower);
		Assert.True(game.pick2.enabled);
		// At 5000 the kept pick is still tier 2 (2000 up to 10000), so pick2 shows and pick1 goes.
		Assert.False(game.pick1.enabled);

		// Seed 690 rolls a quality roll of exactly 200, the edge of two quality bands.
		game.gemCount = 100;
		// InitState replaces the stub's generator, so this craft's rolls come out the same on
		// every run.
		UnityEngine.Random.InitState(690);
		game.CraftPickaxe();
		Assert.Equal(200, game.rnd1);
		Assert.True(game.powerPercent >= 0.91);
	}

	/// <summary>
	/// The pairs pin each tier's lower edge; 1999 against 2000 tests the first boundary.
	/// </summary>
	[Theory]
	[InlineData(1999, 1)]
	[InlineData(2000, 2)]
	[InlineData(10000, 3)]
	[InlineData(50000, 4)]
	[InlineData(300000, 5)]
	public void ThePickShowsTheTierOfItsPower(double power, int tier)
	{
		var game = NewGame();
		game.finalPower = power;
		// The pick images are updated only when a craft finishes, so each power is set before
		// crafting.
		game.CraftPickaxe();
		var picks = new[] { game.pick1, game.pick2, game.pick3, game.pick4, game.pick5 };
		for (var i = 0; i < picks.Length; i++)
		{
			Assert.Equal(i + 1 == tier, picks[i].enabled);
		}
	}

	[Fact]
	public void TheUpgradeShopShowsAnUpgradeAndSellsItOnlyForEnoughGold()
	{
		var game = NewGame();
		game.OpenPress();
		Assert.True(game.upgradeMenu.enabled);

		game.MouseEnter4();
		Assert.Equal("Strength", game.textChangable1.text);
		Assert.Equal("$: 100", game.textChangable4.text);
		ClickEffects.gold = 99;
		// At 99 gold the 100-gold Strength upgrade is refused, and both gold and strength stay as
		// they were.
		game.upgradeSelect();
		Assert.Equal(99, ClickEffects.gold);
		Assert.Equal(1f, game.tapStrength);

		ClickEffects.gold = 100;
		game.upgradeSelect();
		Assert.Equal(0, ClickEffects.gold);
		// A single Strength purchase lifts tap strength from 1 to 1.08 and its price from 100 to
		// 600.
		Assert.Equal(1.08f, game.tapStrength);
		Assert.Equal("$: 600", game.textChangable4.text);

		game.MouseLeave();
		Assert.Empty(game.textChangable1.text);
		game.ClosePress();
		Assert.False(game.upgradeMenu.enabled);

		game.OpenPressGems();
		// Opening the mine closes both the gem canvas and the upgrade menu.
		game.OpenPressMine();
		Assert.False(game.cnvGem.enabled);
		Assert.False(game.upgradeMenu.enabled);
	}

	[Fact]
	public void EachOfTheElevenUpgradesRaisesItsStatAndItsCost()
	{
		var game = NewGame();
		ClickEffects.gold = 1000000;
		for (var n = 1; n <= 11; n++)
		{
			// The upgrade number picks, by reflection, each upgrade's cost field and its
			// MouseEnter method, which selects it for upgradeSelect.
			var cost = typeof(ClickEffects).GetField("upgrade" + n + "cost");
			var paid = (double)cost.GetValue(game);
			var gold = ClickEffects.gold;
			typeof(ClickEffects).GetMethod("MouseEnter" + n).Invoke(game, null);
			game.upgradeSelect();
			// Each purchase costs exactly the listed price, and that price then rises.
			Assert.Equal(gold - paid, ClickEffects.gold);
			Assert.True((double)cost.GetValue(game) > paid);
		}
		// The values after one purchase of each upgrade; base power 60 becomes 61.
		Assert.Equal(61, game.basePower);
		Assert.Equal(1.01f, game.qualityBonus);
		Assert.Equal(1, game.bonusEnchant);
		Assert.Equal(1.08f, game.tapStrength);
		Assert.Equal(1, game.critChance);
		Assert.Equal(2.5f, game.critDamage);
		Assert.Equal(1, game.gemRegen);
		Assert.Equal(99, game.gemCost);
		Assert.Equal(0.1f, game.gemJackpot);
		Assert.Equal(0.2f, game.goldJackpot);
		Assert.Equal(0.01f, game.goldRegen);
	}

	[Fact]
	public void BlocksGoForwardOnlyUpToTheFurthestReachedAndBack()
	{
		var game = NewGame();
		game.finalPower = 1000;
		// Forward is locked until the current block has been broken.
		Assert.False(game.btnForwards.Click());
		game.MainDog.Click();

		Assert.True(game.btnForwards.Click());
		Assert.Equal(2, game.blockLevel);
		Assert.Equal("Gravel", game.blockName.text);
		Assert.Equal("DEF: 2", game.blockDef.text);
		// Gravel has not been broken yet, so forward locks again.
		Assert.False(game.btnForwards.enabled);

		Assert.True(game.btnBackwards.Click());
		Assert.Equal(1, game.blockLevel);
		Assert.Equal("Dirt", game.blockName.text);
		Assert.Same(game.Dirt, game.MainDog.image.overrideSprite);
		// Back is locked on the first block.
		Assert.False(game.btnBackwards.enabled);
		Assert.True(game.btnForwards.Click());
		Assert.False(game.btnForwards.enabled);

		// Called directly, the method skips Button.Click's enabled check and moves on to block 3
		// even with forward locked.
		game.LevelForwards();
		Assert.Equal(3, game.blockLevel);
	}

	[Fact]
	public void The38BlocksEachGetHarderAndRicherAllTheWayToUnholyDragonEggAndBack()
	{
		var game = NewGame();
		// At this power every block breaks in one tap.
		game.finalPower = 1e13;
		for (var level = 2; level <= 38; level++)
		{
			var (hp, def, gold) = (game.blockMaxHP, game.def, game.goldpermine);
			game.MainDog.Click();
			Assert.True(game.btnForwards.Click());
			Assert.Equal(level, game.blockLevel);
			// The block's name is the message shown when a level fails to be harder and richer.
			Assert.True(game.blockMaxHP > hp && game.def > def && game.goldpermine > gold, game.blockName.text);
		}
		Assert.Equal("Unholy Dragon Egg", game.blockName.text);

		for (var level = 37; level >= 1; level--)
		{
			Assert.True(game.btnBackwards.Click());
			Assert.Equal(level, game.blockLevel);
		}
		Assert.Equal("Dirt", game.blockName.text);
		// Returning to Dirt restores its full 200 HP.
		Assert.Equal(200, game.block);
	}

	[Fact]
	public void ForwardFromTheLastBlockOffersARebirthThatRestartsWithOneMoreTokenAnd500Gold()
	{
		var game = NewGame();
		// Starting on the last block, 38.
		game.blockLevel = 38;
		game.finalPower = 1000;
		game.MainDog.Click();
		Assert.True(game.btnForwards.Click());
		Assert.True(game.cnvRebirth.enabled);

		game.RebirthMenuNo();
		Assert.False(game.cnvRebirth.enabled);
		Assert.True(game.btnForwards.Click());
		Assert.True(game.cnvRebirth.enabled);

		ClickEffects.rbTokens = 2;
		ClickEffects.enderTree1 = 3;
		ClickEffects.gold = 123456;
		game.RebirthMenuYes();
		// LoadScene only records the reload; the new scene, with a new ClickEffects, is built in
		// the next frame.
		PlayerLoop.Frame();
		var reborn = Object.FindObjectOfType<ClickEffects>();
		Assert.NotSame(game, reborn);
		Assert.Equal(500, ClickEffects.gold);
		Assert.Equal(3, ClickEffects.rbTokens);
		// The rebirth adds one token, resets gold to 500 and keeps the ender tree level.
		Assert.Equal(3, ClickEffects.enderTree1);
		Assert.Equal(1, reborn.blockLevel);
		Assert.Equal(0, reborn.finalPower);
		// The test requires this key to read 0 right after the rebirth.
		Assert.Equal(0, PlayerPrefs.GetInt("SaveFixInt"));

		// Started again before the first save of the new run: the tokens and the ender trees stay.
		Restart();
		Assert.Equal(1, NewGame().blockLevel);
		Assert.Equal(3, ClickEffects.rbTokens);
		Assert.Equal(3, ClickEffects.enderTree1);
	}

	[Fact]
	public void TheEnderShopSellsTheNextUpgradeOfATreeOnlyForARebirthToken()
	{
		var game = NewGame();
		game.OpenPressEnder();
		Assert.True(game.EnderShop.enabled);
		Assert.Equal("Rebirth Tokens: 0", game.enderTokens.text);
		Assert.True(game.enderShopButton1.interactable);
		// Only the first upgrade of a tree is open to begin with.
		Assert.False(game.enderShopButton2.interactable);

		Assert.True(game.enderShopButton1.Click());
		Assert.Equal("Advanced Mining I", game.enderText1.text);
		game.upgradeSelectEnder();
		// With no token the purchase is refused.
		Assert.Equal(0, ClickEffects.enderTree1);
		Assert.True(game.enderShopButton1.interactable);

		ClickEffects.rbTokens = 1;
		game.upgradeSelectEnder();
		Assert.Equal(1, ClickEffects.enderTree1);
		// One token buys the first tree step, worth a 0.25 mining bonus, and opens the next step.
		Assert.Equal(0.25, ClickEffects.enderBonusMining);
		Assert.Equal("Rebirth Tokens: 0", game.enderTokens.text);
		Assert.False(game.enderShopButton1.interactable);
		Assert.True(game.enderShopButton2.interactable);

		game.OpenPressEnder();
		// A second press closes the ender canvas.
		Assert.False(game.cnvEnder.enabled);
	}

	[Fact]
	public void BothEnderTreesOpenStepByStepAndThenMasterMiner()
	{
		var game = NewGame();
		ClickEffects.rbTokens = 12;
		game.OpenPressEnder();
		var buttons = new[] { game.enderShopButton1, game.enderShopButton2, game.enderShopButton3, game.enderShopButton4, game.enderShopButton5, game.enderShopButton6, game.enderShopButton7, game.enderShopButton8, game.enderShopButton9, game.enderShopButton10, game.enderShopButton11 };
		// The ten tree upgrades are bought in button order; Master Miner stays locked until all
		// ten are done.
		for (var n = 0; n < 10; n++)
		{
			Assert.False(buttons[10].interactable);
			Assert.True(buttons[n].Click(), "Ender upgrade " + (n + 1));
			game.upgradeSelectEnder();
			Assert.False(buttons[n].interactable);
		}
		Assert.Equal(5, ClickEffects.enderTree1);
		Assert.Equal(5, ClickEffects.enderTree2);
		Assert.True(buttons[10].interactable);

		Assert.True(buttons[10].Click());
		game.upgradeSelectEnder();
		// Master Miner can be bought more than once, and each purchase costs a token: 12 minus 10
		// minus 2 leaves 0.
		game.upgradeSelectEnder();
		Assert.Equal(2, ClickEffects.enderMasterMiner);
		Assert.Equal("Master Miner 2", game.enderText1.text);
		Assert.Equal(0, ClickEffects.rbTokens);
		// Six-digit precision, as the bonus is a sum of doubles.
		Assert.Equal(2.8, ClickEffects.enderBonusMining, 6);
		Assert.Equal(2.8, ClickEffects.enderBonusGold, 6);

		game.OpenPressEnder();
		// Closing and reopening the shop leaves the ten bought steps locked and Master Miner open.
		game.OpenPressEnder();
		Assert.All(buttons[..10], button => Assert.False(button.interactable));
		Assert.True(buttons[10].interactable);
	}

	[Fact]
	public void TheAdGives3000GemsAndDoubleGoldUntilTheBuffRunsOut()
	{
		var game = NewGame();
		game.OpenPressGems();
		Assert.True(game.cnvGem.enabled);

		Assert.True(game.adButton.Click());
		Assert.Equal(1, Printed("interstitial shown"));
		// The ad adds 3000 to the 100 starting gems.
		Assert.Equal(3100, game.gemCount);
		Assert.False(game.adButton.interactable);
		Assert.Equal("Player Gains +3000 Gems and 2x Gold for 15 minutes", game.adText.text);
		game.finalPower = 1000;
		game.MainDog.Click();
		// The 2x buff doubles Dirt's 10 gold to 20.
		Assert.Equal(20, ClickEffects.gold);

		PlayerLoop.Run(10);
		Assert.Equal(2, Printed("banner shown"));
		game.ShowBanner();
		Assert.Equal(3, Printed("banner shown"));

		PlayerLoop.Run(880);
		// At 890 seconds the buff's 15 minutes (900 s) are still running.
		Assert.Equal(1, game.adWatchReward);
		Assert.False(game.adButton.interactable);
		PlayerLoop.Run(200);
		// By 1090 seconds the buff has ended and the ad can be watched again.
		Assert.Equal(0, game.adWatchReward);
		Assert.True(game.adButton.interactable);
		Assert.True(Printed("interstitial shown") > 1);
	}

	[Fact]
	public void GemMinesAndGoldInvestmentsPayEveryFourSecondsAndThePickLogClears()
	{
		var game = NewGame();
		game.CraftPickaxe();
		game.gemRegen = 2;
		game.goldRegen = 1;
		ClickEffects.gold = 1000;
		PlayerLoop.Run(3.9);
		// After 3.9 s the four-second payout has not come yet.
		Assert.Equal(0, game.gemCount);

		PlayerLoop.Run(0.1);
		Assert.Equal(2, game.gemCount);
		// At 4 s the mines pay 2 gems, and the investment turns 1000 gold into 1010.
		Assert.Equal(1010, ClickEffects.gold);
		Assert.NotEmpty(game.pickLog.text);

		PlayerLoop.Run(8);
		// The pick log is empty 12 s after the craft.
		Assert.Empty(game.pickLog.text);
	}

	[Fact]
	public void AutoSaveKeepsTheGameForTheNextStartOneBlockOnAndDeleteTestWipesIt()
	{
		var game = NewGame();
		game.CraftPickaxe();
		game.MainDog.Click();
		ClickEffects.gold = 1234;
		ClickEffects.rbTokens = 2;
		game.upgrade4cost = 700;
		game.tapStrength = 1.5f;
		game.critChance = 3;
		// Five seconds of frames give the auto save time to run; PlayerPrefs writes its file at
		// the end of each frame.
		PlayerLoop.Run(5);

		Restart();
		var restored = NewGame();
		Assert.NotSame(game, restored);
		Assert.Equal(1234, ClickEffects.gold);
		Assert.Equal(2, ClickEffects.rbTokens);
		Assert.Equal(game.finalPower, restored.finalPower);
		Assert.Equal(game.pickName.text, restored.pickName.text);
		// The craft's 100 gems were spent before the save.
		Assert.Equal(0, restored.gemCount);
		Assert.Equal(700, restored.upgrade4cost);
		Assert.Equal(1.5f, restored.tapStrength);
		Assert.Equal(3, restored.critChance);
		// The next start opens one block further on, on Gravel.
		Assert.Equal(2, restored.blockLevel);
		Assert.Equal("Gravel", restored.blockName.text);

		restored.deleteTest();
		Restart();
		var fresh = NewGame();
		Assert.Equal(1, fresh.blockLevel);
		Assert.Equal(0, ClickEffects.gold);
		// After deleteTest a start is a new game: block 1, no gold and 100 gems.
		Assert.Equal(100, fresh.gemCount);

		// A tap, then a new start before the first save: a new game, not a broken one.
		fresh.MainDog.Click();
		Restart();
		Assert.Equal(1, NewGame().blockLevel);
	}

	[Fact]
	public void TheTutorialArrowsLeadANewGameFromCraftingToBuyingArmoryAndOnToGravel()
	{
		var game = NewGame();
		Assert.True(game.helpArrow1.enabled);
		Assert.Equal("Dirt", game.blockName.text);
		Assert.Same(game.Dirt, game.MainDog.image.overrideSprite);

		game.CraftPickaxe();
		Assert.True(game.helpArrow2.enabled);
		Assert.False(game.helpArrow1.enabled);
		TapUntilBroken(game);

		game.OpenPress();
		// Gold stands at 60 when the upgrade menu opens.
		Assert.Equal(60, ClickEffects.gold);
		Assert.True(game.helpArrow3.enabled);

		game.MouseEnter1();
		Assert.True(game.helpArrow4.enabled);
		Assert.False(game.helpArrow3.enabled);

		game.upgradeSelect();
		Assert.False(game.helpArrow4.enabled);
		// Base power costs 50 here: 60 becomes 10, and base power goes from 60 to 61.
		Assert.Equal(10, ClickEffects.gold);
		Assert.Equal(61, game.basePower);

		Assert.True(game.btnForwards.Click());
		Assert.Equal("Gravel", game.blockName.text);
	}

	[Fact]
	public void OPMANGivesATrillionGold()
	{
		var game = NewGame();
		game.OPMAN();
		Assert.Equal(1000000000000, ClickEffects.gold);
	}
}
