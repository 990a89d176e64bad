/*
 * Lookups depend on the player's civ, so every argument is stored in PlayerCivs before any helper
 * runs. The per-player loop prints the names the lookups return and then adds a tech trigger and
 * an enable trigger for that player. The final loop lists every recorded trigger with its
 * conditions and effects.
 */
using System;

/// <summary>
/// Does the host's part: gives players 1, 2, ... the civs named on the command line, calls the
/// script's civ helpers for each, then prints the triggers that the script built.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // With no civ there is no player to look up, so it prints usage and exits with 1.
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- CIV [CIV ...]   (for example Greeks Indians Atlanteans)");
            return 1;
        }

        RMScript script = new RMScript();
        for (int i = 0; i < args.Length; i++)
        {
            script.PlayerCivs[i + 1] = args[i];
        }

        // The age and every category level are 2, so the tech trigger covers only the age-2 slot
        // and the techs whose MinAge is 2 or less.
        TechLevelSet Levels = new TechLevelSet { PlayerAge = 2, TOW_TechLevel = 2, WAL_TechLevel = 2, ECO_TechLevel = 2, ARM_TechLevel = 2, HAL_TechLevel = 2,
            INF_TechLevel = 2, ARC_TechLevel = 2, CAV_TechLevel = 2, NAV_TechLevel = 2, SIE_TechLevel = 2, SPC_TechLevel = 2 };
        for (int PlayerID = 1; PlayerID <= args.Length; PlayerID++)
        {
            Console.WriteLine("Player " + PlayerID + " [" + args[PlayerID - 1] + "]:");
            Console.WriteLine("  town centre:             " + script.UtilsCH_GetTownCenter(PlayerID));
            Console.WriteLine("  INF01 building:          " + script.UtilsCH_GetCivFactory_INF01(PlayerID));
            Console.WriteLine("  INF01 unit, ages 1-2:    " + script.UtilsCH_GetCivUnitBuiltBy_INF01(PlayerID, 1, 2));
            Console.WriteLine("  fortress unit, ages 1-4: " + script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(PlayerID, 1, 4));
            // Required age 1 with no delay gives one trigger that is active and runs at once, as
            // the tests show. Status 2 is the active value, and -1 keeps the player's own civ.
            script.UtilsCH_SetTechStatus(PlayerID, Levels, 1, 0, 2, -1, false, false);
            // A second trigger unforbids the cavalry building and its units up to MinAge 2.
            script.UtilsCH_EnableFactoryAndUnits(PlayerID, -1, 2, FactorySubType.CAV01);
        }

        Console.WriteLine("Triggers:");
        foreach (RandomMap.Trigger Trigger in script.Triggers)
        {
            Console.WriteLine("  " + Trigger.Name + " active[" + Trigger.Active + "] runImmediately[" + Trigger.RunImmediately + "]");
            foreach (string Condition in Trigger.Conditions) Console.WriteLine("    condition " + Condition);
            foreach (string Effect in Trigger.Effects) Console.WriteLine("    effect    " + Effect);
        }
        return 0;
    }
}
