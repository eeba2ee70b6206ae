/*
 * When its card dies, sacrifice included, it deals 1 damage from itself to each occupied slot
 * beside it, one after another; it responds to every death.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class BonesplosionAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToDie(bool wasSacrifice, PlayableCard killer) => true;

        public override IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
        {
            foreach (CardSlot slot in Singleton<BoardManager>.Instance.GetAdjacentSlots(Card.Slot))
            {
                if (slot.Card != null)
                    yield return slot.Card.TakeDamage(1, Card);
            }
        }
    }
}
