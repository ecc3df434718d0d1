/*
 * A gravity step driven by GameSettings.driveMode rather than by clicks. If the mode is not 1, it
 * shows a tip at once. It hides itself when the mode becomes 1, or when its wait runs out after
 * the tip appears.
 */
using UnityEngine;
public class Help6_Gravity : HelpStepBase
{
    public Help6_Gravity(TutorialView tv, float wait): base(tv, new int[]{
			511
		},  558, wait)
	{}
    /// <summary>
    /// Set once the tip has been shown because driveMode was not 1.
    /// </summary>
    private bool isFirstWrong = false;
    public override bool Update(float deltaTime)
    {
        
        if(GameSettings.driveMode == 1)//如果选择了双手握txt
        {
            if(isFirstWrong)//如果第一次失败了
            {
                Hide();
                return true;
            }
            return false;
        }
        else if(!isFirstWrong)//还没有提示
        {
            isFirstWrong = true;
            Show();
            return false;
        }
        
        // The wait counts down only after the tip is up; with 5, the step hides and returns true
        // five seconds later.
        if(dltLefttime >= 0f)
        {
            dltLefttime -= deltaTime;
            if(dltLefttime < 0f)
            {
                Hide();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Replaces the base display: no assistant, no screen collider and no race suspension, only the
    /// tip.
    /// </summary>
    public override void Show()
    {
        tutorialView.EnableScreenCollider(false, 0f);
        tutorialView.HideAssistant();
        tutorialView.Show(true);
        tutorialView.ShowTip(i18n.GetString(609));
    }
}
