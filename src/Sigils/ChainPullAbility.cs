/*
 * Responds only when this card's own attack targets a slot, before the hit lands. It may move a
 * card into that slot, and it gives CrippledAbility once to whatever card stands there.
 */
using System;
using System.Collections;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Helpers.Extensions;

namespace MoreStuffsidk
{
    public class ChainPullAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToSlotTargetedForAttack(CardSlot slot, PlayableCard attacker) => attacker == Card;

        // An empty target slot gets the closest card of that side pulled into it; the card there is crippled.
        public override IEnumerator OnSlotTargetedForAttack(CardSlot slot, PlayableCard attacker)
        {
            BoardManager board = Singleton<BoardManager>.Instance;
            // Distance is the index gap on the target slot's side, and OrderBy is stable, so a tie
            // keeps the card listed first. Example: with the target at index 2 and cards at 0 and
            // 3, the card at 3 moves (gap 1 against 2). When that side holds no card, closest is
            // null and nothing moves.
            PlayableCard closest = (slot.IsPlayerSlot ? board.GetPlayerCards() : board.GetOpponentCards())
                .OrderBy(card => Math.Abs(card.Slot.Index - slot.Index)).FirstOrDefault();
            if (slot.Card == null && closest != null)
            {
                yield return board.AssignCardToSlot(closest, slot);
            }
            // Checked after the move, so both a pulled card and a card that was already there are
            // crippled.
            if (slot.Card != null && !slot.Card.HasAbility(CrippledAbility.ability))
                slot.Card.AddTemporaryMod(new CardModificationInfo { abilities = { CrippledAbility.ability } });
        }
    }
}
