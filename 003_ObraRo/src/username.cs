using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class username : MonoBehaviour 
{
	
	private UIInput	mUsernameInput;
	
	// Use this for initialization
	void Start ()
	{
		mUsernameInput = GetComponent<UIInput>();
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
	}
	
	///On Submit는 Enter키가 입력됬을 때나 키보드의 와료 버튼을 누르면 올라옴
	public void OnSubmit()
	{
		// EncodeColor escapes NGUI color tags typed into the field before the text is passed on.
		string username = NGUITools.EncodeColor(mUsernameInput.text);

		// Needs an object named loginui in the scene; otherwise Find returns null and SendMessage
		// throws.
		GameObject ui = GameObject.Find ("loginui");
		ui.SendMessage("OnUsername", username);
	}
}
