using UnityEngine;

public class DialogLoadingView : AbstractView
{
}
