/*
 * Stores main window position, size and state plus both splitter positions, all as integers.
 */
namespace VelroRa.Core.Presenter.Dto
{
    public class MainSizeOptionsDto
    {
        public int WindowLeftPosition { get; set; }
        public int WindowTopPosition { get; set; }
        public int WindowWidth { get; set; }
        public int WindowHeight { get; set; }
        public int VerticalSplitterLeftPosition { get; set; }
        public int HorizontalSplitterTopPosition { get; set; }
        public int WindowState { get; set; }
    }
}
