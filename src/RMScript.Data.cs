/*
 * Civ tables behind the UtilsCH helpers. A player's civ name picks a row, and that row's prefix is
 * put in front of a building or unit suffix. The tech ID tables feed the triggers that set tech
 * status. The factory rows decide which units a subtype yields, because units are matched on the
 * row's UnitProductionType rather than on the subtype asked for.
 */
using System.Collections.Generic;

/// <summary>
/// The civ data tables of the UtilsCH helpers. Every table has one row per civ, in the order of
/// m_CivNameArray and CivDefines.
/// </summary>
public partial class RMScript : RandomMap
{
    /// <summary>
    /// The tests show the row lookup: Egyptians give row 1, so UtilsCH_IsCivMatching(player,
    /// (int)CivDefines.Egyptians) is true for them. A name not listed here, such as Atlanteans,
    /// reads the tables from row 0 but matches no CivDefines value, so the same check against
    /// Greeks is false. Adding a civ needs an entry here, in the prefix array and in CivDefines,
    /// plus a row in every table below.
    /// </summary>
    private string[] m_CivNameArray = { "Greeks", "Egyptians", "Indians" };
    /// <summary>
    /// The row's prefix is joined to a table suffix: Gr_ plus Bldg_Fortress gives Gr_Bldg_Fortress.
    /// For a civ not in m_CivNameArray, the tests expect factory, unit and enable names to keep row
    /// 0's Gr_ prefix. The town centre and skirmish guard names come out bare for such a civ, as
    /// Bldg_Towncenter and Inf_Hoplite.
    /// </summary>
    private string[] m_CivPrefixArray = { "Gr_", "Eg_", "In_" };

    // The tech status value that means active.
    private int m_TechStatusActive = 2;
    // Suffix that keeps the names of the triggers built by the UtilsCH helpers unique.
    private int m_CurrentCHTriggerIndex = 0;

    // Per civ, the starting tech that is activated when a civ other than the player's own is used.
    private int[] m_TechData_Start = { 100, 200, 300 };

    // [civ, age - 2] for ages 2 to 4.
    private int[,] m_TechData_Age =
    {
        { 101, 102, 103 },
        { 201, 202, 203 },
        { 301, 302, 303 }
    };
    /// <summary>
    /// Indexed like m_TechData_Age, as [civ, age - 2]. For an Indian player, age 4 gives [2, 2] =
    /// 306, and age 1, which has no column, gives -1. None of these IDs appear among the effects
    /// that the tech trigger tests expect; UtilsCH_GetChampionAgeTechID reads this table.
    /// </summary>
    private int[,] m_TechData_ChampionAge =
    {
        { 104, 105, 106 },
        { 204, 205, 206 },
        { 304, 305, 306 }
    };

    // [civ, personality - 1], unit suffixes.
    private string[,] m_SKIRMISH_GUARD_UNITS =
    {
        { "Inf_Hoplite", "Arc_Toxotes", "Cav_Companion" },
        { "Inf_Khopesh", "Arc_Bowman", "Cav_Chariot" },
        { "Inf_Swordsman", "Arc_Longbowman", "Cav_Elephant" }
    };
    /// <summary>
    /// One unit suffix per civ row, returned with the civ prefix: Egyptians, row 1, give
    /// Eg_Inf_Royalguard. Unlike m_SKIRMISH_GUARD_UNITS it takes no personality, so there is no
    /// second index to keep in range.
    /// </summary>
    private string[] m_SKIRMISH_HIGH_RESOURCES_UNIT = { "Cav_Companion", "Inf_Royalguard", "Cav_Warelephant" };
    /// <summary>
    /// Greeks and Egyptians share Spc_Priest, so only the prefix tells them apart (Gr_Spc_Priest
    /// against Eg_Spc_Priest), while Indians give In_Spc_Monk.
    /// </summary>
    private string[] m_CONVERTING_PRIEST_UNITS = { "Spc_Priest", "Spc_Priest", "Spc_Monk" };

