// Stand-in for NGUI's UIInput (UI library is not rebuilt): the typed text as plain data, no keyboard.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public enum InputType { Standard, AutoCorrect, Password }

	public string value = "";
	public InputType inputType = InputType.Standard;
	public int characterLimit;
}
