/*
 * When its card enters the board, each empty slot beside it gets an Ara_PoisonDartTrap. On each
 * upkeep of its side, one of two cards is spawned to hand, in turn.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class TrapSetterAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        /// <summary>
        /// Starts at 0 for each behaviour instance, so every trap setter runs its own cycle.
        /// </summary>
        private int upkeeps;

        public override bool RespondsToResolveOnBoard() => true;

        public override IEnumerator OnResolveOnBoard()
        {
            BoardManager board = Singleton<BoardManager>.Instance;
            foreach (CardSlot slot in board.GetAdjacentSlots(Card.Slot))
            {
                if (slot.Card == null)
                    yield return board.CreateCardInSlot(CardLoader.GetCardByName("Ara_PoisonDartTrap"), slot);
            }
        }

        public override bool RespondsToUpkeep(bool playerUpkeep) => playerUpkeep != Card.OpponentCard;

        // A Shocker, then a Smoke Bomb, alternating.
        public override IEnumerator OnUpkeep(bool playerUpkeep)
        {
            // The post-increment reads the old count: 0 gives Ara_Shocker, 1 gives Ara_Smokebomb,
            // and 2 gives Ara_Shocker again.
            yield return Singleton<CardSpawner>.Instance.SpawnCardToHand(CardLoader.GetCardByName(upkeeps++ % 2 == 0 ? "Ara_Shocker" : "Ara_Smokebomb"));
        }
    }
}
