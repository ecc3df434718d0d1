using UnityEngine;

public class ResultAfterWinView : AbstractView
{
}
