/*
 * When its card damages a target that is still alive and lacks DotAbility, the target gets
 * DotAbility through a temporary mod; this check keeps the sigil from being given twice.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class CausticAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToDealDamage(int amount, PlayableCard target) => !target.Dead && !target.HasAbility(DotAbility.ability);

        public override IEnumerator OnDealDamage(int amount, PlayableCard target)
        {
            target.AddTemporaryMod(new CardModificationInfo { abilities = { DotAbility.ability } });
            yield break;
        }
    }
}
