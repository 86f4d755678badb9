/// <summary>
/// Holds one building's definition, copied from a JStruct.BuildingCodeData.BuildingData record,
/// with a nested LevelData for each level keyed by level number, and orders buildings for display.
/// The constructor copies the scalar fields, then wraps each source level in a LevelData and files
/// it through AddLevelData, so a repeated level number logs a warning and keeps the first entry.
/// Name, Tip, Description and BuffInfo are not stored as text; each read passes the stored FmID to
/// FormatCode.GetFormatContents. CompareTo reads the current territory data from
/// DM.Inst.UserInfoData on every call, so a sort result depends on that shared state at the moment
/// of sorting, not on these objects alone.
/// </summary>
public class BuildingData : System.IComparable<BuildingData>
{
    /// <summary>
    /// One level's costs, build time, prosperity values and requirement and effect tables, copied
    /// from a source level record; all three tables reject duplicate keys with a warning and keep
    /// the first value.
    /// </summary>
    public class LevelData
    {
        /// <summary>
        /// Key under which the owning BuildingData files this entry in its level dictionary.
        /// </summary>
        private int     m_Level             = 0;
        private int     m_ReqGold           = 0;
        private int     m_ReqFood           = 0;
        private int     m_ReqWood           = 0;
        private int     m_ReqIron           = 0;
        private int     m_ReqTime           = 0;
        private int     m_Prosperity        = 0;
        private int     m_ReqProsperity     = 0;
        private long    m_BuffInfoFmID      = 0L;
        /// <summary>
        /// Effect values by buff type; reachable from outside only through GetEffectData, which
        /// yields 0 for absent types.
        /// </summary>
        private System.Collections.Generic.Dictionary<GLEnum.BuffEffectType, double>    m_EffectDict        = null;
        /// <summary>
        /// Required building levels by building type; GetReqBuildingData yields 0 when a type has
        /// no requirement.
        /// </summary>
        private System.Collections.Generic.Dictionary<GLEnum.BuildingType, int>         m_ReqBuildingDict   = null;
        /// <summary>
        /// Required tech levels keyed by an int tech type; reachable only through ReqTechDict, with
        /// no lookup helper.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> m_ReqTechDict       = null;

        public LevelData( JStruct.BuildingCodeData.BuildingData.LevelData levelData )
        {
            m_Level             = levelData.Level;
            m_ReqGold           = levelData.ReqGold;
            m_ReqFood           = levelData.ReqFood;
            m_ReqWood           = levelData.ReqWood;
            m_ReqIron           = levelData.ReqIron;
            m_ReqTime           = levelData.ReqTime;
            m_Prosperity        = levelData.Prosperity;
            m_ReqProsperity     = levelData.ReqProsperity;
            m_BuffInfoFmID      = levelData.BuffInfoFmID;

            // Each table is created before its loop because the Add methods call ContainsKey on
            // it, and the field starts as null.
            m_ReqBuildingDict   = new System.Collections.Generic.Dictionary<GLEnum.BuildingType, int>();
            foreach ( JStruct.BuildingCodeData.BuildingData.LevelData.ReqBuilding reqBuilding in levelData.ReqBuildingList )
            {
                // Routed through AddReqBuildingData so that a type listed twice in the source
                // keeps its first level and logs a warning.
                AddReqBuildingData( reqBuilding.ReqBuildingType, reqBuilding.ReqBuildingLevel );
            }

            m_ReqTechDict   = new System.Collections.Generic.Dictionary<int, int>();
            foreach ( JStruct.BuildingCodeData.BuildingData.LevelData.ReqTech reqTech in levelData.ReqTechList )
            {
                AddReqTechData( reqTech.ReqTechType, reqTech.ReqTechLevel );
            }

            m_EffectDict   = new System.Collections.Generic.Dictionary<GLEnum.BuffEffectType, double>();
            foreach ( JStruct.BuildingCodeData.BuildingData.LevelData.Effect effect in levelData.EffectList )
            {
                AddEffectData( effect.EffectType, effect.EffectValue );
            }

        }

