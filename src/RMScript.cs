/*
 * Resolves per-civilization object names and tech IDs for a player, and builds game triggers that
 * unlock buildings, units and technologies. Most entry points turn the player's civ name into a
 * row index with Array.LastIndexOf on m_CivNameArray and fall back to row 0 when the name is
 * missing. They then read the shared per-civ tables (m_MILITARY_UNITS, m_MILITARY_FACTORIES,
 * m_MISC_TECH, the tech-ID grids and the skirmish unit tables) and put the row's m_CivPrefixArray
 * entry in front of names to build full object names. Unit lookups filter by factory production
 * type, age window, or class and role, pick one candidate with RandInt, and widen the filter when
 * nothing matches. The trigger builders create a trigger, add conditions and effects to it in
 * order, then advance m_CurrentCHTriggerIndex so the next call's trigger names differ.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Returns one prefixed unit name, chosen at random from the civ's units built by the SubType
    /// factory whose MinAge lies in [nMinAge, nMaxAge]. It returns "INVALID" when the civ has no
    /// unit or factory table, or when nothing is found even after widening. The window is clamped
    /// first: nMinAge is raised to at least 1, then lowered to nMaxAge if it is above it.
    /// </summary>
    private string Core_GetCivUnitBySubType(int PlayerID, FactorySubType SubType, int nMinAge, int nMaxAge)
    {
        if (nMinAge < 1) { Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value 1"); nMinAge = 1; }
        if (nMinAge > nMaxAge) { Info("UtilsCH Core_GetCivUnitBySubType: Invalid nMinAge... Forcing to Value nMaxAge"); nMinAge = nMaxAge; }

        string strCompareCiv = GetPlayerCiv(PlayerID);
        // LastIndexOf means that if a civ name appears twice in m_CivNameArray, the later row is
        // used.
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        string strResult = "INVALID";

        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return strResult;
        }
        if (m_MILITARY_FACTORIES[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return strResult;
        }

        List<string> UnitList = new List<string>();
        // Units are matched on the factory entry's UnitProductionType, not on SubType itself;
        // (int)SubType is the position of that factory in the civ's factory list.
        FactorySubType UnitProdType = m_MILITARY_FACTORIES[CivArrayIndex][(int)SubType].UnitProductionType;

        // Create a list of candidate unit types (matching UnitProdType) that meet AgeCap req'd and add any that meet...
        foreach (UnitTechInfo Unit in m_MILITARY_UNITS[CivArrayIndex])
        {
            // Both bounds test the unit's MinAge, so a unit whose MinAge is below nMinAge is left
            // out even when nMaxAge is high. Example: window 3–4 skips a unit with MinAge 2.
            if ((Unit.SubType == UnitProdType) &&
                (Unit.MinAge >= nMinAge) &&
                (Unit.MinAge <= nMaxAge))
            {
                string FullUnitType = m_CivPrefixArray[CivArrayIndex] + Unit.UnitType;
                UnitList.Add(FullUnitType);
            }
        }
        //Select at random one of the candidates generated above...
        int nCandidates = UnitList.Count;
        if (nCandidates > 0)
        {
            strResult = UnitList[RandInt(0, nCandidates - 1)];
        }
        else
        {
            //No candidate matched AgeCap for UnitProdType... Lets pick anything else then...
            if (nMinAge == nMaxAge && nMinAge > 1)
            {
                // The fallback chain runs when nothing matched. A single-age window steps down one
                // age at a time, and any other window except the full 1–4 is retried as 1–4.
                // Example for window 3–3 with no matches: 3–3, then 2–2, then 1–1, then 1–4. The
                // 1–4 call does not recurse, so "INVALID" comes back if it also finds nothing.
                strResult = Core_GetCivUnitBySubType(PlayerID, SubType, nMinAge-1, nMinAge-1);
            }
            else if (nMinAge != 1 || nMaxAge != 4)
            {
                strResult = Core_GetCivUnitBySubType(PlayerID, SubType, 1, 4);
            }
        }
        Info("UtilsCH Core_GetCivUnitBySubType: CIV[" + strCompareCiv + "]SubType[" + UnitProdType + "] UnitType[" + strResult + "]");
        return strResult;
    }

    /// <summary>
    /// Resolves the player's civ row (row 0 for an unknown civ) and hands it to the index-based
    /// overload.
    /// </summary>
    private string Core_GetCivBuilding(int PlayerID, FactorySubType SubType)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        return Core_GetCivBuilding(CivArrayIndex, SubType, true);
    }

    /// <summary>
    /// Builds the building name as the civ prefix plus the FactoryType of the SubType entry in the
    /// civ's factory list. Returns "INVALID" if the civ has no factory table.
    /// Core_EnableFactoryAndUnits calls this overload directly with an index it has already
    /// resolved.
    /// </summary>
    private string Core_GetCivBuilding(int CivArrayIndex, FactorySubType SubType, bool bIsOverload)
    {
        if (CivArrayIndex < 0) { Info("UtilsCH Core_GetCivBuilding: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        if (m_MILITARY_FACTORIES[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return ("INVALID");
        }

        return (m_CivPrefixArray[CivArrayIndex] + m_MILITARY_FACTORIES[CivArrayIndex][(int)SubType].FactoryType);
    }

    /// <summary>
    /// The civ's prefix. A civ name missing from m_CivNameArray gets an empty prefix.
    /// </summary>
    private string Core_GetCivPrefix(string strCiv)
    {
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH Core_GetCivPrefix: Invalid civ [" + strCiv + "]... No prefix"); return ""; }

        return m_CivPrefixArray[CivArrayIndex];
    }

    /// <summary>
    /// Builds a trigger that sets TechStatus on the player's age techs, category techs and champion
    /// techs allowed by the levels in Data. The trigger can wait on an nDelay timer, and it can be
    /// held until the player reaches nReqAge. A DesiredCivArrayIndex below 0 means the player's own
    /// civ; any other value selects that civ's tables.
    /// </summary>
    private void Core_SetTechStatus(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, int TechStatus, int DesiredCivArrayIndex, bool bAutoGrantedOnly, bool bChampionUpgradesOnly)
    {
        bool bIsRandomPickCiv = false;
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = DesiredCivArrayIndex;

        if (CivArrayIndex < 0)
        {
            CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) { Info("UtilsCH Core_SetTechStatus: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }
        }
        else
        {
            // A chosen row that differs from the player's own civ sets bIsRandomPickCiv, which
            // later adds that civ's start tech to the trigger.
            if (System.Array.LastIndexOf(m_CivNameArray, strCompareCiv) != CivArrayIndex) bIsRandomPickCiv = true;
        }

        // Both tables are checked before any trigger is created. An early return therefore leaves
        // no trigger behind and does not advance m_CurrentCHTriggerIndex.
        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }

        if (m_MISC_TECH[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_SetTechStatus: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }

        // The counter suffix keeps trigger names unique between calls. The returned index is kept
        // so the age-requirement sub-trigger can fire this trigger; the condition and effect calls
        // that follow take no trigger index and are added to this one.
        int MainTriggerIndex = CreateTrigger("UtilsCH_SETTECH_P" + PlayerID + "_STATUS_" + TechStatus + "_" + m_CurrentCHTriggerIndex);   //Used later if need sub-trigger

        // A positive delay becomes a timer condition; zero or a negative value makes the trigger
        // run at once instead.
        if (nDelay > 0)
        {
            TriggerCondition_Timer(nDelay);
        }
        else
        {
            SetTriggerRunImmediately(true);
        }

        if (bIsRandomPickCiv)
        {
            // The start tech is set with m_TechStatusActive whatever TechStatus was passed.
            TriggerEffect_SetTechStatus(PlayerID, m_TechData_Start[CivArrayIndex], m_TechStatusActive);
        }

        // With bChampionUpgradesOnly set, the age, category and civ-specific techs are all
        // skipped, and only the champion techs further down are handled.
        if (bChampionUpgradesOnly == false)
        {
            int PlayerAge = Data.PlayerAge;
            // Ages are numbered from 1, and column nAge of m_TechData_Age holds the tech for age
            // nAge + 2, so age 1 needs no tech. Example: PlayerAge 3 runs nAge 0 and 1, setting
            // the techs for ages 2 and 3. Values above 4 are clamped, so column 2 is the last one
            // read.
            if (PlayerAge > 1)
            {
                if (PlayerAge > 4)
                {
                    Info("UtilsCH UPGRADE TECH: Invalid Data.PlayerAge... Forcing to Value 4");
                    PlayerAge = 4;
                }

                Info("UtilsCH Core_SetTechStatus: Setting player Age [" + PlayerAge + "]");
                for (int nAge = 0; nAge <= PlayerAge - 2; nAge++)
                {
                    TriggerEffect_SetTechStatus(PlayerID, m_TechData_Age[CivArrayIndex, nAge], TechStatus);
                }
            }

            foreach (MiscTechInfo MTInfo in m_MISC_TECH[CivArrayIndex])
            {
                // A TechID of -1 marks an entry with no tech. An entry is set when its MinAge does
                // not exceed Data's level for its own category and, if bAutoGrantedOnly is true,
                // it is also auto-granted. Example: an ECO entry with MinAge 2 is set once
                // ECO_TechLevel is 2 or more. A category not listed below leaves bSet false.
                if (MTInfo.TechID > -1)
                {
                    bool bSet = false;
                    if (MTInfo.TechType == MiscTechType.TechTOW)
                        bSet = ((MTInfo.MinAge <= Data.TOW_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechWAL)
                        bSet = ((MTInfo.MinAge <= Data.WAL_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechECO)
                        bSet = ((MTInfo.MinAge <= Data.ECO_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechARM)
                        bSet = ((MTInfo.MinAge <= Data.ARM_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechHAL)
                        bSet = ((MTInfo.MinAge <= Data.HAL_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechINF)
                        bSet = ((MTInfo.MinAge <= Data.INF_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechARC)
                        bSet = ((MTInfo.MinAge <= Data.ARC_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechCAV)
                        bSet = ((MTInfo.MinAge <= Data.CAV_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechNAV)
                        bSet = ((MTInfo.MinAge <= Data.NAV_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechSIE)
                        bSet = ((MTInfo.MinAge <= Data.SIE_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    else if (MTInfo.TechType == MiscTechType.TechSPC)
                        bSet = ((MTInfo.MinAge <= Data.SPC_TechLevel) && (!bAutoGrantedOnly || MTInfo.IsAutoGranted));
                    if (bSet)
                    {
                        TriggerEffect_SetTechStatus(PlayerID, MTInfo.TechID, TechStatus);
                    }
                }
            }
            // The civ-specific extra techs use fixed IDs and are set to m_TechStatusActive rather
            // than TechStatus. They apply once the ECO level is above 1, or, for the second
            // Egyptian case, once the SPC level is above 2.
            if ((CivArrayIndex == (int)CivDefines.Egyptians) && (Data.ECO_TechLevel > 1))
            {
                TriggerEffect_SetTechStatus(PlayerID, 931, m_TechStatusActive);
            }
            if ((CivArrayIndex == (int)CivDefines.Indians) && (Data.ECO_TechLevel > 1))
            {
                TriggerEffect_SetTechStatus(PlayerID, 1069, m_TechStatusActive);
            }
            if ((CivArrayIndex == (int)CivDefines.Egyptians) && (Data.SPC_TechLevel > 2))
            {
                TriggerEffect_SetTechStatus(PlayerID, 930, m_TechStatusActive);
            }
        }
        // Champion techs are handled whether or not bChampionUpgradesOnly is set, after any
        // category techs. When bAutoGrantedOnly is true every case yields false, so no champion
        // tech is set.
        foreach (UnitTechInfo Unit in m_MILITARY_UNITS[CivArrayIndex])
        {
            if (Unit.ChampionTech > -1)
            {
                bool bSet = false;
                // The unit's own factory subtype chooses which category level gates it: OFC01
                // follows the INF level, and FORT and PALI follow the SIE level. A subtype with no
                // case leaves bSet false.
                switch (Unit.SubType)
                {
                    case FactorySubType.INF01: bSet = ((Unit.MinAge <= Data.INF_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.INF02: bSet = ((Unit.MinAge <= Data.INF_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.ARC01: bSet = ((Unit.MinAge <= Data.ARC_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.ARC02: bSet = ((Unit.MinAge <= Data.ARC_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.CAV01: bSet = ((Unit.MinAge <= Data.CAV_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.CAV02: bSet = ((Unit.MinAge <= Data.CAV_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.NAV01: bSet = ((Unit.MinAge <= Data.NAV_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.SIE01: bSet = ((Unit.MinAge <= Data.SIE_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.SPC01: bSet = ((Unit.MinAge <= Data.SPC_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.SPC02: bSet = ((Unit.MinAge <= Data.SPC_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.SPC03: bSet = ((Unit.MinAge <= Data.SPC_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.OFC01: bSet = ((Unit.MinAge <= Data.INF_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.FORT: bSet = ((Unit.MinAge <= Data.SIE_TechLevel) && (!bAutoGrantedOnly)); break;
                    case FactorySubType.PALI: bSet = ((Unit.MinAge <= Data.SIE_TechLevel) && (!bAutoGrantedOnly)); break;
                }
                if (bSet)
                {
                    TriggerEffect_SetTechStatus(PlayerID, Unit.ChampionTech, TechStatus);
                }
            }
        }

        // With nReqAge above 1, the main trigger is made inactive while it is still the current
        // trigger. A second trigger, named with the same counter suffix, then waits for the
        // player's age tech for nReqAge to be active and fires the main trigger by its index.
        if (nReqAge > 1)
        {
            if (nReqAge > 4)
            {
                Info("UtilsCH UPGRADE TECH: Invalid nReqAge... Forcing to Value 4");
                nReqAge = 4;
            }
            //Sub-trigger for meeting Minimum Hard Requirement...
            SetTriggerActive(false);
            CreateTrigger("UtilsCH_SETTECH_AGEREQ_P" + PlayerID + "_STATUS_" + TechStatus + "_" + m_CurrentCHTriggerIndex);
            // Uses the same column mapping as the age loop: after clamping to 4, nReqAge 3 reads
            // column 1, the age-3 tech.
            int nTechAge = m_TechData_Age[CivArrayIndex, nReqAge - 2];
            TriggerCondition_TechStatusEquals(PlayerID, nTechAge, m_TechStatusActive);
            TriggerEffect_FireEvent(MainTriggerIndex);
        }

        //ELSE (not firing the AgeReq trigger above) FALL THROUGH AUTOMATICALLY UNLOCK THE SETTECH_P trigger via the parent trigger running immediately...

        Info("UtilsCH Core_SetTechStatus: PlayerID [" + PlayerID + "] CivArrayIndex [" + CivArrayIndex + "] strCompareCiv [" + strCompareCiv + "]");
        Info("UtilsCH Core_SetTechStatus: TOW_TechLevel [" + Data.TOW_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: WAL_TechLevel [" + Data.WAL_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ECO_TechLevel [" + Data.ECO_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ARM_TechLevel [" + Data.ARM_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: HAL_TechLevel [" + Data.HAL_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: INF_TechLevel [" + Data.INF_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: ARC_TechLevel [" + Data.ARC_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: CAV_TechLevel [" + Data.CAV_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: NAV_TechLevel [" + Data.NAV_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: SIE_TechLevel [" + Data.SIE_TechLevel + "] Status[" + TechStatus + "]");
        Info("UtilsCH Core_SetTechStatus: SPC_TechLevel [" + Data.SPC_TechLevel + "] Status[" + TechStatus + "]");

        // This is advanced only on the full path, after both trigger names have used the current
        // value.
        m_CurrentCHTriggerIndex++;
    }

    /// <summary>
    /// Public entry point; passes every argument unchanged to Core_SetTechStatus.
    /// </summary>
    public void UtilsCH_SetTechStatus(int PlayerID, TechLevelSet Data, int nReqAge, float nDelay, int TechStatus, int DesiredCivArrayIndex, bool bAutoGrantedOnly, bool bChampionUpgradesOnly)
    {
        Core_SetTechStatus(PlayerID, Data, nReqAge, nDelay, TechStatus, DesiredCivArrayIndex, bAutoGrantedOnly, bChampionUpgradesOnly);
    }

    /// <summary>
    /// Builds a trigger that unforbids and enables the civ's SubType building and every unit of
    /// that factory's production type whose MinAge is at most AgeCap. A negative CivArrayIndex
    /// resolves to the player's civ, or row 0 if the civ is unknown. AgeCap above 4 is clamped to
    /// 4. Unlike the window in Core_GetCivUnitBySubType, there is no lower age bound.
    /// </summary>
    private void Core_EnableFactoryAndUnits(int PlayerID, int CivArrayIndex, int AgeCap, FactorySubType SubType)
    {
        if (CivArrayIndex < 0)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to match player civ");
            string strCompareCiv = GetPlayerCiv(PlayerID);
            CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) { Info("UtilsCH Core_EnableFactoryAndUnits: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }
        }
        if (AgeCap > 4)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: Invalid AgeCap... Forcing to Value 0");
            AgeCap = 4;
        }

        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }
        if (m_MILITARY_FACTORIES[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_EnableFactoryAndUnits: m_MILITARY_FACTORIES has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return;
        }
        string strBldgType = Core_GetCivBuilding(CivArrayIndex, SubType, true);

        // The counter suffix keeps each call's trigger name distinct; the effects below are added
        // to this trigger, building first and then units.
        CreateTrigger("UtilsCH_ENABLE_FACTORY_AND UNITS_P" + PlayerID + "_" + m_CurrentCHTriggerIndex, true, true);
        TriggerEffect_UnforbidAndEnableUnit(PlayerID, strBldgType);

        FactorySubType UnitProdType = m_MILITARY_FACTORIES[CivArrayIndex][(int)SubType].UnitProductionType;
        foreach (UnitTechInfo Unit in m_MILITARY_UNITS[CivArrayIndex])
        {
            // Example: AgeCap 2 enables units with MinAge 1 or 2 and leaves later-age units of the
            // same production type forbidden.
            if ((Unit.SubType == UnitProdType) && (Unit.MinAge <= AgeCap))
            {
                string FullUnitType = m_CivPrefixArray[CivArrayIndex] + Unit.UnitType;
                TriggerEffect_UnforbidAndEnableUnit(PlayerID, FullUnitType);
            }
        }
        m_CurrentCHTriggerIndex++;
    }

    public void UtilsCH_EnableFactoryAndUnits(int PlayerID, int CivArrayIndex, int AgeCap, FactorySubType SubType)
    {
        Core_EnableFactoryAndUnits(PlayerID, CivArrayIndex, AgeCap, SubType);
    }

    /// <summary>
    /// Compares the civ row index with CivID. An unknown civ gives -1 here instead of falling back
    /// to row 0, so it matches only a CivID of -1.
    /// </summary>
    public bool UtilsCH_IsCivMatching(int PlayerID, int CivID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        return (System.Array.LastIndexOf(m_CivNameArray, strCompareCiv) == CivID);
    }

    /// <summary>
    /// Returns the player's age tech for nAge, or -1 for ages 1 and below. The grid column is nAge
    /// - 2, so nAge 4 reads column 2.
    /// </summary>
    public int UtilsCH_GetAgeTechID(int PlayerID, int nAge)
    {
        int nTechID = -1;

        if (nAge > 1)
        {
            string strCompareCiv = GetPlayerCiv(PlayerID);
            int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) { Info("UtilsCH_GetAgeTechID: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }
            nTechID = m_TechData_Age[CivArrayIndex, nAge - 2];
        }
        return nTechID;
    }

    /// <summary>
    /// Same lookup and column mapping as UtilsCH_GetAgeTechID, but reads m_TechData_ChampionAge.
    /// </summary>
    public int UtilsCH_GetChampionAgeTechID(int PlayerID, int nAge)
    {
        int nTechID = -1;

        if (nAge > 1)
        {
            string strCompareCiv = GetPlayerCiv(PlayerID);
            int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
            if (CivArrayIndex < 0) { Info("UtilsCH_GetChampionAgeTechID: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }
            nTechID = m_TechData_ChampionAge[CivArrayIndex, nAge - 2];
        }
        return nTechID;
    }

    // for use with Class/Role framework
    public string UtilsCH_GetCivUnitRandomlyByClass(int PlayerID, UnitClassType nClass)
    {
        // Passes UnitRoleType.Any and prefers the class. Roles are compared with ==, so the first
        // stage matches only units whose role is exactly Any; otherwise the search falls back to
        // class alone.
        return(UtilsCH_GetCivUnitByClassAndRole(PlayerID, nClass, UnitRoleType.Any, true));
    }

    /// <summary>
    /// Returns a prefixed unit name picked at random from the first stage of the search that is not
    /// empty. Returns "INVALID" when the civ has no unit table or every stage is empty. Example:
    /// with bDefaultToSameClass false and no class-and-role match, units of role nRole are tried
    /// before units of class nClass.
    /// </summary>
    public string UtilsCH_GetCivUnitByClassAndRole(int PlayerID, UnitClassType nClass, UnitRoleType nRole, bool bDefaultToSameClass)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH Core_GetCivUnitBySubType: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        string strResult = "INVALID";

        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH Core_GetCivUnitBySubType: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return strResult;
        }

        // The search runs class plus role first, then one of them alone, then the other.
        // bDefaultToSameClass picks which single match is tried first.
        System.Predicate<UnitTechInfo> UnitIsRightClassAndRightRole = delegate (UnitTechInfo u) { return u.UnitClass == nClass && u.UnitRole == nRole; };
        System.Predicate<UnitTechInfo> UnitIsRightClass = delegate (UnitTechInfo u) { return u.UnitClass == nClass && u.UnitRole != UnitRoleType.AdvisorUnit; }; // we don't want an Advisor unit
        // The role-only fallback leaves out ships. The first-stage predicate applies neither this
        // exclusion nor the advisor one.
        System.Predicate<UnitTechInfo> UnitIsRightRole = delegate (UnitTechInfo u) { return u.UnitRole == nRole && u.UnitClass != UnitClassType.Ship; };

        // FindAll returns a new list, so reassigning UnitList in the later stages does not touch
        // the civ's table.
        List<UnitTechInfo> UnitList = m_MILITARY_UNITS[CivArrayIndex].FindAll(UnitIsRightClassAndRightRole);
        if (UnitList.Count > 0)
        {
            strResult = m_CivPrefixArray[CivArrayIndex] + UnitList[RandInt(0, UnitList.Count - 1)].UnitType;
        }
        else
        {
            //No candidate matched Class and Role	
            System.Predicate<UnitTechInfo> UnitIsRightClass_Or_Right_Role = bDefaultToSameClass ? UnitIsRightClass : UnitIsRightRole;
            UnitList = m_MILITARY_UNITS[CivArrayIndex].FindAll(UnitIsRightClass_Or_Right_Role);
            if (UnitList.Count > 0)
            {
                strResult = m_CivPrefixArray[CivArrayIndex] + UnitList[RandInt(0, UnitList.Count - 1)].UnitType;
            }
            else
            {
                //No candidate matched Class (or Role) either
                UnitIsRightClass_Or_Right_Role = bDefaultToSameClass ? UnitIsRightRole : UnitIsRightClass;
                UnitList = m_MILITARY_UNITS[CivArrayIndex].FindAll(UnitIsRightClass_Or_Right_Role);
                if (UnitList.Count > 0)
                {
                    strResult = m_CivPrefixArray[CivArrayIndex] + UnitList[RandInt(0, UnitList.Count - 1)].UnitType;
                }
            }
        }
        return strResult;
    }

    /// <summary>
    /// Each factory getter fixes one FactorySubType and returns the prefixed building name for the
    /// player's civ. An unknown civ falls back to row 0, and the result is "INVALID" when that civ
    /// has no factory table.
    /// </summary>
    public string UtilsCH_GetCivFactory_INF01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.INF01));
    }

    public string UtilsCH_GetCivFactory_INF02(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.INF02));
    }
    public string UtilsCH_GetCivFactory_ARC01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.ARC01));
    }
    public string UtilsCH_GetCivFactory_ARC02(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.ARC02));
    }
    public string UtilsCH_GetCivFactory_CAV01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.CAV01));
    }
    public string UtilsCH_GetCivFactory_CAV02(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.CAV02));
    }
    public string UtilsCH_GetCivFactory_NAV01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.NAV01));
    }
    public string UtilsCH_GetCivFactory_SIE01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.SIE01));
    }
    public string UtilsCH_GetCivFactory_SPC01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.SPC01));
    }
    public string UtilsCH_GetCivFactory_SPC02(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.SPC02));
    }
    public string UtilsCH_GetCivFactory_SPC03(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.SPC03));
    }
    public string UtilsCH_GetCivFactory_OFC01(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.OFC01));
    }
    public string UtilsCH_GetCivFactory_FORT(int PlayerID)
    {
        return (Core_GetCivBuilding(PlayerID, FactorySubType.FORT));
    }

    /// <summary>
    /// Each unit getter fixes one factory subtype and returns Core_GetCivUnitBySubType's random
    /// pick within the age window, including its widening fallbacks and its "INVALID" result.
    /// </summary>
    public string UtilsCH_GetCivUnitBuiltBy_INF01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.INF01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_INF02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.INF02, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_ARC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.ARC01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_ARC02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.ARC02, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_CAV01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.CAV01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_CAV02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.CAV02, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_NAV01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.NAV01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_SIE01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.SIE01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_SPC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC01, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_SPC02(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC02, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_SPC03(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.SPC03, nMinAge, nMaxAge));
    }
    public string UtilsCH_GetCivUnitBuiltBy_OFC01(int PlayerID, int nMinAge, int nMaxAge)
    {
        return (Core_GetCivUnitBySubType(PlayerID, FactorySubType.OFC01, nMinAge, nMaxAge));
    }

    /// <summary>
    /// Picks a random advisor unit of FORT subtype whose MinAge lies in [nMinAge, nMaxAge], with
    /// "NPC_MercenaryDefender" as the default. Unlike Core_GetCivUnitBySubType, it filters on the
    /// unit's own SubType rather than a factory's production type. It does not clamp the window,
    /// and it widens only once, straight to 1–4.
    /// </summary>
    public string UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(int PlayerID, int nMinAge, int nMaxAge)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        string strResult = "NPC_MercenaryDefender";

        if (m_MILITARY_UNITS[CivArrayIndex] == null)
        {
            Info("UtilsCH_GetCivUnitBuiltBy_FORT_MAIN: m_MILITARY_UNITS has no valid entry for CivArrayIndex[" + CivArrayIndex + "]");
            return strResult;
        }

        List<string> UnitList = new List<string>();
        foreach (UnitTechInfo Unit in m_MILITARY_UNITS[CivArrayIndex])
        {
            if ((Unit.SubType == FactorySubType.FORT) &&
                (Unit.IsAdvisor == true) &&
                (Unit.MinAge >= nMinAge) &&
                (Unit.MinAge <= nMaxAge))
            {
                string FullUnitType = m_CivPrefixArray[CivArrayIndex] + Unit.UnitType;
                UnitList.Add(FullUnitType);
            }
        }
        //Select at random one of the candidates generated above...
        int nCandidates = UnitList.Count;
        if (nCandidates > 0)
        {
            strResult = UnitList[RandInt(0, nCandidates - 1)];
        }
        else
        {
            //No candidate matched AgeCap...
            if (nMinAge != 1 || nMaxAge != 4)
            {
                // The 1–4 call cannot recurse again, so at most two searches run; if both are
                // empty, the default name comes back.
                strResult = UtilsCH_GetCivUnitBuiltBy_FORT_MAIN(PlayerID, 1, 4);
            }
        }
        //Check for default case (rogue civ...?)
        if (string.Compare(strResult, "INVALID", true) == 0)
        {
            // The comparison ignores letter case, so any casing of "INVALID" is replaced by the
            // default name.
            strResult = "NPC_MercenaryDefender";
        }
        return strResult;
    }

    /// <summary>
    /// Personality is 1-based: personality 1 reads column 0 of the civ's row in
    /// m_SKIRMISH_GUARD_UNITS. For a civ name not in m_CivNameArray, row 0 is read but
    /// Core_GetCivPrefix returns no prefix, so the bare table entry comes back.
    /// </summary>
    public string UtilsCH_GetSkirmishGuardUnit(int PlayerID, int personality)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH_GetSkirmishGuardUnit: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        return (Core_GetCivPrefix(strCompareCiv) + m_SKIRMISH_GUARD_UNITS[CivArrayIndex, personality - 1]);
    }

    /// <summary>
    /// Uses the same row lookup and prefix rule as the guard unit, with one entry per civ.
    /// </summary>
    public string UtilsCH_GetSkirmishHighResourcesUnit(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        return (Core_GetCivPrefix(strCompareCiv) + m_SKIRMISH_HIGH_RESOURCES_UNIT[CivArrayIndex]);
    }

    /// <summary>
    /// Same pattern as the high-resources unit, reading m_CONVERTING_PRIEST_UNITS.
    /// </summary>
    public string UtilsCH_GetConvertingPriestUnit(int PlayerID)
    {
        string strCompareCiv = GetPlayerCiv(PlayerID);
        int CivArrayIndex = System.Array.LastIndexOf(m_CivNameArray, strCompareCiv);
        if (CivArrayIndex < 0) { Info("UtilsCH_GetSkirmishHighResourcesUnit: Invalid CivArrayIndex... Forcing to Value 0"); CivArrayIndex = 0; }

        return (Core_GetCivPrefix(strCompareCiv) + m_CONVERTING_PRIEST_UNITS[CivArrayIndex]);
    }

    /// <summary>
    /// Puts the player's civ prefix in front of strSuffix; an unknown civ yields the suffix alone.
    /// </summary>
    public string UtilsCH_GetPlayerCivUnitBySuffix(int PlayerID, string strSuffix)
    {
        return (Core_GetCivPrefix(GetPlayerCiv(PlayerID)) + strSuffix);
    }

    /// <summary>
    /// Each helper from here to the end passes a fixed suffix to UtilsCH_GetPlayerCivUnitBySuffix,
    /// so all of them share its unknown-civ behaviour.
    /// </summary>
    public string UtilsCH_GetWonder(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Wonder"));
    }
    public string UtilsCH_GetTownCenter(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Towncenter"));
    }
    public string UtilsCH_GetVillager(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_Villager"));
    }
    public string UtilsCH_GetHouse(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_House"));
    }
    public string UtilsCH_GetWatchtower(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_Lookouttower"));
    }
    public string UtilsCH_GetGuardtower(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Bldg_GuardTower"));
    }
    public string UtilsCH_GetCaravan(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_Caravan"));
    }
    public string UtilsCH_GetUtilityBoat(int PlayerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(PlayerID, "Civ_UtilityBoat"));
    }
    public string UtilsCH_GetArmory(int playerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(playerID, "Bldg_Armory"));
    }
    public string UtilsCH_GetFortress(int playerID)
    {
        return (UtilsCH_GetPlayerCivUnitBySuffix(playerID, "Bldg_Fortress"));
    }

}
