using System.Collections.Generic;
using UnityEngine;

public partial class ItemDefs : MonoBehaviour
{
    /// <summary>
    /// Values are explicit so the numbering holds if members are reordered; physical items occupy 2
    /// through 9.
    /// </summary>
    public enum ItemId
    {
        /// <summary>
        /// Zero, the default for an unset ItemId field.
        /// </summary>
        None = 0,
        // coins aren't physical items; every other item is an item in a box.
        Coins = 1,
        EmergencySupplies = 2,
        Tombstones = 3,
        BotFilter = 4,
        FlashShield = 5,
        DeflectorShield = 6,
        LightSaber = 7,
        InvincibilityBeam = 8,
        SafetyBalloon = 9,
        /// <summary>
        /// Equals one past the last physical item, so a loop from 0 to NumItems covers every
        /// physical item. It must move if an item is added.
        /// </summary>
        NumItems = 10,
        // not physical items, their IDs are just used in the item spawning code:
        // items that teach:
        TeachBotFilter = 20,
    }

    // the count restrictions are designed so that no two tutorial boxes
    // spawn simultaneously.
    public static readonly Dictionary<ItemId, int> maxAllowedAtLevelPlus3 = new Dictionary<ItemId, int>()
    {
        { ItemId.Coins, 1 },
        { ItemId.EmergencySupplies, 3 },
        { ItemId.Tombstones, 3 },
        { ItemId.BotFilter, 1 },
        { ItemId.FlashShield, 4 },
        { ItemId.DeflectorShield, 3 },
        { ItemId.InvincibilityBeam, 3 },
        { ItemId.LightSaber, 3 },
        { ItemId.SafetyBalloon, 3 },
        { ItemId.TeachBotFilter, 0 },
    };
}
