using System.Collections.Generic;

namespace VelroRa.Helper
{
    public class TreeStateHelper
    {
        public TreeStateHelper()
        {
            Nodes = new List<TreeStateHelper>();
        }

        public string Key { get; set; }

        public bool IsExpanded { get; set; }

        public IList<TreeStateHelper> Nodes { get; private set; }
    }
}
