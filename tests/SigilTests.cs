/*
 * Plays the mod's cards on fresh boards through the Game helpers and checks each sigil by its
 * effects: damage taken, health and attack, cards moved, spawned or killed, sigils gained or lost,
 * cards added to the hand and energy spent. Slots are picked so that a neighbour, an opposing card
 * or an empty slot shows whether the sigil reaches it.
 */
using System.Linq;
using DiskCardGame;
using MoreStuffsidk;
using Xunit;

public class SigilTests : Game
{
    [Fact]
    public void BonesplosionHitsOnlyTheCardsBesideIt()
    {
        PlayableCard left = Play("Guard", Player(0)), bones = Play("ShackledBones", Player(1)), right = Play("Guard", Player(2)), opposite = Play("Guard", Opponent(1));
        Run(bones.Die(false));
        // The bones sit in slot 1, so slots 0 and 2 each take 1 while the card across in opponent
        // slot 1 takes none.
        Assert.Equal((1, 1, 0), (left.Status.damageTaken, right.Status.damageTaken, opposite.Status.damageTaken));
    }

    [Fact]
    public void CausticGivesTheStruckCardDamageOverTimeOnce()
    {
        Play("Albino_Rat", Player(0));
        PlayableCard guard = Play("Guard", Opponent(0));
        Attack(Player(0), Opponent(0));
        // A second hit must not add another damage-over-time mod.
        Attack(Player(0), Opponent(0));
        Assert.Single(guard.TemporaryMods, mod => mod.abilities.Contains(DotAbility.ability));
    }

    [Fact]
    public void DamageOverTimeKillsSmokeBombAtItsThirdUpkeepAndItExplodes()
    {
        PlayableCard bomb = Play("Smokebomb", Player(1)), guard = Play("Guard", Player(2));
        // One opponent upkeep and two player upkeeps leave the bomb alive; the third player upkeep
        // kills it.
        Upkeep(false);
        Upkeep();
        Upkeep();
        Assert.False(bomb.Dead);
        Upkeep();
        // The explosion deals 1 to the guard in slot 2 beside the bomb.
        Assert.Equal((true, 1), (bomb.Dead, guard.Status.damageTaken));
    }

    [Fact]
    public void GooeySlimeHitForThreeLosesOneHealth()
    {
        Play("AngeredBrute", Player(0));
        PlayableCard slime = Play("Slime", Opponent(0));
        Attack(Player(0), Opponent(0));
        // A 3-damage hit is cut to 1, so Health 1 here shows the Slime lost exactly one point.
        Assert.Equal(1, slime.Health);
    }

    [Fact]
    public void EvasionLetsAboutOneHitInFourThrough()
    {
        // A fixed seed makes the 400 rolls repeatable, and the 1000 extra health keeps the snake
        // alive through them.
        UnityEngine.Random.InitState(7);
        Play("Marsupial_Rat", Player(0));
        PlayableCard snake = Play("Sewer_Snake", Opponent(0));
        snake.AddTemporaryMod(new CardModificationInfo { healthAdjustment = 1000 });
        for (int i = 0; i < 400; i++)
            Attack(Player(0), Opponent(0));
        // The range is centred on 100, a quarter of 400 attacks, with 30 of slack either way.
        Assert.InRange(snake.Status.damageTaken, 70, 130);
    }

    [Fact]
    public void VampiricStrikeGainsOneHealth()
    {
        PlayableCard bat = Play("VampireBat", Player(0));
        Play("Guard", Opponent(0));
        Attack(Player(0), Opponent(0));
        // One strike on the guard leaves the bat at 2 Health.
        Assert.Equal(2, bat.Health);
    }

    [Fact]
    public void FlySwarmSplitsOnlyIntoAnEmptySlotBesideIt()
    {
        Play("Fly_Swarm", Player(1));
        Play("Marsupial_Rat", Opponent(1));
        Attack(Opponent(1), Player(1));
        // The first split landed in slot 0 even though slot 2 was empty too; the guard then fills
        // slot 2.
        PlayableCard spawned = Player(0).Card, guard = Play("Guard", Player(2));
        Assert.Equal("Ara_Fly_Swarm", spawned.Info.name);
        Attack(Opponent(1), Player(1));
        // With both neighbours filled, the second hit spawns nothing and neither slot changes.
        Assert.Equal((spawned, guard), (Player(0).Card, Player(2).Card));
    }

    [Fact]
    public void ShockwaveHitsTheOpposingCardAndItsNeighboursEverySecondUpkeep()
    {
        Play("The_Goo", Player(0));
        Play("The_Goo_Boss", Opponent(3));
        PlayableCard[] guards = new[] { Opponent(0), Opponent(1), Opponent(2), Player(2), Player(3) }.Select(slot => Play("Guard", slot)).ToArray();
        Upkeep();
        Upkeep(false);
        // One round of upkeeps is not enough to trigger either Shockwave.
        Assert.All(guards, guard => Assert.Equal(0, guard.Status.damageTaken));
        Upkeep();
        Upkeep(false);
        // The Goo in player slot 0 hits opponent slots 0 and 1; the boss in opponent slot 3 hits
        // player slots 3 and 2; opponent slot 2 is reached by neither.
        Assert.Equal(new[] { 1, 1, 0, 1, 1 }, guards.Select(guard => guard.Status.damageTaken));
    }

    [Fact]
    public void NecromancersTouchPutsSummonedBonesIntoTheHand()
    {
        Play("Necromancer", Player(0));
        Assert.Equal("Ara_SummonedBones", Hand.Single().Info.name);
    }

