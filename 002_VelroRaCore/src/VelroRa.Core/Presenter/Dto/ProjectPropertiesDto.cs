/*
 * Carries the project name, author and client values.
 */
namespace VelroRa.Core.Presenter.Dto
{
    public class ProjectPropertiesDto
    {
        public string ProjectName { get; set; }

        public string CreatedBy { get; set; }

        public string Client { get; set; }
    }
}
