/*
 * Keeps the shop's texts and prices as public static fields, which any script can read without an
 * instance of the class. Every value is a literal and nothing is computed. Prices are decimal
 * strings, not numbers, and each price table ends with "0".
 */
using UnityEngine;

/// <summary>
/// Shop texts and prices. A price table holds one integer price per level, plus one for the
/// maximum level, so it has one entry more than the entry's pips: 5 pips for the hero's stats
/// (4 for stomp), 4 for each weapon, 3 for each support item. The weaponPoint tables hold one
/// text per weapon, Sung1 first.
/// </summary>
public class ContentUpgrade : MonoBehaviour {
	public static string upgradeCharHP = "More health at the start of a run.";
	public static string upgradeCharCrate = "More coins from every crate.";
	public static string upgradeCharMagnet = "A wider magnet.";
	public static string upgradeCharDamage = "Harder hits for every gun.";
	public static string upgradeCharWeapon = "Faster reloads.";
	public static string upgradeCharPants = "Longer slides.";
	public static string upgradeCharShirt = "Less damage from rockets and a longer shield.";
	public static string upgradeCharSupport = "Support items last longer.";
	public static string upgradeCharStomp = "A stronger stomp.";

	/// <summary>
	/// At level 2, priceCharHP gives "400". Each paid entry doubles the one before, so all five
	/// together cost 3100 coins.
	/// </summary>
	public static string[] priceCharHP = { "100", "200", "400", "800", "1600", "0" };
	public static string[] priceCharCrate = { "100", "200", "400", "800", "1600", "0" };
	/// <summary>
	/// Magnet, shirt and support start at 150 and double up to 2400, 4650 coins in all.
	/// priceCharDamage and priceCharWeapon start at 200 and double up to 3200.
	/// </summary>
	public static string[] priceCharMagnet = { "150", "300", "600", "1200", "2400", "0" };
	public static string[] priceCharDamage = { "200", "400", "800", "1600", "3200", "0" };
	public static string[] priceCharWeapon = { "200", "400", "800", "1600", "3200", "0" };
	public static string[] priceCharPants = { "100", "200", "400", "800", "1600", "0" };
	public static string[] priceCharShirt = { "150", "300", "600", "1200", "2400", "0" };
	public static string[] priceCharSupport = { "150", "300", "600", "1200", "2400", "0" };
	/// <summary>
	/// Stomp breaks the doubling at its first step, going from 200 to 500, then 1000 and 2000. All
	/// four pips cost 3700 coins.
	/// </summary>
	public static string[] priceCharStomp = { "200", "500", "1000", "2000", "0" };

	/// <summary>
	/// These four labels end in a colon and a space, and they are numbered like the four
	/// weaponPoint tables below.
	/// </summary>
	public static string upgrade1Weapon = "Buy: ";
	public static string upgrade2Weapon = "Level 2: ";
	public static string upgrade3Weapon = "Level 3: ";
	public static string upgrade4Weapon = "Level 4: ";
	/// <summary>
	/// Each weaponPoint table has ten entries, one per weapon. In the three tables after this one,
	/// every weapon gets the same text.
	/// </summary>
	public static string[] weaponPoint1Upgrade = { "the pistol", "the shotgun", "the rifle", "the machine gun", "the flamethrower", "the rocket gun", "the plasma gun", "the laser", "the minigun", "the cannon" };
	public static string[] weaponPoint2Upgrade = { "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%", "damage +10%" };
	public static string[] weaponPoint3Upgrade = { "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%", "fire rate +20%" };
	public static string[] weaponPoint4Upgrade = { "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%", "damage +25%" };

	/// <summary>
	/// Nine tables, named 1 to 9, whose costs rise from one table to the next. The first pip costs
	/// 100 in table 1 and 4000 in table 9, and the last paid pip costs 800 and 20000.
	/// </summary>
	public static string[] priceSupportWeapon1 = { "100", "200", "400", "800", "0" };
	public static string[] priceSupportWeapon2 = { "500", "800", "1600", "3200", "0" };
	public static string[] priceSupportWeapon3 = { "800", "1000", "2000", "4000", "0" };
	public static string[] priceSupportWeapon4 = { "1000", "1500", "3000", "6000", "0" };
	public static string[] priceSupportWeapon5 = { "1500", "2000", "4000", "8000", "0" };
	public static string[] priceSupportWeapon6 = { "2000", "2500", "5000", "10000", "0" };
	public static string[] priceSupportWeapon7 = { "2500", "3000", "6000", "12000", "0" };
	public static string[] priceSupportWeapon8 = { "3000", "4000", "8000", "16000", "0" };
	public static string[] priceSupportWeapon9 = { "4000", "5000", "10000", "20000", "0" };

	/// <summary>
	/// The eight support texts come in the same order as the eight price tables after them, Medical
	/// first and Airplane last.
	/// </summary>
	public static string upgradeSupportMedical = "A medical kit heals you during a run.";
	public static string upgradeSupportNuclear = "A nuclear blast clears the screen.";
	public static string upgradeSupportHelicopter = "A helicopter fights beside you.";
	public static string upgradeSupportMagnet = "A magnet pulls in every coin.";
	public static string upgradeSupportBooster = "A jetpack flies you over the level.";
	public static string upgradeSupportCannon = "A cannon for five seconds.";
	public static string upgradeSupportShield = "A shield blocks all damage.";
	public static string upgradeSupportAirplane = "An airplane fires rockets ahead.";
	/// <summary>
	/// Each support table doubles its price per pip, so Nuclear costs 300, 600 and 1200, or 2100
	/// coins for all three.
	/// </summary>
	public static string[] priceSupportMedical = { "100", "200", "400", "0" };
	public static string[] priceSupportNuclear = { "300", "600", "1200", "0" };
	public static string[] priceSupportHelicopter = { "200", "400", "800", "0" };
	public static string[] priceSupportMagnet = { "100", "200", "400", "0" };
	public static string[] priceSupportBooster = { "200", "400", "800", "0" };
	public static string[] priceSupportCannon = { "200", "400", "800", "0" };
	public static string[] priceSupportShield = { "150", "300", "600", "0" };
	public static string[] priceSupportAirplane = { "300", "600", "1200", "0" };
}
