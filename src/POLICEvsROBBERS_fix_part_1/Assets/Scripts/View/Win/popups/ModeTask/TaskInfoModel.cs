/// <summary>
/// Static queries and updates over TaskInfoData.Data: look up a task by id, count tasks with
/// rewards waiting, and mark a task complete through GameSettings.
/// </summary>
public class TaskInfoModel
{
    public TaskInfoModel()
    {
    }

    public static TaskInfo GetTaskInfoById(int id)
    {
        // Indexes the array directly, so an id outside 0 to 17 throws IndexOutOfRangeException.
        return TaskInfoData.Data[id];
    }
    
    public static int GetCountWaitToGet()
    {
        int count = 0;
        foreach (TaskInfo taskInfo in TaskInfoData.Data)
        {
            if(taskInfo.getCompleted && !taskInfo.getGot)
            {
                count++;
            }
        }
        return count;
    }

    public static void CompleteTask(string scope, string condition, string typeName, float? typeValue)
    {
        foreach (TaskInfo taskInfo in TaskInfoData.Data)
        {
            // Each call completes only the first matching row in array order. getCompleted is not
            // checked, so an already completed match still ends the search. For example,
            // ("inning", "more", "coin_amount", 600) completes row 4, since 500 <= 600. A null
            // typeValue completes the first row of that scope and type whatever the condition.
            if (taskInfo.getAccount.Equals(scope) && taskInfo.getName.Equals(typeName))
            {
                if (typeValue == null)
                {
                    GameSettings.CompletedTask(taskInfo);
                    break;
                }
                if (condition.Equals(TaskInfo.ConditionEnum.equal.ToString()) && taskInfo.getValue == typeValue)
                {
                    GameSettings.CompletedTask(taskInfo);
                    break;
                }
                else if (condition.Equals(TaskInfo.ConditionEnum.more.ToString()) && taskInfo.getValue <= typeValue)
                {
                    GameSettings.CompletedTask(taskInfo);
                    break;
                }
            }
        }
    }
    public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string typeName, float? typeValue)
    {
        if (levelInfo.pass)
        {
            TaskInfoModel.CompleteTask(scope, condition, typeName, typeValue);
        }
    }
}
