namespace VelroRa.Core.Service
{
    public class CableImportInfo
    {
        public string Name { get; set; }
        public decimal Diameter { get; set; }
        public int NumberOfCables { get; set; }
    }
}
