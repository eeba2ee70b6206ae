/*
 * Ties a card's life to a necromancer, which here means any card with SummonSkeletonAbility or
 * SummonWraithAbility. If none is on the board when the card resolves, or when any other card
 * dies, this card dies too, and not as a sacrifice.
 */
using System.Collections;
using DiskCardGame;
using InscryptionAPI.Helpers.Extensions;

namespace MoreStuffsidk
{
    public class Necromancer_BondAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToResolveOnBoard() => !NecromancerOnBoard();

        public override IEnumerator OnResolveOnBoard() => Card.Die(false);

        public override bool RespondsToOtherCardDie(PlayableCard card, CardSlot deathSlot, bool fromCombat, PlayableCard killer) => !NecromancerOnBoard();

        public override IEnumerator OnOtherCardDie(PlayableCard card, CardSlot deathSlot, bool fromCombat, PlayableCard killer) => Card.Die(false);

        private static bool NecromancerOnBoard()
        {
            BoardManager board = Singleton<BoardManager>.Instance;
            // Both sides are counted, so a necromancer on the opposing side also keeps this card
            // alive.
            return board.GetPlayerCards(IsNecromancer).Count + board.GetOpponentCards(IsNecromancer).Count > 0;
        }

        private static bool IsNecromancer(PlayableCard card)
        {
            return card.HasAbility(SummonSkeletonAbility.ability) || card.HasAbility(SummonWraithAbility.ability);
        }
    }
}
