//==================================================
// class GuildActionPopup
//==================================================
using UnityEngine;

public class GuildActionPopup : ScalablePopupBase
{
	public enum ActionType {None = -1,
		Send,
		Recv,
		Attack,
		Defense,
	}
	
	// 기타 클래스에서 사용하는 Value
	public GLEnum.GuildDiplomacyReqType m_GuildDiplomacyRequest;
	/// <summary>
	/// Stays None unless the caller sets it before the popup initializes.
	/// </summary>
	public ActionType m_ActionType = ActionType.None;
	public GuildData.IGuild m_FromGuildData;
	public GuildData.IGuild m_ToGuildData;
	public GuildData.GuildAllianceInfo m_AllianceInfo;
	/// <summary>
	/// Invoked once from DestroyPopup with the contents UI's m_IsOK result.
	/// </summary>
	public System.Action<bool> m_PopupCloseCallBack;
	private GuildData.GuildCodeData m_GuildCodeData;
	
	private GameObject m_ContentsUIObj;
	private GuildActionPopupContentsUI m_ContentsUI;

	//--------------------------------------------------
	public GuildActionPopup()
	{		
		// Cached at construction and later handed to the contents UI in InitScripts.
		m_GuildCodeData = DM.Inst.GuildCodeData;
	}
	
	//--------------------------------------------------
	public override void LoadPopup()
	{
		base.LoadPopup();
	}
	
	//--------------------------------------------------
	public override void LateLoadPopup()
	{
		base.LateLoadPopup();
	}
	
	//--------------------------------------------------
	public override void DestroyPopup()
	{	
		if(m_PopupCloseCallBack != null)
		{
			m_PopupCloseCallBack(m_ContentsUI.m_IsOK);
			// Cleared after use so a repeated DestroyPopup call does not invoke it a second time.
			m_PopupCloseCallBack = null;
		}
		
		base.DestroyPopup();
	}
	

	//--------------------------------------------------
	protected override void FindGameObjects()
	{		
		// The prefab is instantiated from Resources and parented under the game UI root.
		m_PopupRootObj = Object.Instantiate(Resources.Load("Prefabs/Popup/" + "GuildActionPopup")) as GameObject;
		m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
		
		//====================
		m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
		m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;	
		
		// Called after m_PopupRootObj and m_PopupPanelObj are assigned.
		base.FindGameObjects();
	}
	
	//--------------------------------------------------
	protected override void InitScripts()
	{		
		// The public request fields are copied into the new contents component only here. Callers
		// must set them before InitScripts runs.
		m_ContentsUI = m_ContentsUIObj.AddComponent<GuildActionPopupContentsUI>();
		
		m_ContentsUI.m_GuildActionPopup = this;
		m_ContentsUI.m_GuildActionPopupPanel = m_PopupPanel;
		m_ContentsUI.m_GuildDiplomacyRequest = m_GuildDiplomacyRequest;
		m_ContentsUI.m_GuildCodeData = m_GuildCodeData;
		//==================================================
		m_ContentsUI.m_ActionType = m_ActionType;
		m_ContentsUI.m_FromGuildData = m_FromGuildData;
		m_ContentsUI.m_ToGuildData = m_ToGuildData;
		m_ContentsUI.m_AllianceInfo = m_AllianceInfo;
		
		base.InitScripts();
	}
}
