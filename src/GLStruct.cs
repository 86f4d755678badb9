//====================================================================================
//
// Purpose: GenericStructs in GL(GrowthLine)
//
//====================================================================================
using UnityEngine;
using System.Xml.Serialization;


/* GrowthLine structs */
public class GLStruct{

	//Hero Character ParamData
	public struct HeroCharacter
	{
		/// <summary>
		/// Both fields take values from GLEnum enum types, so each is limited to the members those
		/// enums define.
		/// </summary>
		public GLEnum.UnitSexType			Sex;
		public GLEnum.UnitPersonalityType	Personality;
	};

	/* Event Tab */
	public struct TabButton
	{
		/// <summary>
		/// Each field only references an existing GameObject or NGUI component; the struct creates
		/// nothing, so copies share the same underlying objects.
		/// </summary>
		public GameObject m_TabBtnObj;
		public GameObject m_NewBtnObj;
		public UIButtonScale m_TabBtnScale;
		public UISprite m_TabBtnBGSprite;
		public UILabel m_TabBtnLabel;
	};
};
