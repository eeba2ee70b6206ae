/*
 * Builds the Ara_RatcounterClass encounter of the Sewer tribe over three turns of one, two and two
 * cards, and stores it in encounter, which SewerRegion.AddRegion reads later.
 */
using DiskCardGame;
using InscryptionAPI.Encounters;

namespace MoreStuffsidk
{
    public static class RatcounterClass
    {
        public static EncounterBlueprintData encounter;

        public static void AddEncounter()
        {
            encounter = EncounterManager.New("Ara_RatcounterClass");
            encounter.dominantTribes.Add(Plugin.Sewer_Tribe);
            encounter.turns = SewerRegion.Turns(
                new[] { "Ara_Marsupial_Rat" },
                new[] { "Ara_Marsupial_Rat", "Ara_Albino_Rat" },
                new[] { "Ara_Gnoll_Scout", "Ara_Marsupial_Rat" });
        }
    }
}
