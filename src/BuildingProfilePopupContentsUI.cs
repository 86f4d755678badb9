/*
 * Builds a building profile popup out of three text panels (buff info, description and upgrade
 * conditions) and an embedded common building profile widget, all found in a fixed child hierarchy
 * under Anchor_MM/Offset/Anchor_L. On Start it looks up the child objects and their UISprite and
 * UILabel components. It then creates and configures the profile widget, sizes the panels from
 * m_PopupWidth, and writes the texts. m_TerritoryData and m_BuildingData must be assigned before
 * Start, because every step after the lookup reads them. UpdateUIData reruns only the text step,
 * so it depends on Start having already run.
 */
using UnityEngine;
using System.Text;

[AddComponentMenu("Project/Popup/BuildingProfilePopup/BuildingProfilePopupContentsUI")]
public class BuildingProfilePopupContentsUI : MonoBehaviour
{
	/// <summary>
	/// The territory's land entry for this building's type supplies the current building level.
	/// Both data fields are also handed on to the profile widget.
	/// </summary>
	public TerritoryData	m_TerritoryData;
	public BuildingData		m_BuildingData;

	/// <summary>
	/// Sets every stretched width and the position of the left anchor.
	/// </summary>
	public float	m_PopupWidth;
	public float	m_PopupHeight;

	#region Private Variable

	// Object
	private GameObject			m_AnchorLObj			= null;
	private GameObject			m_BuildingProfileParentObj = null;
	private GameObject			m_BuildingProfileUIObj	= null;

	private GameObject			m_BuffInfoUIObj			= null;
	private GameObject			m_BuffInfoBGSpriteObj	= null;
	private GameObject			m_BuffInfoContentsBGSpriteObj		= null;
	private GameObject			m_BuffInfoLabelObj		= null;
	private GameObject			m_BuffInfoTitleLabelObj	= null;

	private GameObject			m_DescBGSpriteObj		= null;
	private GameObject			m_DescContentsBGSpriteObj			= null;
	private GameObject			m_DescLabelObj			= null;
	private GameObject			m_DescTitleLabelObj		= null;
	
	private GameObject			m_ConditionBGSpriteObj	= null;
	private GameObject			m_ConditionContentsBGSpriteObj		= null;
	private GameObject			m_ConditionLabelObj		= null;
	private GameObject			m_ConditionTitleLabelObj= null;

	// Script
	private UISprite			m_BuffInfoBGSprite				= null;
	private UISprite			m_BuffInfoContentsBGSprite		= null;
	private UILabel				m_BuffInfoLabel					= null;
	private UILabel				m_BuffInfoTitleLabel			= null;

	private UISprite			m_DescBGSprite				= null;
	private UISprite			m_DescContentsBGSprite		= null;
	private UILabel				m_DescLabel					= null;
	private UILabel				m_DescTitleLabel			= null;
	
	private UISprite			m_ConditionBGSprite				= null;
	private UISprite			m_ConditionContentsBGSprite		= null;
	private UILabel				m_ConditionLabel				= null;
	private UILabel				m_ConditionTitleLabel			= null;

	/// <summary>
	/// Added at runtime in InitScripts rather than found in the hierarchy.
	/// </summary>
	private PopupCommonBuildingProfileUI		m_BuildingProfileUI	= null;

	#endregion

	#region Mono


	private void Start ()
	{
		FindGameObjects();

		InitScripts();

		DoStretch();

		SetUIData();
	}
	
	#endregion



	#region Public Functions
	
	/// <summary>
	/// Rewrites only the texts and the profile widget, reusing the lookups and layout done in
	/// Start. Called before Start, the label fields are still null.
	/// </summary>
	public void UpdateUIData()
	{
		SetUIData();
	}

	#endregion
	








