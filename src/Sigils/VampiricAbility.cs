/*
 * Each time its card deals damage to another card, it gains 1 health through a new temporary mod,
 * so the gains stack: three hits give +3.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class VampiricAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToDealDamage(int amount, PlayableCard target) => target != Card;

        public override IEnumerator OnDealDamage(int amount, PlayableCard target)
        {
            Card.AddTemporaryMod(new CardModificationInfo { healthAdjustment = 1 });
            yield break;
        }
    }
}
