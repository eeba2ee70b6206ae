// Stand-in for HarmonyX's one member that Lib.Harmony lacks: Harmony.CreateAndPatchAll(Assembly, string).
// It hands the patching on to the real Lib.Harmony package.
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                Harmony harmony = new Harmony(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}
