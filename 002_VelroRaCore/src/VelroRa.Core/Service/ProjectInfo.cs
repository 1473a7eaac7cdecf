/*
 * Carries a LoadedProject together with its unique cable type keys and spare block types, plus
 * lists of errors, warnings and ProjectLoadedQuestion items. The constructor creates the three
 * lists so HasErrors, HasWarnings and HasQuestions work at once. The two type lists start out
 * null, and setting any of the three lists to null makes its flag throw.
 */
namespace VelroRa.Core.Service {

    using System.Collections.Generic;
    using VelroRa.Core.Domain;

    public class ProjectInfo {

        public IList<string> UniqueCableTypeKeys { get; set; }

        public IList<SpareBlockType> UniqueSpareBlockTypes { get; set; }

        public Project LoadedProject { get; set; }

        public List<string> Errors { get; set; }

        public List<string> Warnings { get; set; }

        public List<ProjectLoadedQuestion> Questions { get; set; }

        public bool HasErrors {
            get { return Errors.Count > 0; }
        }

        public bool HasWarnings {
            get { return Warnings.Count > 0; }
        }

        public bool HasQuestions {
            get { return Questions.Count > 0; }
        }

        public ProjectInfo() {
            Errors = new List<string>();
            Warnings = new List<string>();
            Questions = new List<ProjectLoadedQuestion>();
        }

    }

}
