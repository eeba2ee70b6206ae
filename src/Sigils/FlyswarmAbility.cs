/*
 * Each time its card takes damage while a slot beside it is empty, an Ara_Fly_Swarm is created in
 * the first such slot; both the check and the action call EmptyAdjacentSlot, so the same slot is
 * found each time.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class FlyswarmAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToTakeDamage(PlayableCard source) => EmptyAdjacentSlot() != null;

        public override IEnumerator OnTakeDamage(PlayableCard source)
        {
            yield return Singleton<BoardManager>.Instance.CreateCardInSlot(CardLoader.GetCardByName("Ara_Fly_Swarm"), EmptyAdjacentSlot());
        }

        private CardSlot EmptyAdjacentSlot()
        {
            return Singleton<BoardManager>.Instance.GetAdjacentSlots(Card.Slot).Find(slot => slot.Card == null);
        }
    }
}