	#region Private Functions
	
	
	/// <summary>
	/// Every path is fixed. If a child is missing, Transform.Find returns null and reading
	/// .gameObject throws, so renaming objects in the prefab breaks this method.
	/// </summary>
	private void FindGameObjects()
	{
		m_AnchorLObj			= transform.Find("Anchor_MM/Offset/Anchor_L").gameObject;
		m_BuildingProfileParentObj = m_AnchorLObj.transform.Find("ProfileUI").gameObject;
		// GL.Inst supplies the profile widget object, given ProfileUI as its parent argument.
		// InitScripts attaches the component to that object.
		m_BuildingProfileUIObj	= GL.Inst.LoadCommonBuildingProfileUI( m_BuildingProfileParentObj );
		m_BuffInfoUIObj			= m_AnchorLObj.transform.Find("BuffInfoUI").gameObject;
		m_BuffInfoBGSpriteObj	= m_AnchorLObj.transform.Find("BuffInfoUI/BGSprite").gameObject;
		m_BuffInfoContentsBGSpriteObj		= m_AnchorLObj.transform.Find("BuffInfoUI/BuffInfo/BGSprite").gameObject;
		m_BuffInfoLabelObj		= m_AnchorLObj.transform.Find("BuffInfoUI/BuffInfo/LabelOffset/InfoLabel").gameObject;
		m_BuffInfoTitleLabelObj	= m_AnchorLObj.transform.Find("BuffInfoUI/Title/LabelOffset/TitleLabel").gameObject;
		m_DescBGSpriteObj		= m_AnchorLObj.transform.Find("DescriptionUI/BGSprite").gameObject;
		m_DescContentsBGSpriteObj			= m_AnchorLObj.transform.Find("DescriptionUI/Desc/BGSprite").gameObject;
		m_DescLabelObj			= m_AnchorLObj.transform.Find("DescriptionUI/Desc/LabelOffset/DescLabel").gameObject;
		m_DescTitleLabelObj		= m_AnchorLObj.transform.Find("DescriptionUI/Title/LabelOffset/TitleLabel").gameObject;
		m_ConditionBGSpriteObj	= m_AnchorLObj.transform.Find("ConditionUI/BGSprite").gameObject;
		m_ConditionContentsBGSpriteObj		= m_AnchorLObj.transform.Find("ConditionUI/Condition/BGSprite").gameObject;
		m_ConditionLabelObj		= m_AnchorLObj.transform.Find("ConditionUI/Condition/LabelOffset/ConditionLabel").gameObject;
		m_ConditionTitleLabelObj= m_AnchorLObj.transform.Find("ConditionUI/Title/LabelOffset/TitleLabel").gameObject;

		m_BuffInfoBGSprite		= m_BuffInfoBGSpriteObj.GetComponent<UISprite>();
		m_BuffInfoContentsBGSprite				= m_BuffInfoContentsBGSpriteObj.GetComponent<UISprite>();
		m_BuffInfoLabel			= m_BuffInfoLabelObj.GetComponent<UILabel>();
		m_BuffInfoTitleLabel	= m_BuffInfoTitleLabelObj.GetComponent<UILabel>();
		m_DescBGSprite			= m_DescBGSpriteObj.GetComponent<UISprite>();
		m_DescContentsBGSprite					= m_DescContentsBGSpriteObj.GetComponent<UISprite>();
		m_DescLabel				= m_DescLabelObj.GetComponent<UILabel>();
		m_DescTitleLabel		= m_DescTitleLabelObj.GetComponent<UILabel>();
		m_ConditionBGSprite		= m_ConditionBGSpriteObj.GetComponent<UISprite>();
		m_ConditionContentsBGSprite				= m_ConditionContentsBGSpriteObj.GetComponent<UISprite>();
		m_ConditionLabel		= m_ConditionLabelObj.GetComponent<UILabel>();
		m_ConditionTitleLabel	= m_ConditionTitleLabelObj.GetComponent<UILabel>();
	}

	private void InitScripts()
	{
		// Deactivating the object while the component is added defers Unity's Awake and OnEnable
		// for it. They run only after the territory and building data are assigned and the object
		// is reactivated.
		m_BuildingProfileUIObj.SetActive( false );
		m_BuildingProfileUI		= m_BuildingProfileUIObj.AddComponent<PopupCommonBuildingProfileUI>();
		m_BuildingProfileUI.m_TerritoryData			= m_TerritoryData;
		m_BuildingProfileUI.m_BuildingData			= m_BuildingData;
		m_BuildingProfileUI.m_ProfileClickCallBack	= null;
		m_BuildingProfileUIObj.SetActive( true );
	}
	
