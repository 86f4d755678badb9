/*
 * Fills the diplomacy popup's labels and installs its two buttons in Start, using the guild data
 * and request type that the owning GuildActionPopup has placed in the public fields. The info text
 * is picked by request type and, for dependency, also by whether the popup is for a received or a
 * sent request. Both buttons close the popup, but only OK sets m_IsOK first.
 */
using UnityEngine;

/// <summary>
/// Contents of GuildActionPopup: the two guilds and what the diplomacy request means, with OK and
/// cancel. m_IsOK tells the popup's close callback which one was tapped.
/// </summary>
public class GuildActionPopupContentsUI : MonoBehaviour
{
	/// <summary>
	/// These fields are read only in Start, so they must be set before the component's first frame.
	/// Setting them after Start does not change the labels already shown.
	/// </summary>
	public GuildActionPopup               m_GuildActionPopup;
	public UIPanel                        m_GuildActionPopupPanel;
	public GLEnum.GuildDiplomacyReqType   m_GuildDiplomacyRequest;
	public GuildData.GuildCodeData        m_GuildCodeData;
	public GuildActionPopup.ActionType    m_ActionType;
	public GuildData.IGuild               m_FromGuildData;
	public GuildData.IGuild               m_ToGuildData;
	public GuildData.GuildAllianceInfo    m_AllianceInfo;
	/// <summary>
	/// Stays false unless OnOkBtnClick runs, so closing by cancel or any other path reads as not
	/// OK.
	/// </summary>
	public bool                           m_IsOK = false;

	void Start()
	{
		Transform offset = transform.Find("Anchor_MM/Offset");
		offset.Find("TitleLabel").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.GuildDiplomacyRequest);
		// A null guild leaves the label empty instead of throwing.
		offset.Find("FromGuildLabel").GetComponent<UILabel>().text = (m_FromGuildData == null) ? string.Empty : m_FromGuildData.GuildName;
		offset.Find("ToGuildLabel").GetComponent<UILabel>().text = (m_ToGuildData == null) ? string.Empty : m_ToGuildData.GuildName;
		offset.Find("InfoLabel").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetMessageString(GetInfoMessage());

		offset.Find("OkBtn/LabelOffset/BtnLabel").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK);
		offset.Find("CancelBtn/LabelOffset/BtnLabel").GetComponent<UILabel>().text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel);
		// The handler is named by a string, so renaming OnOkBtnClick or OnCancelBtnClick means
		// changing these strings as well.
		GL.Inst.InstallButtonEvent(offset.Find("OkBtn").gameObject, this, "OnOkBtnClick");
		GL.Inst.InstallButtonEvent(offset.Find("CancelBtn").gameObject, this, "OnCancelBtnClick");
	}

	/// <summary>
	/// Maps the request type to its explanation message. Types not listed here fall to the generic
	/// choice message.
	/// </summary>
	private GLEnum.MessageStringType GetInfoMessage()
	{
		switch (m_GuildDiplomacyRequest)
		{
		case GLEnum.GuildDiplomacyReqType.AskAlliance:			return GLEnum.MessageStringType.GuildAskAllianceInfo;
		case GLEnum.GuildDiplomacyReqType.DemandPeace:			return GLEnum.MessageStringType.GuildDemandPeaceInfo;
		case GLEnum.GuildDiplomacyReqType.DeclarationWar:		return GLEnum.MessageStringType.GuildDeclarationWarInfo;
		case GLEnum.GuildDiplomacyReqType.Dependency:
			// Dependency is the only type whose text depends on direction: ActionType.Recv gives
			// the receive text, and every other action type gives the send text.
			return (m_ActionType == GuildActionPopup.ActionType.Recv) ? GLEnum.MessageStringType.GuildDependencyRecvInfo : GLEnum.MessageStringType.GuildDependencySendInfo;
		case GLEnum.GuildDiplomacyReqType.Armistice:			return GLEnum.MessageStringType.GuildArmisticeInfo;
		case GLEnum.GuildDiplomacyReqType.CancelPeaceTreaty:	return GLEnum.MessageStringType.GuildCancelPeaceTreatyInfo;
		case GLEnum.GuildDiplomacyReqType.RenounceAnAlliance:	return GLEnum.MessageStringType.GuildRenounceAnAllianceInfo;
		case GLEnum.GuildDiplomacyReqType.RequestIndependence:	return GLEnum.MessageStringType.GuildRequestIndependenceInfo;
		default:												return GLEnum.MessageStringType.GuildDiplomacyChoiceMsg;
		}
	}

	void OnOkBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		// This is set before ClosePopup so that the popup's close callback already sees true when
		// it runs.
		m_IsOK = true;
		m_GuildActionPopup.ClosePopup();
	}

	void OnCancelBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		// m_IsOK is left as it was, which is false unless OK ran earlier on the same instance.
		m_GuildActionPopup.ClosePopup();
	}
}