        public int      Level                               { get { return m_Level; } }
        public int      ReqGold                             { get { return m_ReqGold; } }
        public int      ReqFood                             { get { return m_ReqFood; } }
        public int      ReqWood                             { get { return m_ReqWood; } }
        public int      ReqIron                             { get { return m_ReqIron; } }
        public int      ReqTime                             { get { return m_ReqTime; } }
        public int      Prosperity                          { get { return m_Prosperity; } }
        public int      ReqProsperity                       { get { return m_ReqProsperity; } }
        public long     BuffInfoFmID                        { get { return m_BuffInfoFmID; } }
        /// <summary>
        /// Resolved from m_BuffInfoFmID on every read rather than cached, so it reflects whatever
        /// the format lookup returns at that moment.
        /// </summary>
        public string   BuffInfo                            { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_BuffInfoFmID ); } }
        /// <summary>
        /// Both dictionary properties return the live dictionaries, so changes made by a caller
        /// alter this level's requirements.
        /// </summary>
        public System.Collections.Generic.Dictionary<GLEnum.BuildingType, int>  ReqBuildingDict     { get { return m_ReqBuildingDict; } }
        public System.Collections.Generic.Dictionary<int, int>                  ReqTechDict         { get { return m_ReqTechDict; } }

        public void AddEffectData( GLEnum.BuffEffectType type, double data )
        {
            // A duplicate type is not overwritten: the warning is logged and the existing value
            // stays.
            if ( m_EffectDict.ContainsKey( type ) == true )
            {
                GL.Inst.DebugLogWarning( "BuildingData.LevelData::AddEffectData(" + type.ToString() + ") key has already existed!" );
            }
            else
            {
                m_EffectDict.Add( type, data );
            }
        }

        public double GetEffectData( GLEnum.BuffEffectType type )
        {
            double result = 0;

            // TryGetValue sets result to 0.0 when the type is missing, so an absent effect reads
            // the same as a zero effect.
            m_EffectDict.TryGetValue(type, out result);

            return result;
        }

        public void AddReqBuildingData( GLEnum.BuildingType type, int data )
        {
            if ( m_ReqBuildingDict.ContainsKey( type ) == true )
            {
                GL.Inst.DebugLogWarning( "BuildingData.LevelData::AddReqBuildingData(" + type.ToString() + ") key has already existed!" );
            }
            else
            {
                m_ReqBuildingDict.Add( type, data );
            }
        }

        public int GetReqBuildingData( GLEnum.BuildingType type )
        {
            int result = 0;

            // A building type with no entry returns 0, so having no requirement reads as a
            // required level of 0.
            m_ReqBuildingDict.TryGetValue(type, out result);

            return result;
        }

        public void AddReqTechData( int type, int data )
        {
            if ( m_ReqTechDict.ContainsKey( type ) == true )
            {
                GL.Inst.DebugLogWarning( "BuildingData.LevelData::AddReqTechData(" + type.ToString() + ") key has already existed!" );
            }
            else
            {
                m_ReqTechDict.Add( type, data );
            }
        }
    }

    //===================================
    //  전역
    //===================================
    private GLEnum.BuildingType     m_BuildingType  = GLEnum.BuildingType.None;
    private GLEnum.TerritoryLandType m_LandType     = GLEnum.TerritoryLandType.None;
    private int m_MaxLevel      = 0;
    private long    m_NameFmID          = 0L;
    private long    m_TipFmID           = 0L;
    private long    m_DescriptionFmID   = 0L;

    /// <summary>
    /// Level number to LevelData, filled once in the constructor through AddLevelData.
    /// </summary>
    private System.Collections.Generic.Dictionary<int,LevelData>     m_LevelDataDict = null;


    //===================================
    //  생성자
    //===================================
    public BuildingData( JStruct.BuildingCodeData.BuildingData buildingData )
    {
        m_BuildingType      = buildingData.BuildingType;
        m_LandType          = buildingData.LandType;
        m_MaxLevel          = buildingData.MaxLevel;
        m_NameFmID          = buildingData.NameFmID;
        m_TipFmID           = buildingData.TipFmID;
        m_DescriptionFmID   = buildingData.DescriptionFmID;

        m_LevelDataDict = new System.Collections.Generic.Dictionary<int, LevelData>();

        foreach ( JStruct.BuildingCodeData.BuildingData.LevelData levelData in buildingData.LevelDataList )
        {
            // Each source level is wrapped and filed by its Level, so of two source entries with
            // the same level only the first is kept.
            AddLevelData( new LevelData( levelData ) );
        }
    }


    //===================================
    //  읽기 전용 프로퍼티
    //===================================
    public GLEnum.BuildingType      BuildingType            { get { return m_BuildingType; } }
    public GLEnum.TerritoryLandType LandType  { get { return m_LandType; } }
    public int          MaxLevel            { get { return m_MaxLevel; } }
    public long         NameFmID            { get { return m_NameFmID; } }
    /// <summary>
    /// Name, Tip and Description are each resolved from their FmID on every read.
    /// </summary>
    public string       Name                { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_NameFmID ); } }
    public long         TipFmID             { get { return m_TipFmID; } }
    public string       Tip                 { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_TipFmID ); } }
    public long         DescriptionFmID     { get { return m_DescriptionFmID; } }
    public string       Description         { get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents( m_DescriptionFmID ); } }

    /// <summary>
    /// True when there is more than one level; a single-level building also needs a level-1 entry
    /// with a positive ReqTime. For example, MaxLevel 1 with a level-1 ReqTime of 0, or with no
    /// level-1 entry at all, gives false.
    /// </summary>
    public bool IsBuildable
    {
        get
        {
            bool result = false;
            if ( MaxLevel > 1 )
            {
                result = true;
            }
            else
            {
                LevelData levelData = GetLevelData( 1 );

                result = (levelData != null && 0 < levelData.ReqTime);
            }

            return result;
        }
    }

    //===================================
    //  함수
    //===================================
    public void AddLevelData( LevelData data )
    {
        // data must be non-null because its Level is read; a repeated level logs a warning and the
        // LevelData already registered stays.
        if ( m_LevelDataDict.ContainsKey( data.Level ) == true )
        {
            GL.Inst.DebugLogWarning( "BuildingData::AddLevelData(" + data.Level.ToString() + ") key has already existed!" );
        }
        else
        {
            m_LevelDataDict.Add( data.Level, data );
        }
    }

    public LevelData GetLevelData( int level )
    {
        LevelData result = null;

        // Returns null for a level with no entry, and IsBuildable checks for that.
        m_LevelDataDict.TryGetValue(level, out result);

        return result;
    }

    /// <summary>
    /// Sorts by construction status first, then by whether the next level can be built, then by
    /// current level ascending, then by building type enum order. For example, a building under
    /// construction sorts before a completed one, and of two completed level-3 buildings the one
    /// that can build its next level comes first.
    /// </summary>
    public int CompareTo(BuildingData other)
    {
        TerritoryData territoryData = DM.Inst.UserInfoData.CurrTerritoryData;
        TerritoryData.LandData thisLandData     = territoryData.GetLandData(m_BuildingType);
        TerritoryData.LandData otherLandData    = territoryData.GetLandData(other.BuildingType);
        // Missing land data falls back to None, which BuildingStatusOrder ranks 99, after Building
        // and Completed.
        GLEnum.BuildingStatus thisStatus    = (thisLandData != null) ? thisLandData.BuildingStatus : GLEnum.BuildingStatus.None;
        GLEnum.BuildingStatus otherStatus   = (otherLandData != null) ? otherLandData.BuildingStatus : GLEnum.BuildingStatus.None;
        if (BuildingStatusOrder(thisStatus) != BuildingStatusOrder(otherStatus))
        {
            return BuildingStatusOrder(thisStatus).CompareTo(BuildingStatusOrder(otherStatus));
        }

        bool thisBuildable = territoryData.CheckCanBuildNextLevel(this, false);
        bool otherBuildable = territoryData.CheckCanBuildNextLevel(other, false);
        if (thisBuildable != otherBuildable)
        {
            // BuildableOrder maps true to 0, so buildings that can go up a level come first in an
            // ascending sort.
            return BuildableOrder(thisBuildable).CompareTo(BuildableOrder(otherBuildable));
        }

        int thisLevel = (thisLandData != null) ? thisLandData.BuildingLevel : 0;
        int otherLevel = (otherLandData != null) ? otherLandData.BuildingLevel : 0;
        if (thisLevel != otherLevel)
        {
            // A lower current level sorts first; missing land data counts as level 0.
            return thisLevel.CompareTo(otherLevel);
        }

        // The final tie-break on the enum value gives distinct building types a fixed order; only
        // equal types return 0.
        return m_BuildingType.CompareTo(other.BuildingType);
    }

    /// <summary>
    /// Building ranks 0, Completed 1, and every other status, None included, 99, so buildings in
    /// progress lead the list.
    /// </summary>
    private int BuildingStatusOrder(GLEnum.BuildingStatus status)
    {
        int result = 0;
        switch (status)
        {
            case GLEnum.BuildingStatus.Building: result = 0; break;
            case GLEnum.BuildingStatus.Completed: result = 1; break;
            default: result = 99; break;
        }
        return result;
    }

    private int BuildableOrder(bool buildable)
    {
        return (buildable) ? 0 : 1;
    }
}
