using System.Collections.Generic;

namespace ProjectFileConverter
{
    /// <summary>
    /// The projection API's answer: the list files of one name, each version with its download url.
    /// </summary>
    public class ProjectionDatas
    {
        public List<ProjectionData> projection_data { get; set; }
    }

    public class ProjectionData
    {
        public int version { get; set; }

        public string url { get; set; }
    }
}
