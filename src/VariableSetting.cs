/*
 * Keeps the game's tuning numbers as public static fields that any script reads and may change:
 * fixed damages and times, the plus switch, and six tiers, numbered 1 to 6, of drop ranges, health
 * and damage.
 */
using UnityEngine;

/// <summary>
/// Tuning values. Each goldE, gemE and fuelE pair is {min, max} for Random.Range, max excluded.
/// plus tells the Purchase scene what to sell: 0 gold, 1 gems, 2 fuel.
/// </summary>
public class VariableSetting : MonoBehaviour {
	public static int damageTrap = 50;
	public static int damageDien = 60;
	public static int shirtDamage = 5;
	public static float rangeNamCham = 7;
	public static int plus;
	public static int timeCopter1 = 10;
	public static int timeCopter2 = 10;

	/// <summary>
	/// Because max is excluded, goldE6 {3, 8} drops 3 to 7 gold and goldE1 {1, 3} drops only 1 or
	/// 2.
	/// </summary>
	public static int[] goldE1 = { 1, 3 };
	public static int[] goldE2 = { 1, 4 };
	public static int[] goldE3 = { 2, 5 };
	public static int[] goldE4 = { 2, 6 };
	public static int[] goldE5 = { 3, 7 };
	public static int[] goldE6 = { 3, 8 };
	public static int[] gemE1 = { 0, 1 };
	public static int[] gemE2 = { 0, 2 };
	public static int[] gemE3 = { 0, 2 };
	public static int[] gemE4 = { 1, 2 };
	public static int[] gemE5 = { 1, 3 };
	public static int[] gemE6 = { 1, 3 };
	public static int[] fuelE1 = { 0, 1 };
	public static int[] fuelE2 = { 0, 1 };
	public static int[] fuelE3 = { 0, 2 };
	public static int[] fuelE4 = { 0, 2 };
	public static int[] fuelE5 = { 1, 2 };
	public static int[] fuelE6 = { 1, 3 };

	/// <summary>
	/// Health climbs by 50 per tier up to 300, then by 100 for tier 6. Damage climbs by 10 per
	/// tier, then by 20 for tier 6.
	/// </summary>
	public static int healthE1 = 100;
	public static int healthE2 = 150;
	public static int healthE3 = 200;
	public static int healthE4 = 250;
	public static int healthE5 = 300;
	public static int healthE6 = 400;
	public static int damageE1 = 20;
	public static int damageE2 = 30;
	public static int damageE3 = 40;
	public static int damageE4 = 50;
	public static int damageE5 = 60;
	public static int damageE6 = 80;
}
