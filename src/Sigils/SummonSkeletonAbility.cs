/*
 * Whenever its card resolves on the board, an Ara_SummonedBones card is spawned to hand; no check
 * is made of which side the card is on.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class SummonSkeletonAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToResolveOnBoard() => true;

        public override IEnumerator OnResolveOnBoard()
        {
            yield return Singleton<CardSpawner>.Instance.SpawnCardToHand(CardLoader.GetCardByName("Ara_SummonedBones"));
        }
    }
}
