/*
 * Steals the first sigil of the card it damages, as ThiefAbility does, but stays on the board and
 * also gives the robbed card CrippledAbility.
 */
using System.Collections;
using DiskCardGame;

namespace MoreStuffsidk
{
    public class ViciousThiefAbility : AbilityBehaviour
    {
        public static Ability ability;
        public override Ability Ability => ability;

        public override bool RespondsToDealDamage(int amount, PlayableCard target) => ThiefAbility.FirstSigil(target) != Ability.None;

        public override IEnumerator OnDealDamage(int amount, PlayableCard target)
        {
            ThiefAbility.Steal(Card, target);
            target.AddTemporaryMod(new CardModificationInfo { abilities = { CrippledAbility.ability } });
            yield break;
        }
    }
}
