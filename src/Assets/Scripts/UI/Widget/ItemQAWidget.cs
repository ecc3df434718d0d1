/*
 * One help question-and-answer row, created under parent and stacked HEIGHT units down per index,
 * with both texts taken from i18n.
 */
using UnityEngine;

/**
 * 帮助中的一条问答
 */
public class ItemQAWidget : AbstractWidget
{
    private const int HEIGHT = 120;

    public UILabel labelQuestion;
    public UILabel labelAnswer;

    public ItemQAWidget Init(int index) {
        // Keys step by 2 for each index, so index 1 reads HELP_QUESTION_1 + 2 and HELP_ANSWER_1 +
        // 2.
        labelQuestion.text = i18n.GetString(StringData.HELP_QUESTION_1 + index * 2);
        labelAnswer.text = i18n.GetString(StringData.HELP_ANSWER_1 + index * 2);
        return this;
    }

    public static ItemQAWidget Create(GameObject parent, int index) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemQA")) as GameObject;
        p.transform.parent = parent.transform;
        p.transform.localPosition = new Vector3(0, -HEIGHT * index, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;
        return p.GetComponent<ItemQAWidget>().Init(index);
    }
}
