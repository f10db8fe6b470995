namespace ProjectFileConverter
{
    /// <summary>
    /// The outcome of ExternalModules.CreateProjectFile.
    /// </summary>
    public enum CreateProjectStatus
    {
        Success,
        Cancel,
        Fail,
    }
}