    [Fact]
    public void SpectralTouchPutsAWraithIntoTheHandEverySecondUpkeep()
    {
        Play("Spectral_Necromancer", Player(0));
        Upkeep();
        // After one upkeep the hand is still empty; after three it holds exactly one Wraith.
        Assert.Empty(Hand);
        Upkeep();
        Upkeep();
        Assert.Equal("Ara_Wraith", Hand.Single().Info.name);
    }

    [Fact]
    public void NecromancersBondDiesWithoutANecromancerOnTheBoard()
    {
        // A Wraith played with no Necromancer on the board dies at once.
        Assert.True(Play("Wraith", Player(3)).Dead);
        PlayableCard necromancer = Play("Necromancer", Player(0)), bones = Play("SummonedBones", Player(1));
        Assert.False(bones.Dead);
        Run(necromancer.Die(false));
        // The summoned bones live while the Necromancer does and die when it dies.
        Assert.True(bones.Dead);
    }

    [Fact]
    public void TrapSetterSetsTrapsBesideItAndGivesShockersAndSmokeBombs()
    {
        Play("Guard", Player(0));
        Play("Tengu", Player(1));
        // Occupied slot 0 keeps its guard; only the empty slot 2 gets a trap.
        Assert.Equal(("Ara_Guard", "Ara_PoisonDartTrap"), (Player(0).Card.Info.name, Player(2).Card.Info.name));
        Upkeep();
        Upkeep();
        Upkeep();
        // Three upkeeps add these cards to the hand in this order.
        Assert.Equal(new[] { "Ara_Shocker", "Ara_Smokebomb", "Ara_Shocker" }, Hand.Select(card => card.Info.name));
    }

    [Fact]
    public void CrippledTakesAwayBaseAttackEveryOtherUpkeep()
    {
        PlayableCard crab = Play("Debug_Crab", Player(0));
        Upkeep();
        // Crab's base attack is 1: gone after one upkeep, back after the next.
        Assert.Equal(0, crab.Attack);
        Upkeep();
        Assert.Equal(1, crab.Attack);
        crab.AddTemporaryMod(new CardModificationInfo { attackAdjustment = 1 });
        Upkeep();
        // The third upkeep strips the base attack again, but the +1 modification stays, so Attack
        // is 1.
        Assert.Equal(1, crab.Attack);
    }

    [Fact]
    public void ChainPullPullsTheClosestCardIntoTheEmptySlotAndCripplesIt()
    {
        Play("Guard", Player(0));
        PlayableCard near = Play("Guard", Opponent(2)), far = Play("Guard", Opponent(3));
        Attack(Player(0), Opponent(0));
        // The guard in opponent slot 2 is nearer than the one in slot 3, so it is pulled into
        // empty slot 0 and takes 2 damage.
        Assert.Equal((near, far, 2), (Opponent(0).Card, Opponent(3).Card, near.Status.damageTaken));
        Assert.True(near.HasAbility(CrippledAbility.ability));
    }

    [Fact]
    public void ThiefStealsTheFirstSigilAndRunsAway()
    {
        PlayableCard thief = Play("CrazyThief", Player(0)), slime = Play("Slime", Opponent(0));
        Attack(Player(0), Opponent(0));
        // The thief takes the Slime's first sigil, Goo-ey, then leaves slot 0 empty without dying.
        Assert.Equal((false, true, null, false), (slime.HasAbility(GooeyAbility.ability), thief.HasAbility(GooeyAbility.ability), Player(0).Card, thief.Dead));
    }

    [Fact]
    public void ViciousThiefStealsStaysAndCripples()
    {
        PlayableCard bandit = Play("CrazyBandit", Player(0)), guard = Play("Guard", Opponent(0));
        Attack(Player(0), Opponent(0));
        Assert.Equal((false, true, bandit, true), (guard.HasAbility(ChainPullAbility.ability), bandit.HasAbility(ChainPullAbility.ability), Player(0).Card, guard.HasAbility(CrippledAbility.ability)));
        // The guard has lost Chain Pull, so its attack on the empty player slot 1 no longer pulls
        // the bandit out of slot 0.
        Attack(Opponent(0), Player(1));
        Assert.Same(bandit, Player(0).Card);
    }

    [Fact]
    public void ExhaustAttacksTheChosenCardOnlyWhenUnopposedWithThreeEnergy()
    {
        ExhaustAbility exhaust = Play("DM201", Player(0)).GetComponent<ExhaustAbility>();
        PlayableCard target = Play("Guard", Opponent(2));
        ResourcesManager resources = Singleton<ResourcesManager>.Instance;
        Board.chosenTarget = Opponent(2);
        resources.PlayerEnergy = 2;
        Run(exhaust.OnActivatedAbility());
        // With 2 energy the ability does nothing and spends nothing.
        Assert.Equal((2, 0), (resources.PlayerEnergy, target.Status.damageTaken));
        resources.PlayerEnergy = 3;
        Run(exhaust.OnActivatedAbility());
        // With 3 energy it spends all 3 and deals 2 damage to the chosen card.
        Assert.Equal((0, 2), (resources.PlayerEnergy, target.Status.damageTaken));
        Play("Guard", Opponent(0));
        resources.PlayerEnergy = 3;
        Run(exhaust.OnActivatedAbility());
        // A card now opposes DM201 in opponent slot 0, so the ability does nothing again.
        Assert.Equal((3, 2), (resources.PlayerEnergy, target.Status.damageTaken));
    }
}
