/*
 * An activated sigil that costs 3 energy and can be used only while the slot opposite is empty;
 * Activate lets the player pick an occupied opponent slot, and this card's slot attacks it.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class ExhaustAbility : ActivatedAbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override int EnergyCost => 3;

        public override bool CanActivate() => Card.Slot.opposingSlot.Card == null;

        // Attacks the opponent card the player chooses.
        public override IEnumerator Activate()
        {
            BoardManager board = Singleton<BoardManager>.Instance;
            CardSlot target = null;
            // Every opponent slot is offered, but only occupied ones are valid; the callback
            // stores the pick in target, and when nothing is picked target stays null and no
            // attack is made.
            yield return board.ChooseTarget(board.OpponentSlotsCopy, board.OpponentSlotsCopy.FindAll(slot => slot.Card != null), slot => target = slot);
            if (target != null)
                yield return Singleton<CombatPhaseManager>.Instance.SlotAttackSlot(Card.Slot, target);
        }
    }
}
