namespace VelroRa.Core.Presenter.Dto
{
    public class OptionsDto
    {
        public int DefaultModuleType { get; set; }
        public bool RejectSize5 { get; set; }
        public bool RejectSize10 { get; set; }
        public bool RejectSize15 { get; set; }
        public bool RejectSize20 { get; set; }
        public bool RejectSize30 { get; set; }
        public bool RejectSize40 { get; set; }
        public bool RejectSize60 { get; set; }
        public bool RejectSize90X30 { get; set; }
        public string CableTypeListFile { get; set; }
        public string WorkDirectory { get; set; }
        public bool PreferLargeSize { get; set; }
        public bool ShowCableBlocksAsPairs { get; set; }
        public bool EnableSecondPassCalculation { get; set; }
        public bool AllowCableSize_20_15_And_20_16 { get; set; }
    }
}
