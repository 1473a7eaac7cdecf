/*
 * Result and message types for project operations. The merge result keeps a list of frames renamed
 * during a merge, each as an original and an updated name; the other classes pair a question with
 * an action, carry a warning or an update outcome, or describe a rectangle by offset and size.
 */
using System.Collections.Generic;

namespace VelroRa.Core.Service
{
    public class MergeProjectResult
    {
        public IList<RenamedFrame> Renamedframes { get; set; }

        /// <summary>
        /// Starts with an empty list, so callers can read Renamedframes without a null check.
        /// </summary>
        public MergeProjectResult( )
        {
            Renamedframes = new List<RenamedFrame>();
        }

        /// <summary>
        /// Internal, so only this assembly records renames; each call appends one pair, duplicates
        /// included.
        /// </summary>
        internal void AddRenamedFrame( string tempName, string updatedName )
        {
            Renamedframes.Add(new RenamedFrame { OriginalName = tempName, UpdatedName = updatedName });
        }
    }

    public class ProjectLoadedQuestion
    {
        public string Question { get; set; }
        /// <summary>
        /// The action tied to the question, presumably run on a positive answer; nothing in this
        /// class runs it.
        /// </summary>
        public System.Action SuccessAction { get; set; }
    }

    public class ProjectWarning
    {
        public string Message { get; set; }
    }

    public class RenamedFrame
    {
        public string OriginalName { get; set; }
        public string UpdatedName { get; set; }
    }

    public class UpdateResult
    {
        public string ErrorMessage { get; set; }
        public bool Success { get; set; }

    }

    public class FillRect
    {
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
