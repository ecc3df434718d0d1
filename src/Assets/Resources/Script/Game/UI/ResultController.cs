using UnityEngine;

public class ResultController : AbstractController
{
}
