/*
 * Registers Inscryption content through the InscryptionAPI when BepInEx loads the plugin: a custom
 * tribe, eighteen sigils, the cards that carry them, four encounters and three starter decks, and
 * later a region and an optional card pack. Awake runs everything in a fixed order because later
 * steps read static state that earlier steps fill. The tribe id lands in Sewer_Tribe, and each
 * sigil id lands in a static ability field of its behaviour class, before any card builder
 * references them. Cards are built with the API's fluent extension methods and handed to
 * CardManager. Starter decks look cards up by their prefixed names, so they come last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Bootstrap;
using BepInEx.Logging;
using UnityEngine.Events;
using Infiniscryption.PackManagement;
using InscryptionAPI;
using DiskCardGame;
using UnityEngine;
using HarmonyLib;
using System.Reflection;
using InscryptionAPI.Ascension;
using InscryptionAPI.Helpers;
using InscryptionAPI.Helpers.Extensions;
using InscryptionAPI.Card;

namespace MoreStuffsidk
{
    /// <summary>
    /// The hard dependency makes BepInEx load the InscryptionAPI plugin first and refuse to load
    /// this one without it, which every manager call below relies on.
    /// </summary>
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(GUID, Name, Version)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Plugin id given to BepInEx; it is also the Harmony patch id and the owner of the starter
        /// decks, and the sigil id strings below begin with it.
        /// </summary>
        public const string GUID = "lordarel.inscryption.Shatteredscryption";
        public const string Name = "LorviLia";
        private const string Version = "1.0.0";
        /// <summary>
        /// Mod prefix passed to every CardManager and TribeManager call; the API joins it to the
        /// card name, which is why lookups use names such as "Ara_Marsupial_Rat" and "Ara_Dew".
        /// CreatePack also uses it as the pack key.
        /// </summary>
        private const string PluginPrefix = "Ara";

        /// <summary>
        /// Static so other classes can log through it; it is assigned at the start of Awake, so it
        /// is null before then.
        /// </summary>
        internal static ManualLogSource Log;
    
        /// <summary>
        /// Holds the Harmony instance that carries every patch in this assembly.
        /// </summary>
        private static Harmony _harmony;
        /// <summary>
        /// Tribe value returned by TribeManager; it stays at the enum's default until AddSewerTribe
        /// runs, so every card that calls AddTribes(Sewer_Tribe) must be built after that.
        /// </summary>
        public static Tribe Sewer_Tribe;

        /// <summary>
        /// Called once by Unity when BepInEx adds the plugin component. The order is load-bearing:
        /// tribe, then sigils, then cards, then encounters, then starter decks.
        /// </summary>
        private void Awake()
        {
            // Logger is the per-plugin source BepInEx supplies; copying it to the static field
            // lets code outside this instance write to it.
            Log = this.Logger;
            Logger.LogInfo("Loaded LorviLia!");
            // Applies every Harmony patch class in this assembly under the plugin's GUID before
            // any content is registered.
            _harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), GUID);
            // Must stay first among the content steps; see Sewer_Tribe.
            AddSewerTribe();
            Log.LogInfo("Loaded tribes");

            // Each sigil method stores its registered id in a static field of its behaviour class.
            // The card builders below read those fields, so a card built before its sigil would
            // receive the default Ability value instead.
            AddShockwaveBossVer();
            AddGooey();
            AddEvasion();
            AddCaustic();
            AddDOT();
            AddShockwave();
            AddFlySwarmAbility();
            AddSummonSkeleton();
            AddNecromancer_Bond();
            AddBonesplosion();
            AddCrippled();
            Addchainpull();
            AddThief();
            AddThief_Vicious();
            AddSummonWraith();
            AddTrapSetter();
            AddExhaust();
            AddVampiric();
            Log.LogInfo("Loaded Sigils");



            // Sewer tribe cards
            AddMarsupialRat();
            AddAlbinoRat();
            AddGnollScout();
            AddSewerCrab();
            AddSlime();
            AddCaustic_Slime();
            AddTheGoo();
            AddSewerSnake();
            AddFlySwarm();
            AddPuddle();
            AddGrass();
            AddDew();
            // Boss copy of The Goo; it has no meta categories, so it stays out of the choice and
            // trader pools that the other sewer cards join.
            AddGooBossOnly();
            // Prison cards
            AddSkeleton();
            AddSummonedBones();
            AddNecromancer();
            AddSpectral_Necromancer();
            AddGuard();
            AddDm100();
            AddCrazyThief();
            AddCrazyBandit();
            AddWraith();
            AddShocker();
            Addsmokebomb();
            AddPoisonDartTrap();
            AddTengu();
            AddDM200();
            AddDM201();
            AddVampireBat();
            // The angered form is registered just before the brute whose Ice Cube names it.
            AddGnollBruteAngered();
            AddGnollBrute();
            // Debug card with no meta categories and an empty cost; it is registered but placed in
            // no reward pool or deck here.
            AddDebugCrab();

            Log.LogInfo("Loaded Cards");
            // Encounters are set up only after every card and sigil has been registered.
            RatcounterClass.AddEncounter();
            Snakecounter.AddEncounter();
            Flycounter.AddEncounter();
            Slimecounter.AddEncounter();
            Log.LogInfo("Loaded Encounters");


            // Each starter deck is a ScriptableObject holding a title, an icon and three cards.
            // The cards are fetched by full prefixed name, so this block must follow card
            // registration, and each name must equal "Ara_" plus the internal name given to
            // CardManager.New.
            StarterDeckInfo info = ScriptableObject.CreateInstance<StarterDeckInfo>();
            info.title = "Sewers";
            // The SpriteType argument makes TextureHelper build the sprite with the starter deck
            // icon layout rather than a card portrait layout.
            info.iconSprite = TextureHelper.GetImageAsSprite("sewersicon.png", TextureHelper.SpriteType.StarterDeckIcon);
            info.cards = new List<CardInfo>
            {
                CardLoader.GetCardByName("Ara_Marsupial_Rat"),
                CardLoader.GetCardByName("Ara_Sewer_Snake"),
                CardLoader.GetCardByName("Ara_Sewer_Crab")

            };

            // Registers the deck under this plugin's GUID; the last argument is the unlock level,
            // and 0 makes the deck available without further unlocking.
            StarterDeckManager.Add(Plugin.GUID, info, 0);

            // Second deck, built the same way from the slime-themed sewer cards; the third below
            // uses prison cards.
            StarterDeckInfo info2 = ScriptableObject.CreateInstance<StarterDeckInfo>();
            info2.title = "Slimes";
            info2.iconSprite = TextureHelper.GetImageAsSprite("slimeicon.png", TextureHelper.SpriteType.StarterDeckIcon);
            info2.cards = new List<CardInfo>
            {
                CardLoader.GetCardByName("Ara_The_Goo"),
                CardLoader.GetCardByName("Ara_Slime"),
                CardLoader.GetCardByName("Ara_Fly_Swarm")

            };

            StarterDeckManager.Add(Plugin.GUID, info2, 0);

            StarterDeckInfo info3 = ScriptableObject.CreateInstance<StarterDeckInfo>();
            info3.title = "Prisons";
            info3.iconSprite = TextureHelper.GetImageAsSprite("prisonsdeckicon.png", TextureHelper.SpriteType.StarterDeckIcon);
            info3.cards = new List<CardInfo>
            {
                CardLoader.GetCardByName("Ara_ShackledBones"),
                CardLoader.GetCardByName("Ara_Guard"),
                CardLoader.GetCardByName("Ara_CrazyThief")

            };

            StarterDeckManager.Add(Plugin.GUID, info3, 0);
        
            Log.LogInfo("Loaded Starter Decks");

        }

        /// <summary>
        /// Unity calls Start after Awake, by which point the chainloader's table of loaded plugins
        /// can be checked for the pack manager.
        /// </summary>
        void Start()
        {
            // The table is keyed by plugin GUID. Pack manager types are only referenced inside
            // CreatePack, so Start itself can be compiled and run when that plugin's assembly is
            // absent.
            if (Chainloader.PluginInfos.ContainsKey("zorro.inscryption.infiniscryption.packmanager"))
                CreatePack();
            // Region registration runs on every start, whether or not the pack was created.
            SewerRegion.AddRegion();
            Log.LogInfo("Loaded Regions");
        }
        /// <summary>
        /// Describes this mod's card pack to the pack manager. GetPackInfo is keyed by the same
        /// "Ara" prefix the cards carry, which ties those cards to this pack.
        /// </summary>
        public static void CreatePack()
        {
            PackInfo packInfo = PackManager.GetPackInfo(PluginPrefix);
            packInfo.Title = "Shatteredscryption";
            packInfo.SetTexture(TextureHelper.GetImageAsTexture("shatteredscryption_icon_packmanager.png"));
            packInfo.Description = "Cards directly inspired by Pixel Dungeon, more specifically Shattered Pixel Dungeon.";
            // Marks the pack as valid for the Leshy (Act 1) card pool.
            packInfo.ValidFor.Add(PackInfo.PackMetacategory.LeshyPack);
        }
        /// <summary>
        /// Each card builder follows the same steps. CardManager.New takes the internal name,
        /// display name, attack, health and an optional description. SetCost sets the cost, and the
        /// portrait setters attach the art. Tribes, meta categories and sigils come next, and
        /// CardManager.Add registers the card under the prefix. ChoiceNode and TraderOffer place a
        /// card in the card-choice and trader pools.
        /// </summary>
        private void AddMarsupialRat()
        {
            // SetCost(1) is a blood cost of 1 with no bones or energy; the emissive portrait is
            // the glow layer drawn over the main art.
            CardInfo info = CardManager.New(PluginPrefix, "Marsupial_Rat", "Marsupial Rat", 1, 2,
                "Marsupial rats are aggressive but rather weak denizens of the sewers, they are suprisingly large.").SetCost(1)
                .SetDefaultPart1Card().SetPortrait("Marsupial_Rat.png").SetEmissivePortrait("Rat_emission.png")
                .AddTribes(Sewer_Tribe)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer).SetPixelPortrait("pixel_rat.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddAlbinoRat()
        {
            // Carries Caustic, so AddCaustic must already have run; the named argument bonesCost:
            // 4 leaves the blood cost at zero.
            CardInfo info = CardManager.New(PluginPrefix, "Albino_Rat", "Albino Rat", 1, 2,
                "The Albino Rat, a rare breed of Marsupial Rat with white fur and jagged teeth.").SetCost(bonesCost: 4).SetDefaultPart1Card().SetPortrait("Albino_Rat.png").SetEmissivePortrait("Rat_emission.png")
                .AddAbilities(CausticAbility.ability)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            CardManager.Add(PluginPrefix, info);

        }
        private void AddGnollScout()
        {
            // SetCost(1, 2) fills the first two positional costs, blood 1 and bones 2; one
            // AddTribes call adds both a vanilla tribe and the custom one.
            CardInfo info = CardManager.New(PluginPrefix, "Gnoll_Scout", "Gnoll Scout", 2, 2,
                "Gnolls are hyena like humanoids, this Scout only dwells in the Sewers.").SetCost(1, 2).SetDefaultPart1Card()
                .SetPortrait("gnoll_scout.png").SetEmissivePortrait("scout_emmision.png")
                .AddTribes(Tribe.Canine, Sewer_Tribe)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddSewerCrab()
        {
            // Submerge and Strafe are vanilla sigils, so they need no registration step in Awake.
            CardInfo info = CardManager.New(PluginPrefix, "Sewer_Crab", "Sewer Crab", 1, 4,
                "These huge Crabs are at the top of the food chain in the Sewers, they are extremely fast,").SetCost(2).SetDefaultPart1Card()
                .SetPortrait("Sewer_crab.png").SetEmissivePortrait("Crab_emmision.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(Ability.Submerge,Ability.Strafe)
                .AddTribes(Sewer_Tribe).SetPixelPortrait("pixel_crab.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddDebugCrab()
        {
            // SetCost() with no arguments leaves every cost at zero, so the card costs nothing to
            // play.
            CardInfo info = CardManager.New(PluginPrefix, "Debug_Crab", "Debug Crab", 1, 2,
                "The Debug Crab, this is not yours only mine").SetCost()
                .SetPortrait("Sewer_crab.png").SetEmissivePortrait("Crab_emmision.png")
                .AddAbilities(CrippledAbility.ability)
                .SetPixelPortrait("pixel_crab.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddSlime()
        {
            // Gooey comes from AddGooey, the second sigil step in Awake.
            CardInfo info = CardManager.New(PluginPrefix, "Slime", "Slime", 1, 2,
                "Slimes are strange, slightly magical creatures with a rubbery outer body and liquid core.").SetCost(1).SetDefaultPart1Card()
                .SetPortrait("slime.png").SetEmissivePortrait("slime_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(GooeyAbility.ability)
                .AddTribes(Sewer_Tribe).SetPixelPortrait("pixel_slime.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddCaustic_Slime()
        {
            CardInfo info = CardManager.New(PluginPrefix, "Caustic_Slime", "Caustic Slime", 1, 3,
                "This Caustic Slime seems to have been tainted by the dark magic coming from below, it has lost its green color and drips with caustic ooze.")
                .SetCost(2).SetDefaultPart1Card()
                .SetPortrait("caustic_slime.png").SetEmissivePortrait("slime_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(GooeyAbility.ability, CausticAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddTheGoo()
        {
            // SetCost(2, 5) asks for 2 blood and 5 bones together; the Rare meta category and the
            // rare background mark it as a rare pick.
            CardInfo info = CardManager.New(PluginPrefix, "The_Goo", "The Goo", 1, 8,
                "Little is known about the Goo, its quite possible that its not even a creature but rather a conglomerate of substances from the sewers that gained rudiments of free will.").SetCost(2, 5)
                .SetPortrait("Goo.png").SetEmissivePortrait("Goo_emission.png")
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(Sewer_Tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground)
                .AddAbilities(ShockwaveAbility.ability, CausticAbility.ability).SetPixelPortrait("pixel_goo.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddGooBossOnly()
        {
            // Same display name and art as The Goo, but 10 health instead of 8. It adds the
            // Uncuttable trait and gold emission, and it swaps the player Shockwave for the boss
            // version. Vanilla Made of Stone and Split Strike are added alongside it.
            CardInfo info = CardManager.New(PluginPrefix, "The_Goo_Boss", "The Goo", 1, 10,
                "Little is known about the Goo, its quite possible that its not even a creature but rather a conglomerate of substances from the sewers that gained rudiments of free will.").SetCost(2, 5)
                .SetPortrait("Goo.png").SetEmissivePortrait("Goo_emission.png")
                .AddTraits(Trait.Uncuttable)
                .AddTribes(Sewer_Tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, CardAppearanceBehaviour.Appearance.GoldEmission)
                .AddAbilities(ShockwaveAbilityBossVer.ability, CausticAbility.ability,Ability.MadeOfStone,Ability.SplitStrike).SetPixelPortrait("pixel_goo.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddSewerSnake()
        {
            // AddTribes is called twice; each call adds to the card's tribe list, so the snake
            // ends up with both the sewer tribe and Reptile.
            CardInfo info = CardManager.New(PluginPrefix, "Sewer_Snake", "Sewer Snake", 1, 1,
                "These oversized serpents are capable of slithering around blows, making them quite hard to hit.").SetCost(1).SetDefaultPart1Card().SetPortrait("Sewer_Snake.png").SetEmissivePortrait("Snake_emmision.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(EvasionAbility.ability)
                .AddTribes(Sewer_Tribe)
                .AddTribes(Tribe.Reptile).SetPixelPortrait("pixel_snake.png");
            CardManager.Add(PluginPrefix, info);
        }
        private void AddFlySwarm()
        {
            // Flying is vanilla; the Fly Swarm sigil comes from AddFlySwarmAbility.
            CardInfo info = CardManager.New (PluginPrefix, "Fly_Swarm", "Fly Swarm", 1, 2,
                "A deadly swarm of flies, every attack dealt will split it into two smaller but equally dangerous swarms.").SetCost(bonesCost: 4).SetDefaultPart1Card().SetPortrait("Fly_Swarm.png").SetEmissivePortrait("Fly_Emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(FlyswarmAbility.ability, Ability.Flying)
                .AddTribes(Sewer_Tribe)
                .AddTribes(Tribe.Insect).SetPixelPortrait("pixel_swarm.png");
            CardManager.Add(PluginPrefix, info);

        }



        private void AddSkeleton()
        {
            // Internal and display names are both "ShackledBones", so "Ara_ShackledBones" is the
            // name the Prisons starter deck looks up.
            CardInfo info = CardManager.New(PluginPrefix, "ShackledBones", "ShackledBones", 2, 2,
                "A Skeleton composed of the corpses of unlucky adventurers and inhabitants of the prison.").SetCost(bonesCost: 5).SetDefaultPart1Card().SetPortrait("shackled_bones.png").SetPixelPortrait("pixel_skeleton.png").SetEmissivePortrait("Skeleton_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(BonesplosionAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddSummonedBones()
        {
            // Summoned variant: 1-bone cost, no description, and an empty AddMetaCategories call,
            // so it joins no pool. It carries Necromancers Bond on top of Bonesplosion.
            CardInfo info = CardManager.New(PluginPrefix, "SummonedBones", "SummonedBones", 2, 2).SetCost(bonesCost: 1).SetPortrait("revived_shacklebones.png").SetEmissivePortrait("Skeleton_emission.png")
                .AddMetaCategories()
                .AddAbilities(BonesplosionAbility.ability, Necromancer_BondAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddNecromancer()
        {
            // Necromancers Touch comes from AddSummonSkeleton.
            CardInfo info = CardManager.New(PluginPrefix, "Necromancer", "Necromancer", 1, 1, "These apprentice dark mages have flocked to the prison, it is the perfect place to practive their evil craft.").SetCost(2).SetDefaultPart1Card().SetPortrait("necromancer.png").SetEmissivePortrait("necromancer_emmision.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(SummonSkeletonAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddSpectral_Necromancer()
        {
            // Spectral Touch comes from AddSummonWraith.
            CardInfo info = CardManager.New(PluginPrefix, "Spectral_Necromancer", "Spectral Necromancer", 1, 1,
                "A Ghost, barely clinging on to this realm. It will bring its Wraith friends along.")
                .SetCost(bonesCost: 5).SetDefaultPart1Card().SetPortrait("Spectral_Necromancer.png").SetEmissivePortrait("necromancer_emmision.png").AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(SummonWraithAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddGuard()
        {
            // Chain Pull comes from Addchainpull in the sigil steps.
            CardInfo info = CardManager.New(PluginPrefix, "Guard", "Prison Guard", 2, 5,
                "Once keeper of the Prison, this Guard has long since become no different than the inmates.").SetCost(3).SetDefaultPart1Card().SetPortrait("prison_guard.png") .SetPixelPortrait("pixel_guard.png").SetEmissivePortrait("guard_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(ChainPullAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddDm100()
        {
            // Mixed cost: blood 1 positionally and, through the named argument, energy 3.
            CardInfo info = CardManager.New(PluginPrefix, "Dm100", "Dm100", 1, 2,
                "The Dm-100, an early model of dwarfen Defense Machine, its shocks proved too weak so it was gifted to the prison above.").SetCost(1, energyCost: 3).SetDefaultPart1Card().SetPortrait("Dm100.png").SetEmissivePortrait("Dm_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(Ability.Sentry);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddCrazyThief()
        {
            // No description argument is passed; the Thief sigil comes from AddThief.
            CardInfo info = CardManager.New(PluginPrefix, "CrazyThief", "Crazy Thief", 1, 4).SetCost(2).SetDefaultPart1Card().SetPortrait("Crazy_thief.png").SetPixelPortrait("pixel_thief.png").SetEmissivePortrait("thief_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(ThiefAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddCrazyBandit()
        {
            // The Vicious Thief sigil comes from AddThief_Vicious; like Crazy Thief it has no
            // description.
            CardInfo info = CardManager.New(PluginPrefix, "CrazyBandit", "Crazy Bandit", 1, 1).SetCost(bonesCost: 4).SetDefaultPart1Card().SetPortrait("Crazy_Bandit.png").SetPixelPortrait("pixel_thief.png").SetEmissivePortrait("thief_emission.png")
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAbilities(ViciousThiefAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddWraith()
        {
            // Like SummonedBones it has no meta categories and no description; it pairs
            // Necromancers Bond with Evasion.
            CardInfo info = CardManager.New(PluginPrefix, "Wraith", "Wraith", 2,1).SetCost(bonesCost: 1).SetPortrait("Wraith.png")
                .AddAbilities(EvasionAbility.ability,Necromancer_BondAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddShocker()
        {
            // Terrain card with 0 attack, the Terrain trait and the terrain background; it carries
            // the player Shockwave sigil.
            CardInfo info = CardManager.New(PluginPrefix, "Shocker", "Shocker", 0, 1)
                .AddTraits(Trait.Terrain)
                .AddAppearances(CardAppearanceBehaviour.Appearance.TerrainBackground)
                .SetPortrait("shocker.png")
                .AddAbilities(ShockwaveAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddPoisonDartTrap()
        {
            // Sharp is vanilla; Caustic is the custom sigil from AddCaustic.
            CardInfo info = CardManager.New(PluginPrefix, "PoisonDartTrap", "Poison Dart Trap", 0, 1)
                .SetPortrait("poison_dart_trap.png")
                .AddTraits(Trait.Terrain)
                .AddAppearances(CardAppearanceBehaviour.Appearance.TerrainBackground)
                .AddAbilities(Ability.Sharp, CausticAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void Addsmokebomb()
        {
            // Zero-attack terrain that carries Bonesplosion and Damage over time.
            CardInfo info = CardManager.New(PluginPrefix, "Smokebomb", "Smoke Bomb", 0, 3)
                .SetPortrait("smokebomb.png")
                .AddTraits(Trait.Terrain)
                .AddAppearances(CardAppearanceBehaviour.Appearance.TerrainBackground)
                .AddAbilities(BonesplosionAbility.ability, DotAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddTengu()
        {
            // Pairs the Trap Setter sigil from AddTrapSetter with vanilla Sentry.
            CardInfo info = CardManager.New(PluginPrefix, "Tengu", "Tengu", 1, 7, 
                "Tengu, a famous and enigmatic Asassin, he is held down with large clasps on his wrists and knees, though he seems to have gotten rid of his chains long ago.")
                .SetCost(3).SetPortrait("Tengu.png").SetEmissivePortrait("Tengu_emission.png")
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground)
                .AddAbilities(TrapSetterAbility.ability, Ability.Sentry);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddDM200() 
        {
            // bonesCost: 3 and energyCost: 5 are named, so blood stays 0. Exhaust is an activated
            // sigil; see AddExhaust.
            CardInfo info = CardManager.New(PluginPrefix, "DM200", "DM200", 2, 3,
                "The DM-200 is the second generation of dwarven 'defense machine', which was designed to protect dwarven miners in the caves and city below.")
                .SetCost(bonesCost: 3, energyCost: 5).SetDefaultPart1Card().SetPortrait("Dm200.png").SetEmissivePortrait("Dm200Emission.png")
                .AddAbilities(ExhaustAbility.ability, Ability.Reach);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddDM201()
        {
            // Blood 1 positionally plus energy 5 by name; the stationary model carries Exhaust but
            // not Reach.
            CardInfo info = CardManager.New(PluginPrefix, "DM201", "DM201", 2, 4,
                "The dwarves briefly experimented with more heavily emphasizing the DM-200's lack of mobility and created some DM models that are entirely stationary.")
                .SetCost(1, energyCost: 5).SetDefaultPart1Card().SetPortrait("Dm201.png").SetEmissivePortrait("Dm200Emission.png")
                .AddAbilities(ExhaustAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }

        private void AddVampireBat()
        {
            // Vampiric Strike comes from AddVampiric.
            CardInfo info = CardManager.New(PluginPrefix, "VampireBat", "Vampire Bat", 1, 1, "These brisk and tenacious inhabitants of the caves are much more dangerous than they seem. ").SetCost(1).SetDefaultPart1Card()
                .SetPortrait("Vampire_Bat.png").SetEmissivePortrait("Vampire_Bat_Emissions.png").AddAbilities(VampiricAbility.ability);
            CardManager.Add(PluginPrefix, info);
        }

        private void AddGnollBrute()
        {
            // SetIceCube names the card that replaces this one when the vanilla Ice Cube sigil
            // triggers on its death. "Ara_AngeredBrute" is the prefixed name from
            // AddGnollBruteAngered, a 3/2 with Damage over time.
            CardInfo info = CardManager.New(PluginPrefix, "GnollBrute", "Gnoll Brute", 2, 2,
                "Brutes are the largest, strongest, and toughest of all gnolls. When mortally wounded, they go berserk.")
                .SetCost(2).SetDefaultPart1Card().SetPortrait("gnoll_Brute.png").SetEmissivePortrait("brute_emission.png")
                .AddTribes(Tribe.Canine).SetIceCube("Ara_AngeredBrute")
                .AddAbilities(Ability.IceCube);

            CardManager.Add(PluginPrefix, info);
        }
        private void AddGnollBruteAngered()
        {
            // Berserk form: 3 attack instead of the brute's 2. It gets no SetDefaultPart1Card and
            // no meta categories, so it appears through the brute's Ice Cube.
            CardInfo info = CardManager.New(PluginPrefix, "AngeredBrute", "Angered Brute", 3, 2,
                "Brutes are the largest, strongest, and toughest of all gnolls. When mortally wounded, they go berserk.")
                .SetCost(2).SetPortrait("brute_angered.png").SetEmissivePortrait("brute_emission.png")
                .AddTribes(Tribe.Canine)
                .AddAbilities(DotAbility.ability);

            CardManager.Add(PluginPrefix, info);
        }
        private void AddPuddle()
        {
            // The description is passed as null explicitly; the card is terrain carrying the
            // vanilla PreventAttack sigil.
            CardInfo info = CardManager.New(PluginPrefix, "Puddle", "Puddle", 0, 1,
                null).SetPortrait("Puddle.png")
                .AddTraits(Trait.Terrain)
                .AddAppearances(CardAppearanceBehaviour.Appearance.TerrainBackground)
                .AddAbilities(Ability.PreventAttack);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddDew()
        {
            // Morsel adds this card's stats to the card it is sacrificed for; Dew is 0/1, so
            // sacrificing it gives +0 attack and +1 health.
            CardInfo info = CardManager.New(PluginPrefix, "Dew", "Dew", 0, 1,
                null).SetPortrait("Dew.png")
                .AddAbilities(Ability.Morsel);
            CardManager.Add(PluginPrefix, info);
        }
        private void AddGrass()
        {
            // The Ice Cube target "Ara_Dew" is the card built by AddDew, which Awake registers
            // right after this one.
            CardInfo info = CardManager.New(PluginPrefix, "Sewers_Grass", "Sewer Grass", 0, 2,
                "Placeholder").SetPortrait("Sewer_grass.png").SetIceCube("Ara_Dew")
                .AddAbilities(Ability.IceCube);
            CardManager.Add(PluginPrefix, info);
        }



        //Abilities
        private void AddBonesplosion()
        {
            // Each sigil builder calls AbilityManager.New with an id string, the rulebook name,
            // the rulebook text (the game fills in the card's name for [creature]), the behaviour
            // class and the icon file. SetDefaultPart1Ability prepares it for Act 1, and
            // SetPixelAbilityIcon adds the pixel icon where one is given. The returned
            // info.ability is then copied to the class's static field.
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.bonesplosionability",
                "Bonesplosion",
                "[creature] will explode on death, dealing 1 Damage to all adjacent Cards.",
                typeof(BonesplosionAbility), "bonesplosion.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("bonesplosion_pixel.png"));
            BonesplosionAbility.ability = info.ability;
            // powerLevel is the game's strength rating for a sigil. Ratings here run from -4
            // (Necromancers Bond) to 5, and the drawback sigils get the negative ones.
            info.powerLevel = 0;
        }
        private void AddCaustic()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.causticability",
                "Caustic",
                "Any attack [creature] performs will apply a Damage over time effect to the Card hit.",
                typeof(CausticAbility), "ability_caustic.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_caustic.png"));
            // Read by Albino Rat, Caustic Slime, both Goo cards and Poison Dart Trap.
            CausticAbility.ability = info.ability;
            info.powerLevel = 4;
        }
        private void Addchainpull()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.chainpullability",
                "Chain Pull",
                "[creature] will pull the closest oppenent Card in front of itself and cripple that card upon attacking.",
                typeof(ChainPullAbility), "ability_chain_pull.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("Chain_Pull_Pixel.png"));
            // Read by the Prison Guard.
            ChainPullAbility.ability = info.ability;
            info.powerLevel = 2;
        }
        private void AddCrippled()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.crippledability",
                "Crippled",
                "[creature] will only attack every second turn after it is played. If buffed, it will not skip turns, but is significantly weaker on the turn it would normally skip.",
                typeof(CrippledAbility), "ability_crippled.png").SetDefaultPart1Ability();
            // No pixel icon is set for this sigil, and the Debug Crab is the only card here that
            // carries it.
            CrippledAbility.ability = info.ability;
            info.powerLevel = -3;
        }
        private void AddDOT()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.gooeyability",
                "Damage over time",
                "[creature] will take 1 Damage per turn until [creature] perishes.",
                typeof(DotAbility), "ability_dot.png").SetDefaultPart1Ability();
            // Read by Smoke Bomb and Angered Brute.
            DotAbility.ability = info.ability;
            info.powerLevel = -2;
        }
        private void AddEvasion()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.evasionability",
                "Evasion",
                "[creature] will only take Damage 25 percent of the time.",
                typeof(EvasionAbility), "ability_evasion.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_evasion.png"));
            // Read by Sewer Snake and Wraith.
            EvasionAbility.ability = info.ability;
            info.powerLevel = 5;
        }
        private void AddExhaust()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.exhaustability",
                "Exhaust",
                "Activate:Pay 3 Energy for [creature] to attack a card of your choosing, this only works if this Card is unopposed.",
                typeof(ExhaustAbility), "ActivatedExhaust.png").SetDefaultPart1Ability();
            ExhaustAbility.ability = info.ability;
            info.powerLevel = 2;
            // Marks the sigil as activated, so the player triggers it from the board instead of it
            // firing on its own; DM200 and DM201 carry it.
            info.activated = true;
        }
        private void AddFlySwarmAbility()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.flyswarmability",
                "Fly Swarm",
                "Upon being attacked, [creature]  will create a Fly Swarm on an open adjacent Slot.",
                typeof(FlyswarmAbility), "ability_flyswarm.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_flyswarm.png"));
            // Read by Fly Swarm alongside vanilla Flying.
            FlyswarmAbility.ability = info.ability;
            info.powerLevel = 5;
        }
        private void AddGooey()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.gooeyability",
                "Goo-ey",
                "[creature] will only ever take 1 Damage.",
                typeof(GooeyAbility), "ability_gooey.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_gooability.png"));
            // Read by Slime and Caustic Slime.
            GooeyAbility.ability = info.ability;
            info.powerLevel = 4;
        }
        private void AddNecromancer_Bond()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.necromancer_bondability",
                "Necromancers Bond",
                "[creature] will die if there is no Necromancer on the Board.",
                typeof(Necromancer_BondAbility), "Necromancer_Bond.png").SetDefaultPart1Ability();
            // -4 is the lowest rating here; SummonedBones and Wraith carry this sigil.
            Necromancer_BondAbility.ability = info.ability;
            info.powerLevel = -4;
        }
        private void AddShockwaveBossVer()
        {
            // Shares its name, text and icons with the player Shockwave but gets neither
            // SetDefaultPart1Ability nor a powerLevel. Among the cards built here, only
            // The_Goo_Boss carries it.
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.shockwavebossverability",
                "Shockwave",
                "Every other turn while on the Board, [creature] will cause a Shockwave, dealing 1 Damage to the opposing Card and any Cards adjacent to it.",
                typeof(ShockwaveAbilityBossVer), "ability_shockwave.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_shockwave.png"));
            ShockwaveAbilityBossVer.ability = info.ability;

        }
        private void AddShockwave()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.shockwaveability",
                "Shockwave",
                "Every other turn while on the Board, [creature] will cause a Shockwave, dealing 1 Damage to the opposing Card and any Cards adjacent to it.",
                typeof(ShockwaveAbility), "ability_shockwave.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_shockwave.png"));
            // Read by The Goo and the Shocker terrain.
            ShockwaveAbility.ability = info.ability;
            info.powerLevel = 3;
        }
        private void AddSummonSkeleton()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.summonskeletonability",
                "Necromancers Touch",
                "[creature] will upon being played summon 1 ShackleBones in your Hand.",
                typeof(SummonSkeletonAbility), "summon_skeleton.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_evasion.png"));
            // Carried by the Necromancer.
            SummonSkeletonAbility.ability = info.ability;
            info.powerLevel = -1;
        }
        private void AddSummonWraith()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.summonwraithability",
                "Spectral Touch",
                "[creature] will summon a Wraith in your Hand every second turn when it is on the Board.",
                typeof(SummonWraithAbility), "summon_wraith.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_evasion.png"));
            // Carried by the Spectral Necromancer.
            SummonWraithAbility.ability = info.ability;
            info.powerLevel = -1;
        }
        private void AddThief()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.thiefability",
                "Thief",
                "[creature] will steal a Sigil from the opposing Card when attacking and run away after.",
                typeof(ThiefAbility), "Thief.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("thief_pixel.png"));
            // Read by Crazy Thief.
            ThiefAbility.ability = info.ability;
            info.powerLevel = 5;
        }
        private void AddThief_Vicious()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.thiefability",
                "Vicious Thief",
                "[creature] will steal a Sigil from the opposing Card when attacking and Cripple that Card",
                typeof(ViciousThiefAbility), "Vicious_Thief.png").SetDefaultPart1Ability();
            // Read by Crazy Bandit.
            ViciousThiefAbility.ability = info.ability;
            info.powerLevel = 5;
        }
        private void AddTrapSetter()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.trapsetterability",
                "Trap Setter", "[creature] will place 2 Poison Dart Traps on either side of itself upon being placed, it will also give you 1 Shocker or Smoke Bomb every turn, alternating.",
                typeof(TrapSetterAbility), "trapersetter.png").SetDefaultPart1Ability();
            // Read by Tengu.
            TrapSetterAbility.ability = info.ability;
            info.powerLevel = 5;
        }
        private void AddVampiric()
        {
            AbilityInfo info = AbilityManager.New("lordarel.inscryption.Shatteredscryption.vampiricability",
                "Vampiric Strike",
                "[creature] will gain 1 Health after dealing damage to any other Card.",
                typeof(VampiricAbility), "ability_vampiric.png").SetDefaultPart1Ability().SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("pixel_evasion.png"));
            // Read by Vampire Bat.
            VampiricAbility.ability = info.ability;
            info.powerLevel = 3;
        }
        private void AddSewerTribe()
        {
            // Registers the tribe under the mod prefix with its icon texture and keeps the
            // returned value for the card builders that follow.
            Sewer_Tribe = TribeManager.Add(PluginPrefix, "Sewer_Dwellers", 
                TextureHelper.GetImageAsTexture("SewerTribe.png"));
        }
        
    }
}
