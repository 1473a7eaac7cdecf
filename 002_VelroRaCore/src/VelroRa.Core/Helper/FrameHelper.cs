/*
 * Makes a frame name unique within a project by adding a suffix and a counter until no frame has
 * the same name, ignoring case.
 */
using System.Linq;
using VelroRa.Core.Domain;

namespace VelroRa.Core.Helper
{
    public static class FrameHelper
    {
        /// <summary>
        /// If the frame is already in project.Frames, its own name counts as a clash, so it always
        /// gets renamed.
        /// </summary>
        public static void EnsureUniqueFrameName(Project project, Frame frame, string suffix = "Copy")
        {
            var newName = GetUniqueFrameName(project, frame.Name, suffix);
            frame.Name = newName;
        }

        public static string GetUniqueFrameName(Project project, string frameName, string suffix = "Copy")
        {
            string calculatedName = frameName;
            int index = 1;
            // The first try is the name itself. With the suffix "Copy" the tries go "Name - Copy",
            // then "Name - Copy(2)"; with an empty suffix they go "Name - 1", then "Name - 2".
            while (project.Frames.Any(f => f.Name.Equals(calculatedName, System.StringComparison.OrdinalIgnoreCase)))
            {
                if (string.IsNullOrEmpty(suffix))
                {
                    calculatedName = frameName + " - " + index;
                }
                else
                {
                    calculatedName = frameName + " - " + suffix + (index > 1 ? "(" + index + ")" : "");
                } 
                index++;
                // After 100 tries the last name tried is returned, even if it still clashes.
                if (index > 100) //stop trying after 100 attempts
                {
                    break;
                }
            }
            return calculatedName;
        }
    }
}
