namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    /// <summary>
    /// Where an update script stands in a run of the ScriptRunnerControl.
    /// </summary>
    public enum enumScriptStatus
    {
        NotRun,
        Running,
        Ok,
        Failed
    }
}
