using DiskCardGame;

namespace MoreStuffsidk
{
    // The Goo boss's Shockwave: the same rule under its own id.
    public class ShockwaveAbilityBossVer : ShockwaveAbility
    {
        public new static Ability ability;
        public override Ability Ability => ability;
    }
}
