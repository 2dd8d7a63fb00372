using UnityEngine;

/// <summary>
/// Label that wraps words to at most CharactersPerLine characters before display.
/// </summary>
public class UIR_AutoTextBox : UIR_AutoText {

	public int CharactersPerLine = 50;

	private static string ProcessedText;
	
	private static string[] words;
	private static string result;
	private static string line;
	private static string temp;

	
	/// <summary>
	/// The cached text is the wrapped result, so the check compares the wrapped string.
	/// </summary>
	public override void Draw(string text)
	{
		ProcessedText = ResolveTextSize(text, CharactersPerLine);
		if (!string.Equals(ProcessedText, this.text))
		{
			GetComponent<TextMesh>().text = ProcessedText;
			this.text = ProcessedText;
		}
		renderer.enabled = true;
	}

	
	public void SetText(string text){
		ProcessedText = ResolveTextSize(text, CharactersPerLine);
		if (!string.Equals(ProcessedText, this.text))
		{
			GetComponent<TextMesh>().text = ProcessedText;
			this.text = ProcessedText;
		}
	}

	
	
	/// <summary>
	/// Greedy wrap on single spaces. Only the first line starts with a space, which is not counted
	/// and is removed at the end. For example "ab cd" with length 3 gives "ab", then a newline, then
	/// "cd". A word longer than the limit stays on its own line.
	/// </summary>
	private string ResolveTextSize(string input, int lineLength)
	{	
		
		words = input.Split(' ');		
		result = string.Empty;
		line = string.Empty;
		
		
		foreach (string s in words)
		{			
			temp = line + " " + s;
			
			if (temp.Length - (result.Length == 0 ? 1 : 0) > lineLength && line.Length > 0)
			{
				result += line + System.Environment.NewLine;
				line = s;
			}
			else
			{				
				line = temp;
			}
		}
		
		result += line;		
		// An empty input gives " " here, which becomes the empty string.
		return result.Substring(1, result.Length-1);
	}

	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		
		if (!uiobj){	
			uiobj = UIR_Dev.CreateSystem();
		}
		
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoTextArea";
		UIR_AutoTextBox label = ui.AddComponent<UIR_AutoTextBox>();
		label.uir_controller = uiobj.GetComponent<UIR_Controller>();
		
		TextMesh textmesh = ui.AddComponent<TextMesh>();
		textmesh.text = "label";
		textmesh.characterSize = 0.04f;
		
        ui.GetComponent<MeshRenderer>().material = ui.GetComponent<TextMesh>().font.material;
		
		return ui;
	}
}
