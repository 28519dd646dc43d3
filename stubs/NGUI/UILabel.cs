// Stand-in for NGUI's UILabel (outside code that is not here): a label component with its text.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}
