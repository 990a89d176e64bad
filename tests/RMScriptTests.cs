/*
 * Checks the UtilsCH helpers against the data tables through the recorded triggers. Each test
 * assigns civs to players 1 onward, then compares the names returned, or the names, conditions and
 * effects of the triggers built. TechEffects and EnableEffects build a fresh single-player script
 * per call, so trigger names and counts start from zero each time. The expected tech IDs are
 * traced by hand from the tables, so any table edit must be matched here.
 */
using System.Linq;
using Xunit;

public class RMScriptTests
{
    // Players 1, 2, ... get the civs given, as the host does before it calls the script.
    private static RMScript Script(params string[] civs)
    {
        RMScript script = new RMScript();
        for (int i = 0; i < civs.Length; i++)
        {
            script.PlayerCivs[i + 1] = civs[i];
        }
        return script;
    }

    /// <summary>
    /// Sets the age and all eleven category levels to the same values. Tests that need levels to
    /// differ per category build a TechLevelSet by hand, and any level left unset there is 0.
    /// </summary>
    private static TechLevelSet Levels(int nAge, int nLevel)
    {
        return new TechLevelSet { PlayerAge = nAge, TOW_TechLevel = nLevel, WAL_TechLevel = nLevel, ECO_TechLevel = nLevel, ARM_TechLevel = nLevel, HAL_TechLevel = nLevel,
            INF_TechLevel = nLevel, ARC_TechLevel = nLevel, CAV_TechLevel = nLevel, NAV_TechLevel = nLevel, SIE_TechLevel = nLevel, SPC_TechLevel = nLevel };
    }

    // The effects that set each tech to TechStatus for player 1.
    private static string[] SetTech(int TechStatus, params int[] TechIDs)
    {
        // Builds strings in the exact format the trigger record uses, so comparing arrays also
        // checks the order of emission.
        return TechIDs.Select(TechID => "SetTechStatus(1, " + TechID + ", " + TechStatus + ")").ToArray();
    }

    private static string[] TechEffects(string strCiv, TechLevelSet Data, int DesiredCivArrayIndex = -1, bool bAutoGrantedOnly = false, bool bChampionUpgradesOnly = false)
    {
        RMScript script = Script(strCiv);
        // Required age 1 and delay 0 keep this to one trigger that runs at once. Status 1 is
        // passed so that techs set through the tables show 1, while the start tech of another civ
        // shows 2.
        script.UtilsCH_SetTechStatus(1, Data, 1, 0, 1, DesiredCivArrayIndex, bAutoGrantedOnly, bChampionUpgradesOnly);
        // Single throws unless exactly one trigger was built, so it also checks that no
        // age-requirement trigger was added.
        return script.Triggers.Single().Effects.ToArray();
    }

    private static string[] EnableEffects(string strCiv, int CivArrayIndex, int AgeCap, FactorySubType SubType)
    {
        RMScript script = Script(strCiv);
        script.UtilsCH_EnableFactoryAndUnits(1, CivArrayIndex, AgeCap, SubType);
        // Strips the effect wrapper so only building and unit names remain, in emission order: the
        // building first, then its units.
        return script.Triggers.Single().Effects.Select(e => e.Replace("UnforbidAndEnableUnit(1, ", "").TrimEnd(')')).ToArray();
    }

