namespace AUTOCLUSTER
{
    /// <summary>
    /// Row of the CLUSTERS table.
    /// </summary>
    public class clusterClass
    {
        public string cluster_code;
        public string cluster_name;
    }

    /// <summary>
    /// Row of the NODE_NAMES table. A node name ending in '*' matches the tickets by prefix.
    /// </summary>
    public class nodeClass
    {
        public string node_id;
        public string node_name;
        public string cluster_code;
    }

    /// <summary>
    /// Row of the LINEMANS table.
    /// </summary>
    public class linemanClass
    {
        public string lineman_id;
        public string lineman_fullname;
        public string cluster_code;
        public string lineman_status;
        public string lineman_code;
    }

    /// <summary>
    /// Row of the color_range table; the color is an ARGB value.
    /// </summary>
    public class colorRangeClass
    {
        public string color_range_id;
        public string color_range_name;
        public string color_range_inputA;
        public string color_range_inputB;
        public string color_range_condition;
        public int color_range_color;
        public string color_range_bold;
    }
}
