/*
 * Enums for boosters, collectible and ingredient kinds, board square and item types, game states
 * and rewarded-ad kinds.
 */
using UnityEngine;

public enum BoostType
{
	ExtraMoves,
	Packages,
	Stripes,
	ExtraTime,
	Bomb,
	Colorful_bomb,
    Hand,
    Random_color, 
    /// <summary>
    /// None comes last here, so ExtraMoves is zero, whereas CollectItems and Ingredients use zero
    /// for None.
    /// </summary>
    None,
}

public enum CollectItems
{
    None,
	Item1,
	Item2,
	Item3,
	Item4,
	Item5,
    Item6
}
public enum Ingredients
{
    None,
    Ingredient1,
    Ingredient2
}

#region GameObjects_enums

/// <summary>
/// NONE and EMPTY are separate values, and NONE is zero.
/// </summary>
public enum SquareTypes
{
	NONE,
   	EMPTY,	
	BLOCK,		
	WIREBLOCK,
    SOLIDBLOCK,
    DOUBLEBLOCK,
    UNDESTROYABLE,
    THRIVING
}

public enum ItemsTypes
{
    NONE,
    VERTICAL_STRIPPED,
	HORIZONTAL_STRIPPED,
	PACKAGE,
	BOMB,
    INGREDIENT
}
#endregion

#region GameState
public enum GameState
{
    Map,
    PrepareGame,
    Playing,
    Highscore,
    GameOver,
    Pause,
    PreWinAnimations,
    Win,
    WaitForPopup,
    WaitAfterClose,
    BlockedGame,
    Tutorial,
    PreTutorial,
    WaitForPotion,
    PreFailed,
    RegenLevel
}
#endregion

#region Rewarded Ads

public enum RewardedAdsType
{
    GetLifes,
    GetGems,
    GetGoOn

}

#endregion
