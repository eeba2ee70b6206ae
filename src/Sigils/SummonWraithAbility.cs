/*
 * On every second upkeep of its card's side, counted in upkeeps (upkeeps 2, 4 and 6 fire, while 1,
 * 3 and 5 do not), an Ara_Wraith card is spawned to hand.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class SummonWraithAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        private int upkeeps;

        public override bool RespondsToUpkeep(bool playerUpkeep) => playerUpkeep != Card.OpponentCard;

        public override IEnumerator OnUpkeep(bool playerUpkeep)
        {
            if (++upkeeps % 2 != 0)
                yield break;
            yield return Singleton<CardSpawner>.Instance.SpawnCardToHand(CardLoader.GetCardByName("Ara_Wraith"));
        }
    }
}
