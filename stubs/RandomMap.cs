// Stand-in for the game engine's RandomMap base class. The engine is not part of this project and
// is not rebuilt: this class holds only the members that RMScript calls. It records the triggers,
// conditions and effects that a script builds, and runs none of them.
using System;
using System.Collections.Generic;
using System.Globalization;

public class RandomMap
{
    public class Trigger
    {
        public string Name;
        public bool Active;
        public bool RunImmediately;
        public List<string> Conditions = new List<string>();
        public List<string> Effects = new List<string>();
    }

    // The host's part: the civ name that each player id was given.
    public Dictionary<int, string> PlayerCivs = new Dictionary<int, string>();
    public List<Trigger> Triggers = new List<Trigger>();

    private Random m_Random = new Random();

    private Trigger CurrentTrigger
    {
        get { return Triggers[Triggers.Count - 1]; }
    }

    public void Info(string strText)
    {
        Console.WriteLine(strText);
    }

    public string GetPlayerCiv(int PlayerID)
    {
        return PlayerCivs[PlayerID];
    }

    // min and max are both included.
    public int RandInt(int min, int max)
    {
        return m_Random.Next(min, max + 1);
    }

    public int CreateTrigger(string strName)
    {
        return CreateTrigger(strName, true, false);
    }

    public int CreateTrigger(string strName, bool bActive, bool bRunImmediately)
    {
        Triggers.Add(new Trigger { Name = strName, Active = bActive, RunImmediately = bRunImmediately });
        return Triggers.Count - 1;
    }

    public void SetTriggerActive(bool bActive)
    {
        CurrentTrigger.Active = bActive;
    }

    public void SetTriggerRunImmediately(bool bRunImmediately)
    {
        CurrentTrigger.RunImmediately = bRunImmediately;
    }

    public void TriggerCondition_Timer(float fSeconds)
    {
        CurrentTrigger.Conditions.Add("Timer(" + fSeconds.ToString(CultureInfo.InvariantCulture) + ")");
    }

    public void TriggerCondition_TechStatusEquals(int PlayerID, int TechID, int TechStatus)
    {
        CurrentTrigger.Conditions.Add("TechStatusEquals(" + PlayerID + ", " + TechID + ", " + TechStatus + ")");
    }

    public void TriggerEffect_SetTechStatus(int PlayerID, int TechID, int TechStatus)
    {
        CurrentTrigger.Effects.Add("SetTechStatus(" + PlayerID + ", " + TechID + ", " + TechStatus + ")");
    }

    public void TriggerEffect_FireEvent(int TriggerIndex)
    {
        CurrentTrigger.Effects.Add("FireEvent(" + TriggerIndex + ")");
    }

    public void TriggerEffect_UnforbidAndEnableUnit(int PlayerID, string strUnitType)
    {
        CurrentTrigger.Effects.Add("UnforbidAndEnableUnit(" + PlayerID + ", " + strUnitType + ")");
    }
}
