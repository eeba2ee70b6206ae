/*
 * Checks what the plugin registers at load: one tribe, eighteen sigils, thirty-two cards, three
 * starter decks, one region with its encounters, and one card pack. The last test also runs the
 * example in its own process without the pack manager. Expected values are compared as tuples or
 * sequences, so one assertion covers several fields and any change in order fails.
 */
using System.Diagnostics;
using System.Linq;
using DiskCardGame;
using Infiniscryption.PackManagement;
using InscryptionAPI.Ascension;
using InscryptionAPI.Card;
using InscryptionAPI.Regions;
using MoreStuffsidk;
using Xunit;

public class PluginTests : Game
{
    [Fact]
    public void SewerTribeIsAddedWithItsIcon()
    {
        TribeManager.TribeInfo tribe = TribeManager.NewTribes.Single();
        // Single() above fails if more than one new tribe is registered, and the icon's width is
        // pinned at 1 along with its file name.
        Assert.Equal((Plugin.Sewer_Tribe, "Sewer_Dwellers", "SewerTribe.png", 1), (tribe.tribe, tribe.name, tribe.icon.name, tribe.icon.width));
    }

    [Fact]
    public void EighteenSigilsAreAddedEachUnderItsOwnId()
    {
        // Distinct counts ids, so two sigils sharing an id would drop the count below 18.
        Assert.Equal(18, AbilityManager.AllAbilities.Select(full => full.Info.ability).Distinct().Count());
        // Reads each behaviour's static "ability" field by reflection and matches it to the
        // registered id, so a subclass such as ShockwaveAbilityBossVer must declare its own field
        // rather than reuse its base's.
        Assert.All(AbilityManager.AllAbilities, full => Assert.Equal(full.Info.ability, full.AbilityBehavior.GetField("ability").GetValue(null)));
        AbilityInfo gooey = AbilityManager.AllAbilities.Single(full => full.AbilityBehavior == typeof(GooeyAbility)).Info;
        Assert.Equal(("Goo-ey", "[creature] will only ever take 1 Damage.", 4, "pixel_gooability.png"), (gooey.rulebookName, gooey.rulebookDescription, gooey.powerLevel, gooey.pixelIcon.name));
        // Exactly one registered sigil may be activated, and its texture is checked by name.
        Assert.Equal("ActivatedExhaust.png", AbilityManager.AllAbilities.Single(full => full.Info.activated).Texture.name);
    }

    [Fact]
    public void ThirtyTwoCardsAreAddedWithTheirStatsSigilsAndArt()
    {
        // Only cards named with the "Ara_" prefix are counted.
        Assert.Equal(32, CardLoader.AllData.Count(card => card.name.StartsWith("Ara_")));
        CardInfo goo = CardLoader.GetCardByName("Ara_The_Goo_Boss"), dm201 = CardLoader.GetCardByName("Ara_DM201");
        Assert.Equal(("The Goo", 1, 10, 2, 5, "Goo.png", "pixel_goo.png"), (goo.displayedName, goo.Attack, goo.Health, goo.cost, goo.bonesCost, goo.portraitTex.name, goo.pixelPortrait.name));
        // Sequence equality, so the four sigils must also appear in this order.
        Assert.Equal(new[] { ShockwaveAbilityBossVer.ability, CausticAbility.ability, Ability.MadeOfStone, Ability.SplitStrike }, goo.abilities);
        // Single() requires exactly one trait and one tribe, and the Goo carries two appearance
        // behaviours.
        Assert.Equal((Trait.Uncuttable, Plugin.Sewer_Tribe, 2), (goo.traits.Single(), goo.tribes.Single(), goo.appearanceBehaviour.Count));
        Assert.Equal((1, 0, 5), (dm201.cost, dm201.bonesCost, dm201.energyCost));
        // Both ice-cube cards are checked by the card that appears when they die.
        Assert.Equal("Ara_AngeredBrute", CardLoader.GetCardByName("Ara_GnollBrute").iceCubeParams.creatureWithin.name);
        Assert.Equal("Ara_Dew", CardLoader.GetCardByName("Ara_Sewers_Grass").iceCubeParams.creatureWithin.name);
    }

    [Fact]
    public void ThreeStarterDecksHoldTheirCards()
    {
        // Each deck is flattened to "title icon: card names" so one sequence compare checks decks,
        // icons, card lists and their order.
        Assert.Equal(new[] { "Sewers sewersicon.png: Marsupial Rat, Sewer Snake, Sewer Crab", "Slimes slimeicon.png: The Goo, Slime, Fly Swarm", "Prisons prisonsdeckicon.png: ShackledBones, Prison Guard, Crazy Thief" },
            StarterDeckManager.NewDecks.Select(deck => $"{deck.Info.title} {deck.Info.iconSprite.name}: {string.Join(", ", deck.Info.cards.Select(card => card.displayedName))}"));
    }

    [Fact]
    public void SewersRegionHoldsTheFourSewerEncounters()
    {
        (RegionData region, int tier) = RegionManager.NewRegions.Single();
        Assert.Equal(("Sewers", 0, Plugin.Sewer_Tribe), (region.name, tier, region.dominantTribes.Single()));
        // Encounters are compared in order, and each one is checked below for the Sewer tribe and
        // three turns.
        Assert.Equal(new[] { RatcounterClass.encounter, Snakecounter.encounter, Flycounter.encounter, Slimecounter.encounter }, region.encounters);
        Assert.All(region.encounters, encounter => Assert.Equal((Plugin.Sewer_Tribe, 3), (encounter.dominantTribes.Single(), encounter.turns.Count)));
        // Every blueprint in every turn of every encounter must name a card.
        Assert.All(region.encounters.SelectMany(encounter => encounter.turns).SelectMany(turn => turn), blueprint => Assert.NotNull(blueprint.card));
        // The third turn of the slime encounter holds only the boss.
        Assert.Equal("Ara_The_Goo_Boss", Slimecounter.encounter.turns[2].Single().card.name);
        Assert.Equal(new[] { "Ara_Puddle", "Ara_Sewers_Grass" }, region.terrainCards.Select(card => card.name));
        Assert.Contains(CardLoader.GetCardByName("Ara_Fly_Swarm"), region.likelyCards);
    }

    [Fact]
    public void PackIsMadeOnlyWhenThePackManagerIsInstalled()
    {
        // GetPackInfo makes one entry per mod prefix, so a single entry means one pack was
        // requested.
        PackInfo pack = PackManager.Packs.Values.Single();
        Assert.Equal(("Shatteredscryption", "shatteredscryption_icon_packmanager.png", PackInfo.PackMetacategory.LeshyPack), (pack.Title, pack.Texture.name, pack.ValidFor.Single()));
        Assert.StartsWith("Cards directly inspired by Pixel Dungeon", pack.Description);
        // The example runs as its own process so its plugin load starts from fresh static state,
        // with the pack manager switched off by the flag.
        Process example = Process.Start(new ProcessStartInfo("dotnet", "example.dll --no-packmanager") { RedirectStandardOutput = true, WorkingDirectory = System.AppContext.BaseDirectory });
        // Output is read to the end before WaitForExit so a full pipe cannot block the child
        // process.
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        Assert.Contains("Region Sewers", output);
        // The region is still registered without the pack manager, but no pack line is printed.
        Assert.DoesNotContain("Pack:", output);
    }
}
