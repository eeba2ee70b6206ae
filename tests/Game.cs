/*
 * Test base that every test class derives from: its helpers reach the board, hand, turn and combat
 * managers through their singletons and run game coroutines on the board. These singletons are
 * shared, so the assembly attribute below turns off parallel tests to keep one test's battle from
 * mixing with another's.
 */
using System.Collections;
using System.Collections.Generic;
using DiskCardGame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the plugin once, as the example does; each test then plays on a new battle.
public abstract class Game
{
    static Game() => Host.Load(new string[0]);

    protected Game() => BoardManager.NewBattle();

    protected static BoardManager Board => Singleton<BoardManager>.Instance;
    protected static List<PlayableCard> Hand => Singleton<PlayerHand>.Instance.CardsInHand;
    protected static CardSlot Player(int index) => Board.PlayerSlotsCopy[index];
    protected static CardSlot Opponent(int index) => Board.OpponentSlotsCopy[index];
    protected static void Run(IEnumerator routine) => Board.StartCoroutine(routine);
    protected static void Upkeep(bool playerUpkeep = true) => Run(Singleton<TurnManager>.Instance.DoUpkeepPhase(playerUpkeep));
    protected static void Attack(CardSlot from, CardSlot to) => Run(Singleton<CombatPhaseManager>.Instance.SlotAttackSlot(from, to));

    /// <summary>
    /// Names are given without the mod prefix: Play("Guard", Player(0)) looks up "Ara_Guard",
    /// spawns it and resolves it into player slot 0.
    /// </summary>
    protected static PlayableCard Play(string name, CardSlot slot)
    {
        PlayableCard card = CardSpawner.SpawnPlayableCard(CardLoader.GetCardByName("Ara_" + name));
        Run(Board.ResolveCardOnBoard(card, slot));
        return card;
    }
}
