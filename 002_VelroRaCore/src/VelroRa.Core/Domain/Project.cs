/*
 * Top-level document that owns the frames and cables and derives a display name from its file
 * path.
 */
using System.Collections.Generic;
using System.IO;

namespace VelroRa.Core.Domain
{
    public class Project : DomainBase
    {
        public string CableTypeListPath { get; internal set; }

        public string File { get; internal set; }

        /// <summary>
        /// False for a new project, because the constructor sets File to an empty string.
        /// </summary>
        public bool HasFileName { get { return !string.IsNullOrEmpty(File); } }
        public IList<Frame> Frames { get; set; }
        public string CreatedBy { get; internal set; }
        public string Client { get; internal set; }
        public string ProjectName { get; internal set; }

        public IList<Cable> Cables { get; private set; }

        /// <summary>
        /// Empty File gives "Untitled.mct"; otherwise only the last path part is kept, so
        /// "projects/a.mct" becomes "a.mct".
        /// </summary>
        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(File))
                {
                    return "Untitled.mct";
                }

                return Path.GetFileName(File);
            }
        }

        public override DomainType DomainType
        {
            get { return DomainType.Project; }
        }

        public Project()
        {
            File = "";
            Frames = new List<Frame>();
            Cables = new List<Cable>();
        }

        /// <summary>
        /// Also sets the frame's back-reference, which has an internal setter; adding straight to
        /// Frames skips that.
        /// </summary>
        public void AddFrame(Frame frame)
        {
            Frames.Add(frame);
            frame.Project = this;
        }

        /// <summary>
        /// Only appends; no back-reference is set on the cable.
        /// </summary>
        public void AddCable(Cable cable)
        {
            Cables.Add(cable);
        }
    }
}
