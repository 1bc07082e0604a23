/*
 * Button handlers for a simple menu: start loads Main, quit exits, more opens a store page, and
 * two handlers swap between the start and question panels. Each swap sets an Image's enabled and
 * active to the same value, and the bool fields mirror that value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour 
{
	public Image QuestionPanel;
	public Image StartPanel;
	private bool QuestionPanelEnabled = false;
	private bool StartPanelEnabled = true;
	
	public void Start_Click()
	{
		Application.LoadLevel("Main");
	}
	
	public void Quit_Click()
	{
		Application.Quit();
	}
	
	public void More_Click()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	
	public void ShowQuestionPanel_Clic()
	{
		StartPanelEnabled = false;
		StartPanel.enabled = StartPanelEnabled;
		StartPanel.active = StartPanelEnabled;
		
		QuestionPanelEnabled = true;
		QuestionPanel.enabled = QuestionPanelEnabled;
		QuestionPanel.active = QuestionPanelEnabled;
	}
	
	public void ShowStartPanel_Click()
	{
		QuestionPanelEnabled = false;
		QuestionPanel.enabled = QuestionPanelEnabled;
		QuestionPanel.active = QuestionPanelEnabled;
		
		StartPanelEnabled = true;
		StartPanel.enabled = StartPanelEnabled;
		StartPanel.active = StartPanelEnabled;
	}
}
