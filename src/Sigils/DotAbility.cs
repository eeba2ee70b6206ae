/*
 * On each upkeep of its card's own side, the card takes 1 damage with no source card;
 * CausticAbility is what gives out this sigil.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class DotAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToUpkeep(bool playerUpkeep) => playerUpkeep != Card.OpponentCard;

        public override IEnumerator OnUpkeep(bool playerUpkeep)
        {
            yield return Card.TakeDamage(1, null);
        }
    }
}
