namespace VelroRa.Core.Service
{
    public class CableUserType
    {
        public string Name { get; set; }
        public string TypeName { get; set; }
        public decimal Diameter { get; set; }

        public string Summary
        {
            get { return TypeName; }
        }
    }
}
