/*
 * Builds the Ara_Slimecounter encounter of the Sewer tribe, three turns of one, two and one cards
 * ending on Ara_The_Goo_Boss, and stores it in encounter for SewerRegion.AddRegion to read.
 */
using DiskCardGame;
using InscryptionAPI.Encounters;

namespace MoreStuffsidk
{
    public static class Slimecounter
    {
        public static EncounterBlueprintData encounter;

        public static void AddEncounter()
        {
            encounter = EncounterManager.New("Ara_Slimecounter");
            encounter.dominantTribes.Add(Plugin.Sewer_Tribe);
            encounter.turns = SewerRegion.Turns(
                new[] { "Ara_Slime" },
                new[] { "Ara_Caustic_Slime", "Ara_Slime" },
                new[] { "Ara_The_Goo_Boss" });
        }
    }
}
