namespace ProjectFileConverter
{
    /// <summary>
    /// The outcome of fetching one list in UpdateProjectionData.
    /// </summary>
    public enum UpdateProjectionDataResult
    {
        NORMAL_END,
        API_ERROR,
        NODATA,
        DOWNLOAD_ERROR,
    }
}
