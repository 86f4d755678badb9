using UnityEngine;

/// <summary>
/// Contents of the laboratory popup: the list of technology rows (LaboratoryTechItemUI).
/// </summary>
public class LaboratoryInfoPopupContentsUI : MonoBehaviour
{
	/// <summary>
	/// Redraws the state of every row, after a research started, finished or was cancelled.
	/// </summary>
	public void UpdateItemUIStates()
	{
		foreach (LaboratoryTechItemUI itemUI in GetComponentsInChildren<LaboratoryTechItemUI>())
			itemUI.UpdateItemUIState();
	}
}