    // Per civ, one row per FactorySubType value, in enum order. A civ without a second building of a
    // kind repeats its first building and that building's production type.
    private FactoryInfo[][] m_MILITARY_FACTORIES =
    {
        new FactoryInfo[]
        {
            new FactoryInfo { FactoryType = "Bldg_Barracks", UnitProductionType = FactorySubType.INF01 },
            new FactoryInfo { FactoryType = "Bldg_Barracks", UnitProductionType = FactorySubType.INF01 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_Stable", UnitProductionType = FactorySubType.CAV01 },
            new FactoryInfo { FactoryType = "Bldg_Stable", UnitProductionType = FactorySubType.CAV01 },
            new FactoryInfo { FactoryType = "Bldg_Dock", UnitProductionType = FactorySubType.NAV01 },
            new FactoryInfo { FactoryType = "Bldg_SiegeWorkshop", UnitProductionType = FactorySubType.SIE01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Gymnasium", UnitProductionType = FactorySubType.SPC02 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Headquarters", UnitProductionType = FactorySubType.OFC01 },
            new FactoryInfo { FactoryType = "Bldg_Fortress", UnitProductionType = FactorySubType.FORT },
            new FactoryInfo { FactoryType = "Bldg_Palisade", UnitProductionType = FactorySubType.PALI }
        },
        new FactoryInfo[]
        {
            new FactoryInfo { FactoryType = "Bldg_Barracks", UnitProductionType = FactorySubType.INF01 },
            new FactoryInfo { FactoryType = "Bldg_GuardHouse", UnitProductionType = FactorySubType.INF02 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_ChariotYard", UnitProductionType = FactorySubType.CAV01 },
            new FactoryInfo { FactoryType = "Bldg_ChariotYard", UnitProductionType = FactorySubType.CAV01 },
            new FactoryInfo { FactoryType = "Bldg_Dock", UnitProductionType = FactorySubType.NAV01 },
            new FactoryInfo { FactoryType = "Bldg_SiegeWorkshop", UnitProductionType = FactorySubType.SIE01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Headquarters", UnitProductionType = FactorySubType.OFC01 },
            new FactoryInfo { FactoryType = "Bldg_Fortress", UnitProductionType = FactorySubType.FORT },
            new FactoryInfo { FactoryType = "Bldg_Palisade", UnitProductionType = FactorySubType.PALI }
        },
        new FactoryInfo[]
        {
            new FactoryInfo { FactoryType = "Bldg_Barracks", UnitProductionType = FactorySubType.INF01 },
            new FactoryInfo { FactoryType = "Bldg_Barracks", UnitProductionType = FactorySubType.INF01 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_ArcheryRange", UnitProductionType = FactorySubType.ARC01 },
            new FactoryInfo { FactoryType = "Bldg_Stable", UnitProductionType = FactorySubType.CAV01 },
            new FactoryInfo { FactoryType = "Bldg_ElephantStable", UnitProductionType = FactorySubType.CAV02 },
            new FactoryInfo { FactoryType = "Bldg_Dock", UnitProductionType = FactorySubType.NAV01 },
            new FactoryInfo { FactoryType = "Bldg_SiegeWorkshop", UnitProductionType = FactorySubType.SIE01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Temple", UnitProductionType = FactorySubType.SPC01 },
            new FactoryInfo { FactoryType = "Bldg_Monastery", UnitProductionType = FactorySubType.SPC03 },
            new FactoryInfo { FactoryType = "Bldg_Headquarters", UnitProductionType = FactorySubType.OFC01 },
            new FactoryInfo { FactoryType = "Bldg_Fortress", UnitProductionType = FactorySubType.FORT },
            new FactoryInfo { FactoryType = "Bldg_Palisade", UnitProductionType = FactorySubType.PALI }
        }
    };

    /// <summary>
    /// A building lookup reads the civ's factory row for the subtype asked for, then keeps the
    /// units whose SubType equals that row's UnitProductionType. A Greek INF02 request therefore
    /// finds the Barracks row, typed INF01, and yields Gr_Inf_Spearman. List order matters: the
    /// enable trigger lists units in this order, and the tech trigger emits champion techs in it,
    /// as with 110 to 119 for Greeks.
    /// </summary>
    private List<UnitTechInfo>[] m_MILITARY_UNITS =
    {
        new List<UnitTechInfo>
        {
            // SubType and MinAge select units for a building and an age window. ChampionTech is
            // set by the tech trigger once the level of the unit's category reaches MinAge, with
            // fortress and palisade units checked against the SIE level; -1 leaves the unit out of
            // that step. IsAdvisor marks the units the fortress main lookup picks and a class-only
            // search skips. UnitClass and UnitRole serve the class and role searches.
            new UnitTechInfo { UnitType = "Inf_Spearman", SubType = FactorySubType.INF01, MinAge = 1, ChampionTech = 110, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Inf_Hoplite", SubType = FactorySubType.INF01, MinAge = 2, ChampionTech = 111, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Inf_Peltast", SubType = FactorySubType.INF01, MinAge = 3, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Arc_Slinger", SubType = FactorySubType.ARC01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Arc_Toxotes", SubType = FactorySubType.ARC01, MinAge = 3, ChampionTech = 112, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Cav_Scout", SubType = FactorySubType.CAV01, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Cav_Companion", SubType = FactorySubType.CAV01, MinAge = 4, ChampionTech = 113, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Nav_Trireme", SubType = FactorySubType.NAV01, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Ship, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Nav_Quinquereme", SubType = FactorySubType.NAV01, MinAge = 4, ChampionTech = 114, IsAdvisor = false, UnitClass = UnitClassType.Ship, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Sie_Catapult", SubType = FactorySubType.SIE01, MinAge = 3, ChampionTech = 115, IsAdvisor = false, UnitClass = UnitClassType.Siege, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Spc_Priest", SubType = FactorySubType.SPC01, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Priest, UnitRole = UnitRoleType.Healer },
            new UnitTechInfo { UnitType = "Spc_Philosopher", SubType = FactorySubType.SPC02, MinAge = 3, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Priest, UnitRole = UnitRoleType.Healer },
            new UnitTechInfo { UnitType = "Ofc_Strategos", SubType = FactorySubType.OFC01, MinAge = 2, ChampionTech = 116, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Frt_Guard", SubType = FactorySubType.FORT, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Frt_Polemarch", SubType = FactorySubType.FORT, MinAge = 3, ChampionTech = 117, IsAdvisor = true, UnitClass = UnitClassType.Hero, UnitRole = UnitRoleType.AdvisorUnit },
            new UnitTechInfo { UnitType = "Frt_Oracle", SubType = FactorySubType.FORT, MinAge = 4, ChampionTech = 118, IsAdvisor = true, UnitClass = UnitClassType.Hero, UnitRole = UnitRoleType.AdvisorUnit },
            new UnitTechInfo { UnitType = "Pal_Sentry", SubType = FactorySubType.PALI, MinAge = 1, ChampionTech = 119, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Ranged }
        },
        new List<UnitTechInfo>
        {
            new UnitTechInfo { UnitType = "Inf_Axeman", SubType = FactorySubType.INF01, MinAge = 1, ChampionTech = 210, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Inf_Khopesh", SubType = FactorySubType.INF01, MinAge = 3, ChampionTech = 211, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Inf_Medjay", SubType = FactorySubType.INF02, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Inf_Royalguard", SubType = FactorySubType.INF02, MinAge = 4, ChampionTech = 212, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Arc_Bowman", SubType = FactorySubType.ARC01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Arc_Marksman", SubType = FactorySubType.ARC01, MinAge = 4, ChampionTech = 213, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Cav_Chariot", SubType = FactorySubType.CAV01, MinAge = 2, ChampionTech = 214, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Cav_Warchariot", SubType = FactorySubType.CAV01, MinAge = 3, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Nav_Reedboat", SubType = FactorySubType.NAV01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Ship, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Nav_Galley", SubType = FactorySubType.NAV01, MinAge = 3, ChampionTech = 215, IsAdvisor = false, UnitClass = UnitClassType.Ship, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Sie_Ram", SubType = FactorySubType.SIE01, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Siege, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Sie_Ballista", SubType = FactorySubType.SIE01, MinAge = 4, ChampionTech = 216, IsAdvisor = false, UnitClass = UnitClassType.Siege, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Spc_Priest", SubType = FactorySubType.SPC01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Priest, UnitRole = UnitRoleType.Healer },
            new UnitTechInfo { UnitType = "Ofc_Commander", SubType = FactorySubType.OFC01, MinAge = 3, ChampionTech = 217, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Frt_Guard", SubType = FactorySubType.FORT, MinAge = 2, ChampionTech = 218, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Pal_Sentry", SubType = FactorySubType.PALI, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Ranged }
        },
        new List<UnitTechInfo>
        {
            new UnitTechInfo { UnitType = "Inf_Swordsman", SubType = FactorySubType.INF01, MinAge = 1, ChampionTech = 310, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Inf_Pikeman", SubType = FactorySubType.INF01, MinAge = 2, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Arc_Longbowman", SubType = FactorySubType.ARC01, MinAge = 2, ChampionTech = 311, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Arc_Marksman", SubType = FactorySubType.ARC01, MinAge = 4, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Cav_Lancer", SubType = FactorySubType.CAV01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Cav_Raider", SubType = FactorySubType.CAV01, MinAge = 3, ChampionTech = 312, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Cav_Elephant", SubType = FactorySubType.CAV02, MinAge = 3, ChampionTech = 313, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Cav_Warelephant", SubType = FactorySubType.CAV02, MinAge = 4, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Cavalry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Nav_Galley", SubType = FactorySubType.NAV01, MinAge = 2, ChampionTech = 314, IsAdvisor = false, UnitClass = UnitClassType.Ship, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Sie_Catapult", SubType = FactorySubType.SIE01, MinAge = 3, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Siege, UnitRole = UnitRoleType.Ranged },
            new UnitTechInfo { UnitType = "Spc_Priest", SubType = FactorySubType.SPC01, MinAge = 1, ChampionTech = -1, IsAdvisor = false, UnitClass = UnitClassType.Priest, UnitRole = UnitRoleType.Healer },
            new UnitTechInfo { UnitType = "Spc_Monk", SubType = FactorySubType.SPC03, MinAge = 2, ChampionTech = 315, IsAdvisor = false, UnitClass = UnitClassType.Priest, UnitRole = UnitRoleType.Healer },
            new UnitTechInfo { UnitType = "Ofc_General", SubType = FactorySubType.OFC01, MinAge = 3, ChampionTech = 316, IsAdvisor = false, UnitClass = UnitClassType.Infantry, UnitRole = UnitRoleType.Melee },
            new UnitTechInfo { UnitType = "Frt_Rajguru", SubType = FactorySubType.FORT, MinAge = 4, ChampionTech = 317, IsAdvisor = true, UnitClass = UnitClassType.Hero, UnitRole = UnitRoleType.AdvisorUnit },
            new UnitTechInfo { UnitType = "Pal_Archer", SubType = FactorySubType.PALI, MinAge = 2, ChampionTech = 318, IsAdvisor = false, UnitClass = UnitClassType.Archer, UnitRole = UnitRoleType.Ranged }
        }
    };

    // Per civ, its misc techs. A TechID of -1 marks an empty slot.
    private MiscTechInfo[][] m_MISC_TECH =
    {
        new MiscTechInfo[]
        {
            new MiscTechInfo { TechID = 120, TechType = MiscTechType.TechTOW, MinAge = 1, IsAutoGranted = true },
            new MiscTechInfo { TechID = 121, TechType = MiscTechType.TechWAL, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 122, TechType = MiscTechType.TechECO, MinAge = 1, IsAutoGranted = true },
            new MiscTechInfo { TechID = 123, TechType = MiscTechType.TechARM, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 124, TechType = MiscTechType.TechHAL, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 125, TechType = MiscTechType.TechINF, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 126, TechType = MiscTechType.TechARC, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 127, TechType = MiscTechType.TechCAV, MinAge = 2, IsAutoGranted = true },
            new MiscTechInfo { TechID = 128, TechType = MiscTechType.TechNAV, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 129, TechType = MiscTechType.TechSIE, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 130, TechType = MiscTechType.TechSPC, MinAge = 4, IsAutoGranted = false },
            new MiscTechInfo { TechID = -1, TechType = MiscTechType.TechTOW, MinAge = 1, IsAutoGranted = true }
        },
        new MiscTechInfo[]
        {
            new MiscTechInfo { TechID = 220, TechType = MiscTechType.TechTOW, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 221, TechType = MiscTechType.TechWAL, MinAge = 1, IsAutoGranted = true },
            new MiscTechInfo { TechID = 222, TechType = MiscTechType.TechECO, MinAge = 2, IsAutoGranted = true },
            new MiscTechInfo { TechID = 223, TechType = MiscTechType.TechARM, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 224, TechType = MiscTechType.TechHAL, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 225, TechType = MiscTechType.TechINF, MinAge = 1, IsAutoGranted = false },
            new MiscTechInfo { TechID = 226, TechType = MiscTechType.TechARC, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 227, TechType = MiscTechType.TechCAV, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = -1, TechType = MiscTechType.TechNAV, MinAge = 1, IsAutoGranted = false },
            new MiscTechInfo { TechID = 228, TechType = MiscTechType.TechNAV, MinAge = 4, IsAutoGranted = false },
            new MiscTechInfo { TechID = 229, TechType = MiscTechType.TechSIE, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 230, TechType = MiscTechType.TechSPC, MinAge = 3, IsAutoGranted = true }
        },
        new MiscTechInfo[]
        {
            new MiscTechInfo { TechID = 320, TechType = MiscTechType.TechTOW, MinAge = 1, IsAutoGranted = false },
            new MiscTechInfo { TechID = 321, TechType = MiscTechType.TechWAL, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 322, TechType = MiscTechType.TechECO, MinAge = 1, IsAutoGranted = true },
            new MiscTechInfo { TechID = 323, TechType = MiscTechType.TechARM, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 324, TechType = MiscTechType.TechHAL, MinAge = 4, IsAutoGranted = false },
            new MiscTechInfo { TechID = 325, TechType = MiscTechType.TechINF, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 326, TechType = MiscTechType.TechARC, MinAge = 1, IsAutoGranted = true },
            new MiscTechInfo { TechID = 327, TechType = MiscTechType.TechCAV, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 328, TechType = MiscTechType.TechNAV, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = 329, TechType = MiscTechType.TechSIE, MinAge = 3, IsAutoGranted = false },
            new MiscTechInfo { TechID = 330, TechType = MiscTechType.TechSPC, MinAge = 2, IsAutoGranted = false },
            new MiscTechInfo { TechID = -1, TechType = MiscTechType.TechSPC, MinAge = 1, IsAutoGranted = false }
        }
    };
}