    [Fact]
    public void UnitBuiltByPicksAUnitOfThatBuildingWithinTheAgeWindow()
    {
        RMScript script = Script("Greeks", "Indians");
        // Spearman (MinAge 1) and Hoplite (MinAge 2) both fit ages 1-2, so either may come back.
        // The Indian archery range has only Longbowman within ages 2-3.
        Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 1, 2), new[] { "Gr_Inf_Spearman", "Gr_Inf_Hoplite" });
        Assert.Equal("In_Arc_Longbowman", script.UtilsCH_GetCivUnitBuiltBy_ARC01(2, 2, 3));
    }

    [Fact]
    public void FactoryIsTheCivsBuildingForTheSubType()
    {
        RMScript script = Script("Greeks", "Egyptians", "Indians");
        Assert.Equal("Gr_Bldg_Fortress", script.UtilsCH_GetCivFactory_FORT(1));
        // GuardHouse and Monastery appear only in the Egyptian INF02 row and the Indian SPC03 row;
        // the other civs repeat a building there.
        Assert.Equal("Eg_Bldg_GuardHouse", script.UtilsCH_GetCivFactory_INF02(2));
        Assert.Equal("In_Bldg_Monastery", script.UtilsCH_GetCivFactory_SPC03(3));
    }

    [Fact]
    public void FortMainPicksAFortressAdvisor()
    {
        RMScript script = Script("Greeks", "Indians");
        // Polemarch is the only Greek advisor with MinAge 3, and Rajguru is the only Indian
        // advisor at all.
        Assert.Equal("Gr_Frt_Polemarch", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(1, 3, 3));
        Assert.Equal("In_Frt_Rajguru", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(2, 1, 4));
    }

    [Fact]
    public void UnitByClassAndRoleMatchesBoth()
    {
        RMScript script = Script("Greeks", "Indians");
        Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Cavalry, UnitRoleType.Melee, true), new[] { "Gr_Cav_Scout", "Gr_Cav_Companion" });
        // Indians have a single ship, Nav_Galley, so the random pick by class has one outcome.
        Assert.Equal("In_Nav_Galley", script.UtilsCH_GetCivUnitRandomlyByClass(2, UnitClassType.Ship));
    }

    [Fact]
    public void SetTechStatusBuildsATriggerForAgeMiscAndChampionTechs()
    {
        RMScript script = Script("Greeks");
        // Age 4 and level 4 meet every entry. The expected effects are the three age slots, the
        // eleven Greek misc techs without the -1 slot, and all ten champion techs, in that group
        // order.
        script.UtilsCH_SetTechStatus(1, Levels(4, 4), 1, 0, 1, -1, false, false);

        RandomMap.Trigger Trigger = script.Triggers.Single();
        // The name carries the player, the status argument and m_CurrentCHTriggerIndex, which is 0
        // on a fresh script.
        Assert.Equal("UtilsCH_SETTECH_P1_STATUS_1_0", Trigger.Name);
        Assert.True(Trigger.Active && Trigger.RunImmediately);
        Assert.Empty(Trigger.Conditions);
        Assert.Equal(SetTech(1, 101, 102, 103, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130,
            110, 111, 112, 113, 114, 115, 116, 117, 118, 119), Trigger.Effects);
    }

    [Fact]
    public void EnableFactoryAndUnitsUnforbidsTheBuildingAndItsUnits()
    {
        RMScript script = Script("Indians");
        script.UtilsCH_EnableFactoryAndUnits(1, -1, 3, FactorySubType.CAV02);

        RandomMap.Trigger Trigger = script.Triggers.Single();
        // Named with the same counter. Warelephant, with MinAge 4, is above the cap of 3 and is
        // left out.
        Assert.Equal("UtilsCH_ENABLE_FACTORY_AND UNITS_P1_0", Trigger.Name);
        Assert.True(Trigger.Active && Trigger.RunImmediately);
        Assert.Equal(new[] { "UnforbidAndEnableUnit(1, In_Bldg_ElephantStable)", "UnforbidAndEnableUnit(1, In_Cav_Elephant)" }, Trigger.Effects);
    }

    [Fact]
    public void IsCivMatchingComparesTheCivRow()
    {
        RMScript script = Script("Egyptians", "Atlanteans");
        Assert.True(script.UtilsCH_IsCivMatching(1, (int)CivDefines.Egyptians));
        Assert.False(script.UtilsCH_IsCivMatching(1, (int)CivDefines.Greeks));
        // Atlanteans read row 0 elsewhere but do not count as Greeks here.
        Assert.False(script.UtilsCH_IsCivMatching(2, (int)CivDefines.Greeks));
    }

    [Fact]
    public void AgeTechIDsComeFromTheCivsRowFromAgeTwo()
    {
        RMScript script = Script("Indians");
        // For Indians, age 3 is [2, 3 - 2] = 302 in m_TechData_Age; age 1 has no column and gives
        // -1.
        Assert.Equal(302, script.UtilsCH_GetAgeTechID(1, 3));
        Assert.Equal(306, script.UtilsCH_GetChampionAgeTechID(1, 4));
        Assert.Equal(-1, script.UtilsCH_GetAgeTechID(1, 1));
        Assert.Equal(-1, script.UtilsCH_GetChampionAgeTechID(1, 1));
    }

    [Fact]
    public void SkirmishUnitsComeFromTheCivsRow()
    {
        RMScript script = Script("Greeks", "Egyptians", "Indians");
        // Personality 2 is column 1 of the Greek row.
        Assert.Equal("Gr_Arc_Toxotes", script.UtilsCH_GetSkirmishGuardUnit(1, 2));
        Assert.Equal("Eg_Inf_Royalguard", script.UtilsCH_GetSkirmishHighResourcesUnit(2));
        Assert.Equal("In_Spc_Monk", script.UtilsCH_GetConvertingPriestUnit(3));
    }

    [Fact]
    public void StandardNamesAreTheCivPrefixAndSuffix()
    {
        RMScript script = Script("Greeks", "Indians");
        Assert.Equal("Gr_Bldg_Towncenter", script.UtilsCH_GetTownCenter(1));
        Assert.Equal("In_Bldg_Fortress", script.UtilsCH_GetFortress(2));
    }

    [Fact]
    public void AgeWindowStepsDownThenWidens()
    {
        RMScript script = Script("Greeks");
        // No INF01 unit has MinAge 4, so the window steps down to age 3 and finds Peltast.
        Assert.Equal("Gr_Inf_Peltast", script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 4, 4));
        // Companion needs 4 and no cavalry unit needs 3, so stepping down reaches Scout at 2.
        Assert.Equal("Gr_Cav_Scout", script.UtilsCH_GetCivUnitBuiltBy_CAV01(1, 3, 3));
        Assert.Equal("Gr_Inf_Peltast", script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 3, 4));
        // With the bounds reversed, 4 then 2, the expected result is Hoplite, not Peltast.
        Assert.Equal("Gr_Inf_Hoplite", script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 4, 2));
        // No cavalry unit has MinAge 1, so the search widens and either unit can come back.
        Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_CAV01(1, 1, 1), new[] { "Gr_Cav_Scout", "Gr_Cav_Companion" });
    }

    [Fact]
    public void UnitsFollowTheFactoryRowsProductionType()
    {
        RMScript script = Script("Greeks", "Egyptians");
        Assert.Equal("Gr_Bldg_Barracks", script.UtilsCH_GetCivFactory_INF02(1));
        // The Greek INF02 row repeats the Barracks with INF01, so the INF02 unit is an INF01 one.
        // Egyptians have a real INF02 building, and Medjay's MinAge 2 fits ages 1-2.
        Assert.Equal("Gr_Inf_Spearman", script.UtilsCH_GetCivUnitBuiltBy_INF02(1, 1, 1));
        Assert.Equal("Eg_Inf_Medjay", script.UtilsCH_GetCivUnitBuiltBy_INF02(2, 1, 2));
        // A Greek CAV02 request falls back to the Stable row, so its CAV01 units are enabled.
        Assert.Equal(new[] { "Gr_Bldg_Stable", "Gr_Cav_Scout", "Gr_Cav_Companion" }, EnableEffects("Greeks", -1, 4, FactorySubType.CAV02));
    }

    [Fact]
    public void UnknownCivUsesRowZeroButGetsNoPrefix()
    {
        RMScript script = Script("Atlanteans");
        Assert.Equal("Gr_Bldg_Barracks", script.UtilsCH_GetCivFactory_INF01(1));
        Assert.Equal("Gr_Inf_Spearman", script.UtilsCH_GetCivUnitBuiltBy_INF01(1, 1, 1));
        Assert.Equal(101, script.UtilsCH_GetAgeTechID(1, 2));
        // The standard names drop the prefix for an unknown civ, unlike the table lookups above.
        Assert.Equal("Bldg_Towncenter", script.UtilsCH_GetTownCenter(1));
        Assert.Equal("Inf_Hoplite", script.UtilsCH_GetSkirmishGuardUnit(1, 1));
        Assert.Equal(new[] { "Gr_Bldg_Palisade", "Gr_Pal_Sentry" }, EnableEffects("Atlanteans", -1, 1, FactorySubType.PALI));
    }

    [Fact]
    public void ClassAndRoleSearchOrder()
    {
        RMScript script = Script("Greeks");
        string[] Ships = { "Gr_Nav_Trireme", "Gr_Nav_Quinquereme" };
        string[] Healers = { "Gr_Spc_Priest", "Gr_Spc_Philosopher" };
        // Quinquereme is the only melee ship.
        Assert.Equal("Gr_Nav_Quinquereme", script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Ship, UnitRoleType.Melee, false));
        // No ship heals. With true, the search keeps the class and drops the role.
        Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Ship, UnitRoleType.Healer, true), Ships);
        // With false, it keeps the role and drops the class.
        Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Ship, UnitRoleType.Healer, false), Healers);
        // The Greek heroes are all advisors, which a class-only match leaves out.
        Assert.Contains(script.UtilsCH_GetCivUnitByClassAndRole(1, UnitClassType.Hero, UnitRoleType.Healer, true), Healers);
        // The random pick by class gives INVALID when no non-advisor unit has that class.
        Assert.Equal("INVALID", script.UtilsCH_GetCivUnitRandomlyByClass(1, UnitClassType.Hero));
    }

    [Fact]
    public void FortMainFallsBackToWiderAgesThenTheMercenary()
    {
        RMScript script = Script("Greeks", "Egyptians");
        // No advisor has MinAge 1 or 2, so the window widens to both Greek advisors.
        Assert.Contains(script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(1, 1, 2), new[] { "Gr_Frt_Polemarch", "Gr_Frt_Oracle" });
        // The Egyptian list has no advisor, so the fallback NPC_MercenaryDefender comes back.
        Assert.Equal("NPC_MercenaryDefender", script.UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(2, 1, 4));
    }

    [Fact]
    public void TechTriggerSetsAgeSlotsUpToThePlayersAge()
    {
        // The number of age slots set is min(age, 4) - 1. Age 3 gives the age-2 and age-3 slots,
        // age 1 gives none, and age 9 stops at the three columns.
        Assert.Equal(SetTech(1, 101, 102), TechEffects("Greeks", Levels(3, 0)));
        Assert.Empty(TechEffects("Greeks", Levels(1, 0)));
        Assert.Equal(SetTech(1, 101, 102, 103), TechEffects("Greeks", Levels(9, 0)));
    }

    [Fact]
    public void TechTriggerChecksEachTechAgainstItsOwnCategory()
    {
        // Unset levels are 0, so INF, NAV, SPC and the rest fail every entry. Tech 121 (WAL) needs
        // 2 and tech 130 (SPC) needs 4, so both drop out.
        TechLevelSet Data = new TechLevelSet { PlayerAge = 1, TOW_TechLevel = 1, WAL_TechLevel = 1, ARC_TechLevel = 3, CAV_TechLevel = 2, SIE_TechLevel = 3 };
        // Misc techs 120 TOW, 126 ARC, 127 CAV, 129 SIE; champion techs of the archer, the siege
        // unit and, at the SIE level, the fortress advisor and the palisade unit.
        Assert.Equal(SetTech(1, 120, 126, 127, 129, 112, 115, 117, 119), TechEffects("Greeks", Data));
    }

    [Fact]
    public void TechTriggerSwitchesForAutoGrantedAndChampionOnly()
    {
        // Auto-granted mode keeps the age slots and the IsAutoGranted misc techs 120, 122 and 127,
        // and drops the champions. Champion-only mode keeps only the champions.
        Assert.Equal(SetTech(1, 101, 102, 103, 120, 122, 127), TechEffects("Greeks", Levels(4, 4), -1, true, false));
        Assert.Equal(SetTech(1, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119), TechEffects("Greeks", Levels(4, 4), -1, false, true));
    }

    [Fact]
    public void TechTriggerActivatesTheStartTechOfAnotherCiv()
    {
        // The Indian row's start tech, 300, is set with status 2, the m_TechStatusActive value,
        // although 1 was passed. Naming the player's own civ sets nothing.
        Assert.Equal(SetTech(2, 300), TechEffects("Greeks", Levels(1, 0), (int)CivDefines.Indians));
        Assert.Empty(TechEffects("Greeks", Levels(1, 0), (int)CivDefines.Greeks));
    }

    [Fact]
    public void TechTriggerActivatesTheEgyptianAndIndianTechs()
    {
        TechLevelSet Data = new TechLevelSet { PlayerAge = 1, ECO_TechLevel = 2, SPC_TechLevel = 3 };
        // Egyptian ECO 222 needs 2 and SPC 230 needs 3, so both pass, and the test expects two
        // more techs at status 2 after them. For Indians, 315 is the Monk's champion tech (SPC03,
        // MinAge 2). With ECO 1 and SPC 2, no Egyptian table tech passes and the extra pair is
        // absent too.
        Assert.Equal(SetTech(1, 222, 230).Concat(SetTech(2, 931, 930)), TechEffects("Egyptians", Data));
        Assert.Equal(SetTech(1, 322, 330).Concat(SetTech(2, 1069)).Concat(SetTech(1, 315)), TechEffects("Indians", Data));
        Assert.Empty(TechEffects("Egyptians", new TechLevelSet { PlayerAge = 1, ECO_TechLevel = 1, SPC_TechLevel = 2 }));
    }

    [Fact]
    public void TechTriggerWaitsOnTheRequiredAgeThroughASecondTrigger()
    {
        RMScript script = Script("Greeks");
        script.UtilsCH_SetTechStatus(1, Levels(1, 0), 1, 0, 1, -1, false, false);
        // Required age 9 with a 5-second delay makes the main trigger start inactive with a
        // Timer(5) condition. A second trigger waits for the age tech to reach status 2, then
        // fires the main one. The age tech is 103, the last column of m_TechData_Age.
        script.UtilsCH_SetTechStatus(1, Levels(1, 0), 9, 5, 1, -1, false, false);

        Assert.Equal(3, script.Triggers.Count);
        RandomMap.Trigger Main = script.Triggers[1];
        // Index 1, because the first call took index 0 and the counter advanced.
        Assert.Equal("UtilsCH_SETTECH_P1_STATUS_1_1", Main.Name);
        Assert.False(Main.Active || Main.RunImmediately);
        Assert.Equal(new[] { "Timer(5)" }, Main.Conditions);

        RandomMap.Trigger AgeReq = script.Triggers[2];
        Assert.Equal("UtilsCH_SETTECH_AGEREQ_P1_STATUS_1_1", AgeReq.Name);
        Assert.Equal(new[] { "TechStatusEquals(1, 103, 2)" }, AgeReq.Conditions);
        // FireEvent(1) names the main trigger's position in Triggers.
        Assert.Equal(new[] { "FireEvent(1)" }, AgeReq.Effects);
    }

    [Fact]
    public void EnableTriggerUnforbidsUnitsUpToTheAgeCap()
    {
        // Cap 0 enables the building alone, cap 2 adds the units up to MinAge 2, and cap 9 takes
        // them all.
        Assert.Equal(new[] { "Gr_Bldg_Barracks" }, EnableEffects("Greeks", -1, 0, FactorySubType.INF01));
        Assert.Equal(new[] { "Gr_Bldg_Barracks", "Gr_Inf_Spearman", "Gr_Inf_Hoplite" }, EnableEffects("Greeks", -1, 2, FactorySubType.INF01));
        Assert.Equal(new[] { "Gr_Bldg_Barracks", "Gr_Inf_Spearman", "Gr_Inf_Hoplite", "Gr_Inf_Peltast" }, EnableEffects("Greeks", -1, 9, FactorySubType.INF01));
        // A Greek player given the Egyptian row gets Egyptian names and stops at Medjay, since
        // Royalguard needs age 4.
        Assert.Equal(new[] { "Eg_Bldg_GuardHouse", "Eg_Inf_Medjay" }, EnableEffects("Greeks", (int)CivDefines.Egyptians, 3, FactorySubType.INF02));
    }
}
