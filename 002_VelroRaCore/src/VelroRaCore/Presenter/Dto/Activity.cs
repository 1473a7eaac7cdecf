namespace VelroRa.Core.Presenter.Dto {
	public class Activity {
	  public string Description { get; set; }
	  public string DetailedDescription { get; set; }
	}
}
