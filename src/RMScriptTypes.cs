/// <summary>
/// Kinds of military building. The values index the rows of m_MILITARY_FACTORIES, so every value
/// has a row.
/// </summary>
public enum FactorySubType
{
    INF01, INF02, ARC01, ARC02, CAV01, CAV02, NAV01, SIE01, SPC01, SPC02, SPC03, OFC01, FORT, PALI
}

public enum MiscTechType
{
    TechTOW, TechWAL, TechECO, TechARM, TechHAL, TechINF, TechARC, TechCAV, TechNAV, TechSIE, TechSPC
}

/// <summary>
/// The civs, each value equal to its row in the civ tables. Row 0 is what an unknown civ falls
/// back to.
/// </summary>
public enum CivDefines
{
    Greeks = 0,
    Egyptians = 1,
    Indians = 2
}

public enum UnitClassType
{
    Infantry, Archer, Cavalry, Siege, Ship, Priest, Hero
}

public enum UnitRoleType
{
    Any, Melee, Ranged, Healer, AdvisorUnit
}

public class UnitTechInfo
{
    public string UnitType;             // suffix after the civ prefix
    public FactorySubType SubType;
    public int MinAge;
    public int ChampionTech;            // -1 for none
    public bool IsAdvisor;
    public UnitClassType UnitClass;
    public UnitRoleType UnitRole;
}

public class FactoryInfo
{
    public string FactoryType;          // suffix after the civ prefix
    public FactorySubType UnitProductionType;
}

public class MiscTechInfo
{
    public int TechID;                  // -1 marks an empty slot
    public MiscTechType TechType;
    public int MinAge;
    public bool IsAutoGranted;
}

/// <summary>
/// The player's age and the level of each misc tech category, filled in by the caller.
/// </summary>
public class TechLevelSet
{
    public int PlayerAge;
    public int TOW_TechLevel;
    public int WAL_TechLevel;
    public int ECO_TechLevel;
    public int ARM_TechLevel;
    public int HAL_TechLevel;
    public int INF_TechLevel;
    public int ARC_TechLevel;
    public int CAV_TechLevel;
    public int NAV_TechLevel;
    public int SIE_TechLevel;
    public int SPC_TechLevel;
}