	/// <summary>
	/// Worked example with m_PopupWidth 800: the anchor x becomes -400, and the buff panel width is
	/// 800-160-60 = 580, with contents at 540 and label at 510. The description and condition
	/// backgrounds are 760, their contents 730 and their labels 700.
	/// </summary>
	private void DoStretch()
	{
		float width;
		float offset = 40f;
		float buildingProfileOffset = 60f;

		Vector3 pos = Vector3.zero;
		pos = m_AnchorLObj.transform.localPosition;
		// Places the left anchor half the popup width to the left of its parent's origin.
		pos.x = -( m_PopupWidth / 2 );
		m_AnchorLObj.transform.localPosition = pos;

		// The buff panel sits beside the profile widget, so its width loses 160 plus the 60
		// profile offset, and it is shifted to x = 200 below.
		width = m_PopupWidth - 160f - buildingProfileOffset;

		// BuffInfo Stretch
		pos = m_BuffInfoUIObj.transform.localPosition;
		pos.x = 200f;
		m_BuffInfoUIObj.transform.localPosition = pos;

		// Has the same value as offset, but offset only narrows the outer backgrounds, while
		// innerOffset narrows contents and labels.
		float innerOffset = 40f;
		GL.Inst.StretchUIWidget( m_BuffInfoBGSprite, width );
		GL.Inst.StretchUIWidget( m_BuffInfoContentsBGSprite, width - innerOffset );
		GL.Inst.StretchUIWidget( m_BuffInfoLabel, width - innerOffset - 30 );

		// Desc Stretch
		GL.Inst.StretchUIWidget( m_DescBGSprite, m_PopupWidth - offset );
		GL.Inst.StretchUIWidget( m_DescContentsBGSprite, m_PopupWidth - innerOffset - 30f );
		GL.Inst.StretchUIWidget( m_DescLabel, m_PopupWidth - innerOffset - 60f );

		// Condition Stretch
		GL.Inst.StretchUIWidget( m_ConditionBGSprite, m_PopupWidth - offset );
		GL.Inst.StretchUIWidget( m_ConditionContentsBGSprite, m_PopupWidth - innerOffset - 30f );
		GL.Inst.StretchUIWidget( m_ConditionLabel, m_PopupWidth - innerOffset - 60f );
	}

	/// <summary>
	/// Shows the buff for the current level, where a missing land entry counts as level 0. If no
	/// level data exists for that level, the buff label shows the localized null mark instead.
	/// </summary>
	private void SetUIData()
	{
		// Level 값 구하기
		TerritoryData.LandData landData = m_TerritoryData.GetLandData( m_BuildingData.BuildingType );
		int	level = ( landData == null ) ? 0 : landData.BuildingLevel;
		BuildingData.LevelData levelData	= m_BuildingData.GetLevelData( level );

		// 문자열 처리
		string nullText			= GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.NullTextMark );

		// Buff, Desc, Condition 처리
		m_BuffInfoTitleLabel.text		= GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.BuildingBuff );
		m_BuffInfoLabel.text			= ( levelData == null ) ? nullText : levelData.BuffInfo;

		m_DescTitleLabel.text			= GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.BuildingDesc );
		m_ConditionTitleLabel.text		= GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.BuildingCondition );

		m_DescLabel.text			= m_BuildingData.Description;
		m_ConditionLabel.text		= GetConditionText();

		// Profile UI
		m_BuildingProfileUI.UpdateUIData();
	}

	/// <summary>
	/// Describes the requirements for the next level: with no land entry it asks for level 1, and
	/// with a land entry at level 3 it asks for level 4. When that level has no data, as at the top
	/// level, the current level's data is used, so its requirements are shown.
	/// </summary>
	private string GetConditionText()
	{
		TerritoryData.LandData landData = m_TerritoryData.GetLandData( m_BuildingData.BuildingType );
		int level			= ( landData == null ) ? 1 : landData.BuildingLevel + 1;
		BuildingData.LevelData levelData	= m_BuildingData.GetLevelData( level );

		if( levelData == null )
			levelData = m_BuildingData.GetLevelData( landData.BuildingLevel );

		string prosperityText		= StringUtil.GetReqProsperityString( m_TerritoryData, levelData.ReqProsperity );
		string buildingText			= StringUtil.GetReqBuildingString( m_TerritoryData, levelData.ReqBuildingDict );
		string techText				= StringUtil.GetReqTechString( m_TerritoryData, levelData.ReqTechDict, true );

		StringBuilder sb			= new StringBuilder();
		
		// A line feed symbol goes in only between non-empty parts. Prosperity "A", building "" and
		// tech "C" give "A", a break, then "C". Empty prosperity with building "B" gives no
		// leading break.
		sb.Append( prosperityText );
		
		if( sb.ToString().Length > 0 && buildingText.Length > 0 )
			sb.Append( StringUtil.GetLineFeedSimbol() );
		
		sb.Append( buildingText );
		
		if( sb.ToString().Length > 0 && techText.Length > 0 )
			sb.Append( StringUtil.GetLineFeedSimbol() );
		
		sb.Append( techText );

		return sb.ToString();
	}

	#endregion

}
