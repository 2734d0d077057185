using UnityEngine;

public class CancelTutorial : MonoBehaviour {

    private GameObject questPanel;

	public void setQuestPanel(GameObject panel)
    {
        this.questPanel = panel;
    }

	/// <summary>
	/// setQuestPanel must be called before a click, since the callout step reads questPanel. The
	/// tutorial is destroyed last because resumeGame runs on its Resume component.
	/// </summary>
	void OnClick () 
	{
        GAManager.Instance.LogDesignEvent("Tutorial:Controls:Okay");

        //start the night
        GameObject dayNightManager = GameObject.FindWithTag("DayNightManager");
        dayNightManager.GetComponent<DayNightController>().EnableNightEffect();

        //start the game.
        GameObject tutorial = GameObject.FindWithTag("Tutorial");
        tutorial.GetComponent<Resume>().resumeGame();

        //quest panel callout
        questPanel.GetComponent<QuestPanelCalloutController>().showCallout();

        //delete the tutorial.
        GameObject.Destroy(tutorial);
	}
}
