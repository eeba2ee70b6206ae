/*
 * Drives a delayed area hit from its card's own upkeeps using a counter kept per behaviour;
 * ShockwaveAbilityBossVer inherits all of it under its own id.
 */
using System.Collections;
using System.Linq;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class ShockwaveAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        /// <summary>
        /// The pre-increment below makes upkeeps 1, 3 and 5 skip and upkeeps 2, 4 and 6 fire.
        /// </summary>
        private int upkeeps;

        public override bool RespondsToUpkeep(bool playerUpkeep) => playerUpkeep != Card.OpponentCard;

        // Every second upkeep, 1 damage to the opposing card and to the cards beside it.
        public override IEnumerator OnUpkeep(bool playerUpkeep)
        {
            if (++upkeeps % 2 != 0)
                yield break;
            CardSlot opposing = Card.Slot.opposingSlot;
            // Prepend puts the opposing slot first, so it is hit before its neighbours, and empty
            // slots are skipped.
            foreach (CardSlot slot in Singleton<BoardManager>.Instance.GetAdjacentSlots(opposing).Prepend(opposing))
            {
                if (slot.Card != null)
                    yield return slot.Card.TakeDamage(1, Card);
            }
        }
    }
}
