/*
 * Declares a view that shows frame options under a given title along with a list of frame
 * specifications.
 */
using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Service;

namespace VelroRa.Core.View
{
    public interface IFrameView : IView
    {
        void ShowView(FrameOptionsDto dto, string title, IList<IFrameSpecification> frameTypes);
    }
}
